using System.Diagnostics;
using System.Reflection;

namespace MY
{
    public static class MyFile
    {
        /// <summary>
        /// DoNotVerify, since on Linux a missing documents folder would give "".
        /// </summary>
        public static string MainDir => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.DoNotVerify), Assembly.GetExecutingAssembly().GetName().Name);

        /// <summary>
        /// name(1).ext, name(2).ext... so that an earlier output is never overwritten.
        /// </summary>
        public static string GetFirstFreeFilename(string aFileWithPath)
        {
            string free = aFileWithPath;
            for (int i = 1; File.Exists(free); i++)
            {
                free = Path.Combine(Path.GetDirectoryName(aFileWithPath), Path.GetFileNameWithoutExtension(aFileWithPath) + "(" + i + ")" + Path.GetExtension(aFileWithPath));
            }
            return free;
        }

        /// <summary>
        /// Keeps the file name at the end of a long path in a message.
        /// </summary>
        public static string HeadAndTail(this string aText, int aMax)
        {
            if (aText.Length <= aMax) return aText;
            int head = (aMax - 3) / 2;
            return aText.Substring(0, head) + "..." + aText.Substring(aText.Length - (aMax - 3 - head));
        }

        /// <summary>
        /// A failure is told and the run goes on.
        /// </summary>
        public static void Open(string aFileWithPath)
        {
            try
            {
                if (File.Exists(aFileWithPath)) Process.Start(new ProcessStartInfo(aFileWithPath) { UseShellExecute = true });
                else MyConsole.WriteError(STRINGS.RecourceMissing + aFileWithPath);
            }
            catch (Exception ex)
            {
                MyConsole.WriteError(ex.Message);
            }
        }
    }
}
