// Stand-in for the HTML renderer TheArtOfDev.HtmlRenderer.PdfSharp, which no registry here serves: no layout or
// styles, the HTML's text drawn line by line in DejaVu Sans.
using System.Net;
using System.Text.RegularExpressions;
using PdfSharpCore;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace TheArtOfDev.HtmlRenderer.PdfSharp
{
    public class PdfGenerateConfig
    {
        public PageOrientation PageOrientation { get; set; }
        public XSize ManualPageSize { get; set; }
    }

    public static class PdfGenerator
    {
        public static PdfDocument GeneratePdf(string html, PdfGenerateConfig config)
        {
            string text = Regex.Replace(Regex.Replace(html, @"\s+", " "), @"<br\s*/?>|</(p|div|tr|li|h[1-6])\s*>", "\n", RegexOptions.IgnoreCase);
            var document = new PdfDocument();
            var font = new XFont("DejaVu Sans", 10);
            XGraphics graphics = null;
            double y = 0;
            foreach (string line in WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", "")).Split('\n').Select(l => l.Trim()).Where(l => l != ""))
            {
                // Margins are a fixed 40 points here; the real PdfGenerateConfig has margin
                // properties, which this stub's config lacks.
                if (graphics == null || y > config.ManualPageSize.Height - 40)
                {
                    PdfPage page = document.AddPage();
                    page.Width = config.ManualPageSize.Width;
                    page.Height = config.ManualPageSize.Height;
                    page.Orientation = config.PageOrientation;
                    graphics = XGraphics.FromPdfPage(page);
                    y = 40;
                }
                graphics.DrawString(line, font, XBrushes.Black, 40, y);
                y += 14;
            }
            return document;
        }
    }
}
