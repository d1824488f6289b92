using Microsoft.Win32;

namespace MY
{
    public static class Shell
    {
        /// <summary>
        /// Registers for the current user only, so no administrator rights are needed; the command holds
        /// the program's path, hence the association is redone after a move.
        /// </summary>
        public static void Associate()
        {
            try
            {
                if (OperatingSystem.IsWindows())
                {
                    Registry.CurrentUser.CreateSubKey(@"Software\Classes\xml2pdf.xml\shell\open\command").SetValue("", "\"" + Environment.ProcessPath + "\" \"%1\"");
                    Registry.CurrentUser.CreateSubKey(@"Software\Classes\.xml").SetValue("", "xml2pdf.xml");
                    MyConsole.WriteLine(STRINGS.ShellWindowsAssociateOK);
                }
                else MyConsole.WriteLine(OperatingSystem.IsMacOS() ? STRINGS.ShellMacosNotAssociate : STRINGS.ShellLinuxNotAssociate);
            }
            catch (Exception ex)
            {
                MyConsole.WriteError(ex.Message);
            }
        }
    }
}
