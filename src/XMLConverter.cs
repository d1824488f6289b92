/*
 * Converts one XML file to PDF entirely inside the XMLConverter constructor. It checks that both
 * files exist and compiles the XSL stylesheet. It then transforms the XML into an HTML string and
 * renders that HTML as a portrait A3 PDF saved beside the XML file. The outcome is reported only
 * through the properties: IsConverted, FileConverted and Error. Any exception is caught, logged
 * and recorded, so construction itself does not throw from inside the try block.
 */
using MY;
using System;
using System.Linq;
using System.IO;
using System.Xml.Xsl;
using TheArtOfDev.HtmlRenderer.PdfSharp;
using PdfSharpCore;

namespace MY
{
    public class XMLConverter
    {
        public bool IsConverted { get; set; }
        public string FileXML { get; set; } = "";
        public string FileConverted { get; set; } = "";
        public string Error { get; set; } = "";
        public string XSLSheet { get; set; } = "";


        public XMLConverter(string aXMLFileWithPath, string aXSLFileWithPath)
        {
            FileXML = aXMLFileWithPath;
            XSLSheet = aXSLFileWithPath;

            try
            {
                // The stylesheet is checked first, so when both files are missing the error names
                // the stylesheet; either failure jumps straight to the catch below.
                if (!File.Exists(XSLSheet)) throw new InvalidOperationException(STRINGS.FileNotExists + XSLSheet.HeadAndTail(60));
                if (!File.Exists(FileXML)) throw new InvalidOperationException(STRINGS.FileNotExists + FileXML.HeadAndTail(60));

                var xslTransform = new XslCompiledTransform();
                xslTransform.Load(XSLSheet);

                // Transform invoice
                var stringWriter = new StringWriter();
                xslTransform.Transform(FileXML, null, stringWriter);
                var html = stringWriter.ToString();

                // Determine output file name
                string filename = Path.ChangeExtension(new FileInfo(FileXML).Name, ".pdf");
                // For "/in/a.xml" the candidate is "/in/a.pdf", which GetFirstFreeFilename then
                // resolves before the save.
                string newFile = Path.Combine(Path.GetDirectoryName(FileXML), filename);
                newFile = MyFile.GetFirstFreeFilename(newFile);

                // Generate PDF from HTML
                var cfg = new PdfGenerateConfig();
                cfg.PageOrientation = PageOrientation.Portrait;
                cfg.ManualPageSize = PageSizeConverter.ToSize(PageSize.A3);

                var pdf = PdfGenerator.GeneratePdf(html, cfg);
                pdf.Save(newFile);

                MyConsole.WriteLine(FileXML + STRINGS.MainConvertedIn + newFile);
                FileConverted = newFile;
                Error = "";
                IsConverted = true;
            }
            catch (Exception ex)
            {
                // FileConverted is set only after the save succeeds, so on failure it stays "".
                // Error then reads as the exception message, " - ", the ConversionError text, then
                // the XML path.
                Error = ex.Message + " - " + STRINGS.ConversionError + FileXML.HeadAndTail(70);
                MyConsole.WriteError(Error);
                MyLog.Logger.Error(ex);
                IsConverted = false;
            }
        }
    }

}
