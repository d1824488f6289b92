namespace MY
{
    /// <summary>
    /// Every console text passes here, so the silent and verbose options act in one place.
    /// </summary>
    public static class MyConsole
    {
        public static bool Silent;
        public static bool Verbose;

        public static void WriteLine(string aText)
        {
            if (!Silent) Console.WriteLine(aText);
        }

        public static void WriteError(string aText)
        {
            if (!Silent) Console.Error.WriteLine(STRINGS.ConsoleError + aText);
        }

        public static void WriteVerbose(string aText)
        {
            if (Verbose) WriteLine(aText);
        }
    }
}
