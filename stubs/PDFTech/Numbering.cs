// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// Page numbering ranges and the page furniture Save() draws on every page: the text watermark and the page number.
using System;
using System.Collections.Generic;
using System.Drawing;
using PdfSharp.Drawing;

namespace PDFTech
{
    public partial class PDFDocument
    {
        readonly List<PageNumberingRange> ranges = new List<PageNumberingRange>();

        // Numbers the pages from the given page index on (up to the next range's first page), starting at firstNumber.
        public PageNumberingRange AddNumberingRange(int startPageIndex, int firstNumber)
        {
            var range = new PageNumberingRange(this, startPageIndex, firstNumber);
            ranges.Add(range);
            return range;
        }

        // The watermark under the page's content (opaque) or over it (semitransparent); the page number over it.
        void RenderFurniture(XGraphics g, int pageIndex, bool over)
        {
            if (watermark.Text != null && watermark.Semitransparent == over) watermark.Render(g, Width, Height);
            if (!over) return;
            PageNumberingRange range = null;
            foreach (PageNumberingRange r in ranges)
                if (r.Start <= pageIndex && (range == null || r.Start >= range.Start)) range = r;
            if (range != null) range.Render(g, pageIndex);
        }
    }

    public class PageNumberingRange
    {
        readonly PDFDocument d;
        internal readonly int Start, First;
        double verticalOffset = 24, horizontalOffset;

        internal PageNumberingRange(PDFDocument document, int start, int first)
        {
            d = document;
            Start = start;
            First = first;
            FontFace = "Arial";
            FontSize = 10;
            FillColor = Color.Black;
            VerticalAlign = VertJust.TA_BOTTOM;
            HorizontalAlign = HorJust.RIGHT;
        }

        public string PageNumberPrefix { get; set; }
        public string PageNumberSuffix { get; set; }
        public NumberingStyle NumberingStyle { get; set; }
        public string FontFace { get; set; }
        public double FontSize { get; set; }
        public Color FillColor { get; set; }
        public VertJust VerticalAlign { get; set; }
        public HorJust HorizontalAlign { get; set; }

        // Top and bottom: distance from the page's edge; middle: shift down from the page's middle.
        public double VerticalOffset
        {
            get { return d.FromPx(verticalOffset); }
            set { verticalOffset = d.ToPx(value); }
        }

        // Left and right: distance inwards from the margin; center: shift right from the middle of the margin box.
        public double HorizontalOffset
        {
            get { return d.FromPx(horizontalOffset); }
            set { horizontalOffset = d.ToPx(value); }
        }

        internal void Render(XGraphics g, int pageIndex)
        {
            int number = First + pageIndex - Start;
            string text = PageNumberPrefix + (NumberingStyle == NumberingStyle.RomanLowercase ? Roman(number) : number.ToString()) + PageNumberSuffix;
            XFont font = Canvas.GetFont(string.IsNullOrEmpty(FontFace) ? "Arial" : FontFace, 0, FontSize);
            double width = g.MeasureString(text, font).Width;
            double x = HorizontalAlign == HorJust.Left ? d.Left + horizontalOffset
                : HorizontalAlign == HorJust.Center ? (d.Left + d.Width - d.Right - width) / 2 + horizontalOffset
                : d.Width - d.Right - horizontalOffset - width;
            double ascent = font.CellAscent * font.Size / font.Metrics.UnitsPerEm, descent = font.CellDescent * font.Size / font.Metrics.UnitsPerEm;
            double baseline = VerticalAlign == VertJust.TOP ? verticalOffset + ascent
                : VerticalAlign == VertJust.Middle ? d.Height / 2 + verticalOffset + (ascent - descent) / 2
                : d.Height - verticalOffset - descent;
            g.DrawString(text, font, new XSolidBrush(XColor.FromArgb(FillColor.ToArgb())), x, baseline, XStringFormats.BaseLineLeft);
        }

        // Lower-case Roman numerals (numbers below 1 as digits).
        static string Roman(int number)
        {
            if (number < 1) return number.ToString();
            string[] digits = { "m", "cm", "d", "cd", "c", "xc", "l", "xl", "x", "ix", "v", "iv", "i" };
            int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string roman = "";
            for (int i = 0; i < values.Length; i++)
                for (; number >= values[i]; number -= values[i]) roman += digits[i];
            return roman;
        }
    }
}
