/*
 * Parses the arguments into saved Options, a list of deferred actions and a list of input files.
 * It then sets the console flags, runs the actions in command-line order, saves the options if
 * this run changed them, converts each file with XMLConverter and opens the converted ones if
 * asked.
 */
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
            // Only an Italian UI culture switches the texts, and it comes first so that even the
            // folder error below is translated.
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
            var options = Options.Load();
            // Snapshot for the check before saving: saved "-ss=ade -no" and a run with -o gives
            // "-ss=ade -o", so the options file is rewritten; a run that changes nothing leaves it
            // alone.
            string saved = options.ToString();
            bool help = false;
            var files = new List<string>();
            // Switches that write wait for the copyright, so that a -s or -v of this run holds for all output.
            var actions = new List<Action>();
            foreach (string arg in args)
            {
                string dir = Path.GetDirectoryName(arg);
                switch (arg)
                {
                    case "-h": case "--help": help = true; break;
                    case "-o": case "--open": options.Open = true; break;
                    case "-no": case "--noopen": options.Open = false; break;
                    // -s and -v clear each other, so with "-s -v" the later one wins.
                    case "-s": case "--silent": options.Silent = true; options.Verbose = false; break;
                    case "-v": case "--verbose": options.Verbose = true; options.Silent = false; break;
                    case "-l": case "--license": actions.Add(() => MyFile.Open(Path.Combine(AppContext.BaseDirectory, "license.txt"))); break;
                    case "-r": case "--readme": actions.Add(() => MyFile.Open(Path.Combine(AppContext.BaseDirectory, "README.html"))); break;
                    case "--log": actions.Add(() => MyFile.Open(MyLog.FileWithPath)); break;
                    case "-a": case "--associate": actions.Add(Shell.Associate); break;
                    default:
                        // The value is everything after the first '=', so "--stylesheet=pa" gives
                        // "pa". Unknown arguments starting with "-" fall through and are ignored.
                        if (arg.StartsWith("-ss=") || arg.StartsWith("--stylesheet=")) actions.Add(() => options.SetStylesheet(arg.Substring(arg.IndexOf('=') + 1)));
                        else if (!arg.StartsWith("-")) files.AddRange(arg.IndexOfAny(new[] { '*', '?' }) < 0 ? new[] { arg } : Directory.GetFiles(dir == "" ? "." : dir, Path.GetFileName(arg)));
                        break;
                }
            }
            MyConsole.Silent = options.Silent;
            MyConsole.Verbose = options.Verbose;
            MyConsole.WriteLine(STRINGS.ConsoleCopyright);
            actions.ForEach(aAction => aAction());
            // Runs after the actions, so a stylesheet accepted by SetStylesheet is kept for later
            // runs, while a refused one leaves the string unchanged.
            if (options.ToString() != saved) options.Save();
            if (help) MyConsole.WriteLine(STRINGS.ConsoleHelp + "\n" + options + "\n" + STRINGS.ConsoleLanguage + CultureInfo.CurrentUICulture.DisplayName);
            if (args.Length == 0) MyConsole.WriteLine(STRINGS.MainNoArguments);
            if (files.Count == 0) return;
            MyConsole.WriteVerbose(STRINGS.MainProcessingFile + string.Join(" ", files));
            // ToList runs every conversion before the count below, which reports all files given,
            // failed ones included.
            var converted = files.Select(aFile => new XMLConverter(aFile, Options.StylesheetFile(options.Stylesheet))).Where(c => c.IsConverted).ToList();
            MyConsole.WriteLine(STRINGS.MainProcessedXFIles + files.Count);
            if (!options.Open) return;
            // At most 16, so that a wildcard can't flood the desktop with windows.
            converted.Take(16).ToList().ForEach(c => MyFile.Open(c.FileConverted));
            // With 17 converted files the first 16 open and the warning names 17.
            if (converted.Count > 16) MyConsole.WriteLine(STRINGS.MainWarningTooManyFilesOpened + converted.Count);
        }
    }
}
