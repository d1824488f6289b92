/*
 * Runs Program.Main end to end with the console captured, pointing HOME at a temporary folder so
 * the main folder, options and log land there. Each test gets its own input folder, while Home and
 * the log are shared by all tests. HOME, /dev/null, the ':' path separator and the Linux
 * association message tie these tests to Linux.
 */
using System.Globalization;
using MY;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A home folder of its own keeps the user's options and log untouched. Console, home and current
/// folder are process-wide, hence no parallel tests.
/// </summary>
public class Tests
{
    static readonly string Home = Directory.CreateTempSubdirectory().FullName;
    static readonly string Invoice = Path.GetFullPath("../../../invoice.xml", AppContext.BaseDirectory);
    readonly string Dir = Directory.CreateTempSubdirectory().FullName;

    public Tests()
    {
        Environment.SetEnvironmentVariable("HOME", Home);
        // Deletes only options.json, so saved switches don't carry into the next test. The guard
        // is needed because File.Delete throws when the folder itself is missing, as on a first
        // run.
        if (Directory.Exists(MyFile.MainDir)) File.Delete(Path.Combine(MyFile.MainDir, "options.json"));
    }

    static string Run(params string[] args)
    {
        var output = new StringWriter();
        // Both streams go to one writer, so an assertion sees errors too.
        Console.SetOut(output);
        Console.SetError(output);
        Program.Main(args);
        return output.ToString();
    }

    string Copy(string aName = "a.xml")
    {
        File.Copy(Invoice, Path.Combine(Dir, aName));
        return Path.Combine(Dir, aName);
    }

    [Fact]
    public void RelativeWildcardConvertsBesideTheInvoiceWithoutOverwriting()
    {
        Copy();
        Directory.SetCurrentDirectory(Dir);
        // The pattern matches a.xml, so one file is counted; the second run must give a(1).pdf
        // beside it instead of overwriting.
        Assert.Contains(STRINGS.MainProcessedXFIles + 1, Run("*.x?l"));
        Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(Dir, "a.pdf")));
        Run("*.xml");
        Assert.True(File.Exists(Path.Combine(Dir, "a(1).pdf")));
        // Without a pattern, names are taken as they stand: "c" has no extension, and "b.xml.x"
        // loses only its last one.
        Run(Copy("c"), Copy("b.xml.x"));
        Assert.True(File.Exists(Path.Combine(Dir, "c.pdf")) && File.Exists(Path.Combine(Dir, "b.xml.pdf")));
    }

    [Fact]
    public void MissingStylesheetIsReportedFirst()
    {
        // Neither file exists, and the stylesheet's error is the one expected.
        var converter = new XMLConverter("nothere.xml", "nothere.xsl");
        Assert.False(converter.IsConverted);
        Assert.Contains(STRINGS.FileNotExists + "nothere.xsl", converter.Error);
    }

    [Fact]
    public void MalformedInvoiceIsReportedAndLogged()
    {
        string bad = Path.Combine(Dir, "bad.xml");
        File.WriteAllText(bad, "<a>");
        Assert.Contains(STRINGS.ConversionError + bad.HeadAndTail(70), Run(bad));
        Assert.Contains("XmlException", File.ReadAllText(MyLog.FileWithPath));
        Assert.False(File.Exists(Path.Combine(Dir, "bad.pdf")));
    }

    [Fact]
    public void HeadAndTailKeepsBothEndsWithinTheLimit()
    {
        Assert.Equal("0123456789", "0123456789".HeadAndTail(10));
        // With a limit of 10, the head is (10-3)/2 = 3 chars and the tail is 10-3-3 = 4 chars,
        // around "...".
        Assert.Equal("012...ghij", "0123456789abcdefghij".HeadAndTail(10));
    }

    [Fact]
    public void HelpShowsTheKeptStylesheetAndAMissingOneIsRefused()
    {
        // The first run saves iw, and the refused file keeps it. Help then shows it with -no,
        // since Open defaults to false.
        Run("-ss=iw");
        Assert.Contains(STRINGS.StylesheetFileNotExist + ": nothere.xsl", Run("-ss=nothere.xsl"));
        string help = Run("-h");
        Assert.Contains(STRINGS.ConsoleHelp + "\n-ss=iw -no\n" + STRINGS.ConsoleLanguage, help);
    }

    [Fact]
    public void SilentIsKeptUntilVerbose()
    {
        string invoice = Copy();
        Assert.Equal("", Run("-s", invoice));
        // There is no -s here, yet the output stays empty because the first run saved Silent. -v
        // then clears it, and the third conversion of a.xml yields a(2).pdf.
        Assert.Equal("", Run(invoice));
        Assert.Contains(STRINGS.MainProcessingFile + invoice, Run("-v", invoice));
        Assert.True(File.Exists(Path.Combine(Dir, "a(2).pdf")));
    }

    [Fact]
    public void OpensTheLicenseAndAtMostSixteenPdfs()
    {
        string opened = Path.Combine(Dir, "opened");
        Environment.SetEnvironmentVariable("XDG_OPEN_LOG", opened);
        // On Linux, shell execute runs xdg-open found through PATH. The stubs folder is therefore
        // put first, and the test reads the paths recorded in the file named by XDG_OPEN_LOG.
        Environment.SetEnvironmentVariable("PATH", Path.GetFullPath("../../../../stubs", AppContext.BaseDirectory) + ":" + Environment.GetEnvironmentVariable("PATH"));
        for (int i = 0; i < 17; i++) Copy(i + ".xml");
        Assert.Contains(STRINGS.MainWarningTooManyFilesOpened + 17, Run("-o", "-l", Path.Combine(Dir, "*.xml")));
        // Openers run apart from Main, so this waits up to ten seconds for 17 lines (16 PDFs and
        // the license). It then waits half a second more, so an extra line would show.
        for (int i = 0; i < 100 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < 17); i++) Thread.Sleep(100);
        Thread.Sleep(500);
        Assert.Equal(16, File.ReadAllLines(opened).Count(l => l.EndsWith(".pdf")));
        Assert.Contains(Path.Combine(AppContext.BaseDirectory, "license.txt"), File.ReadAllLines(opened));
    }

    [Fact]
    public void AssociateIsNotImplementedOnLinux()
    {
        Assert.Contains(STRINGS.ShellLinuxNotAssociate, Run("-a"));
    }

    [Fact]
    public void NoArgumentsPointsToHelpInTheSystemLanguage()
    {
        Assert.Contains(STRINGS.MainNoArguments, Run());
        var culture = CultureInfo.CurrentUICulture;
        CultureInfo.CurrentUICulture = new CultureInfo("it-IT");
        try
        {
            Assert.Contains("Nessun argomento", Run());
        }
        finally
        {
            CultureInfo.CurrentUICulture = culture;
        }
    }

    [Fact]
    public void RefusesToStartWithoutTheMainFolder()
    {
        // Under /dev/null, which is a file, the main folder can't be created, so Main stops before
        // converting.
        Environment.SetEnvironmentVariable("HOME", "/dev/null");
        Assert.Contains(STRINGS.Main_BLOCKINGERRORCREATINGDIRECTORY, Run(Copy()));
        Assert.False(File.Exists(Path.Combine(Dir, "a.pdf")));
    }
}
