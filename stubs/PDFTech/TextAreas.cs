// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// Text areas (text wrapped in a rectangle: clipped, flowing out below it, or turned) and rotated rectangles.
using System;
using System.Collections.Generic;
using System.Drawing;
using PdfSharp.Drawing;

namespace PDFTech
{
    public partial class Canvas
    {
        const double AreaPadding = 3;

        public void AddTextArea(RectangleF rect, string text, bool clip)
        {
            AddTextArea(rect, text, clip, false, 0);
        }

        // Wraps the text inside the rectangle, less a small padding, with the current font, alignment, indent and line
        // spacing. Clipped, only the lines that fit are written; else the lines go on below the rectangle. The area and
        // its border turn by angle degrees counter-clockwise around the rectangle's centre, as DrawRotetedRect does.
        public void AddTextArea(RectangleF rect, string text, bool clip, bool border, double angle)
        {
            double x = PageX(rect.X), y = PageY(rect.Y), w = Document.ToPx(rect.Width), h = Document.ToPx(rect.Height);
            int start = drawing.Count;
            XFont font = Font();
            double lineHeight = font.GetHeight() + lineSpacing, top = AreaPadding, left = x + AreaPadding, width = w - 2 * AreaPadding;
            text = (text ?? "").Replace("\r\n", "\n").Replace('\r', '\n').Replace("\t", "    ");
            foreach (string paragraph in text.Split('\n'))
            {
                List<string> lines = Wrap(paragraph, font, width, firstLineIndent);
                for (int i = 0; i < lines.Count; i++, top += lineHeight)
                {
                    if (clip && top + font.GetHeight() > h + 0.01) break;
                    double indent = i == 0 ? firstLineIndent : 0;
                    WriteLine(lines[i], font, left + indent, y + top + Ascent(font), width - indent, i == lines.Count - 1);
                }
            }
            if (border) DrawRectangle(null, new PDFPen(), x, y, w, h);
            Transform(start, x, y, w, h, clip, angle);
        }

        // Wraps what was drawn since start in a clip to the rectangle and a turn around its centre.
        void Transform(int start, double x, double y, double w, double h, bool clip, double angle)
        {
            List<Action<XGraphics>> parts = drawing.GetRange(start, drawing.Count - start);
            drawing.RemoveRange(start, parts.Count);
            drawing.Add(g =>
            {
                XGraphicsState state = g.Save();
                if (angle != 0) g.RotateAtTransform(-angle, new XPoint(x + w / 2, y + h / 2));
                if (clip) g.IntersectClip(new XRect(x, y, w, h));
                foreach (Action<XGraphics> part in parts) part(g);
                g.Restore(state);
            });
        }

        internal void DrawRotatedRectangle(Brush fill, PDFPen pen, double x, double y, double w, double h, double angle)
        {
            int start = drawing.Count;
            DrawRectangle(fill, pen, x, y, w, h);
            Transform(start, x, y, w, h, false, angle);
        }
    }

    public partial class PDFShapes
    {
        // Turned by angle degrees counter-clockwise around its centre.
        public void DrawRotetedRect(Brush fill, PDFPen pen, double x, double y, double width, double height, double angle)
        {
            canvas.DrawRotatedRectangle(fill, pen, canvas.PageX(x), canvas.PageY(y),
                canvas.Document.ToPx(width), canvas.Document.ToPx(height), angle);
        }
    }
}
