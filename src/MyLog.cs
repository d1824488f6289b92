using NLog;

namespace MY
{
    /// <summary>
    /// Configured in code, so no NLog.config has to travel with the program.
    /// </summary>
    public static class MyLog
    {
        public static string FileWithPath => Path.Combine(MyFile.MainDir, "xml2pdf.log");
        public static readonly Logger Logger = LogManager.Setup().LoadConfiguration(aBuilder => aBuilder.ForLogger().WriteToFile(FileWithPath)).GetLogger("xml2pdf");
    }
}
