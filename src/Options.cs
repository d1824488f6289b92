using System.Text.Json;

namespace MY
{
    /// <summary>
    /// Kept in the main folder, so that a switch holds for later runs.
    /// </summary>
    public class Options
    {
        static readonly string[] ShippedSheets = { "ade", "pa", "iw", "as", "st" };
        static string FileWithPath => Path.Combine(MyFile.MainDir, "options.json");

        public string Stylesheet { get; set; } = "ade";
        public bool Open { get; set; }
        public bool Silent { get; set; }
        public bool Verbose { get; set; }

        public static Options Load() => File.Exists(FileWithPath) ? JsonSerializer.Deserialize<Options>(File.ReadAllText(FileWithPath)) : new Options();

        public void Save()
        {
            try
            {
                File.WriteAllText(FileWithPath, JsonSerializer.Serialize(this));
            }
            catch (Exception ex)
            {
                MyConsole.WriteError(STRINGS.OptionsWriteError + ": " + ex.Message);
            }
        }

        /// <summary>
        /// An abbreviation names a sheet shipped in the program's folder; anything else is a file.
        /// </summary>
        public static string StylesheetFile(string aStylesheet) => ShippedSheets.Contains(aStylesheet) ? Path.Combine(AppContext.BaseDirectory, "stylesheets", aStylesheet + ".xsl") : aStylesheet;

        /// <summary>
        /// A file is kept as its full path, so it still holds when the program starts in another folder.
        /// </summary>
        public void SetStylesheet(string aStylesheet)
        {
            string chosen = ShippedSheets.Contains(aStylesheet) ? aStylesheet : Path.GetFullPath(Path.Combine(".", aStylesheet));
            if (File.Exists(StylesheetFile(chosen))) Stylesheet = chosen;
            else MyConsole.WriteError(STRINGS.StylesheetFileNotExist + ": " + aStylesheet);
        }

        public override string ToString() => "-ss=" + Stylesheet + (Open ? " -o" : " -no") + (Silent ? " -s" : "") + (Verbose ? " -v" : "");
    }
}
