// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// The text watermark: large text across the middle of every page, from corner to corner if diagonal.
using System;
using System.Drawing;
using PdfSharp.Drawing;

namespace PDFTech
{
    public partial class PDFWatermark
    {
        internal string Text;
        string fontName;
        Color color;
        internal bool Semitransparent;
        bool diagonal;

        public void SetText(string text)
        {
            SetText(text, "Arial", Color.DimGray, true, true);
        }

        public void SetText(string text, string fontName, Color color, bool semitransparent, bool diagonal)
        {
            Text = text;
            this.fontName = string.IsNullOrEmpty(fontName) ? "Arial" : fontName;
            this.color = color;
            Semitransparent = semitransparent;
            this.diagonal = diagonal;
        }

        // At most 100 points high and three quarters of the page's width (or diagonal) long; semitransparent at 35% opacity.
        internal void Render(XGraphics g, double width, double height)
        {
            double length = diagonal ? Math.Sqrt(width * width + height * height) : width;
            var font = new XFont(fontName, 100, XFontStyleEx.Regular, XPdfFontOptions.UnicodeDefault);
            double size = Math.Min(100 * length * 0.75 / Math.Max(g.MeasureString(Text, font).Width, 1), 400 / 3.0);
            font = new XFont(fontName, size, XFontStyleEx.Regular, XPdfFontOptions.UnicodeDefault);
            var brush = new XSolidBrush(XColor.FromArgb(Semitransparent ? 89 : color.A, color.R, color.G, color.B));
            XGraphicsState state = g.Save();
            if (diagonal) g.RotateAtTransform(-Math.Atan2(height, width) * 180 / Math.PI, new XPoint(width / 2, height / 2));
            g.DrawString(Text, font, brush, new XPoint(width / 2, height / 2), XStringFormats.Center);
            g.Restore(state);
        }
    }
}
