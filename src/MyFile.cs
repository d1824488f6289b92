using System.Reflection;

namespace MY
{
    public static class MyFile
    {
        /// <summary>
        /// The folder for the log and the options, named after the assembly inside the user's documents.
        /// DoNotVerify because on Linux the documents folder may not exist yet, and would give "".
        /// </summary>
        public static string MainDir => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.DoNotVerify), Assembly.GetExecutingAssembly().GetName().Name);

        /// <summary>
        /// Numbers the name as name(1).ext, name(2).ext... so an earlier output is never overwritten.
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
        /// Shortens long paths for messages, keeping the start and the file name at the end.
        /// </summary>
        public static string HeadAndTail(this string aText, int aMax)
        {
            if (aText.Length <= aMax) return aText;
            int head = (aMax - 3) / 2;
            return aText.Substring(0, head) + "..." + aText.Substring(aText.Length - (aMax - 3 - head));
        }
    }
}
