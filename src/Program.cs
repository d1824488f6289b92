using System.Globalization;

namespace MY
{
    public static class Program
    {
        /// <summary>
        /// Names with * or ? are expanded here, because Windows' shell hands them on as they are.
        /// </summary>
        public static void Main(string[] args)
        {
            if (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "it") STRINGS.SetLangIta();
            try
            {
                Directory.CreateDirectory(MyFile.MainDir);
            }
            catch
            {
                MyConsole.WriteError(STRINGS.Main_BLOCKINGERRORCREATINGDIRECTORY + MyFile.MainDir);
                return;
            }
            MyConsole.WriteLine(STRINGS.ConsoleCopyright);
            var files = new List<string>();
            foreach (string arg in args.Where(a => !a.StartsWith("-")))
            {
                string dir = Path.GetDirectoryName(arg);
                files.AddRange(arg.IndexOfAny(new[] { '*', '?' }) < 0 ? new[] { arg } : Directory.GetFiles(dir == "" ? "." : dir, Path.GetFileName(arg)));
            }
            if (args.Length == 0) MyConsole.WriteLine(STRINGS.MainNoArguments);
            if (files.Count == 0) return;
            MyConsole.WriteVerbose(STRINGS.MainProcessingFile + string.Join(" ", files));
            foreach (string file in files) new XMLConverter(file, Path.Combine(AppContext.BaseDirectory, "stylesheets", "ade.xsl"));
            MyConsole.WriteLine(STRINGS.MainProcessedXFIles + files.Count);
        }
    }
}
