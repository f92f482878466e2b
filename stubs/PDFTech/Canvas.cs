// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// A canvas is a page's body or the document's header or footer. It lays text out at once (word wrap, columns,
// flowing on to the next page) and records the drawing, which PDFDocument.Save() renders with PDFsharp.
// Coordinates count from the top-left corner of the canvas's box (the body's box is the margin box), in the
// document's UnitOfMeasure; internally in pixels (1/96 inch). Font sizes are points.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using PdfSharp.Drawing;
using PDFTech.Barcodes;

namespace PDFTech
{
    internal enum CanvasKind { Body, Header, Footer }

    public partial class Canvas
    {
        const double ColumnGap = 24, FooterGap = 8, RuleGap = 3;
        static readonly Dictionary<string, XFont> Fonts = new Dictionary<string, XFont>();
        // Droid Sans Fallback (Chinese, Japanese) has no Latin letters: those are written with Liberation Sans.
        static readonly Dictionary<XFont, XFont> LatinCompanions = new Dictionary<XFont, XFont>();
        static XGraphics measure;

        internal readonly PDFDocument Document;
        readonly PDFPage page;
        readonly CanvasKind kind;
        readonly List<Action<XGraphics>> drawing = new List<Action<XGraphics>>();

        // Text state (copied to the next page's body when text flows on).
        string fontName = "Arial";
        PDFFontStyles fontStyle = PDFFontStyles.Regular;
        double fontSize = 12;
        Color fontColor = Color.Black;
        Charset charset = Charset.ANSI;
        TextAlign align = TextAlign.Left;
        double lineSpacing, firstLineIndent, transparency;
        bool breakLongWords;
        int columns = 1, column;
        // Position of the next text line below the box top, where the columns start, and the lowest column end.
        double cursor, columnTop, columnBottom;

        internal Canvas(PDFDocument document, PDFPage page, CanvasKind kind)
        {
            Document = document;
            this.page = page;
            this.kind = kind;
            Shapes = new PDFShapes(this);
        }

        public PDFShapes Shapes { get; private set; }

        public SizeF Dimension
        {
            get
            {
                double x, y, w, h;
                GetBox(out x, out y, out w, out h);
                return new SizeF((float)Document.FromPx(w), (float)Document.FromPx(h));
            }
        }

        public void SetActiveFont(string name, PDFFontStyles style, double size)
        {
            fontName = string.IsNullOrEmpty(name) ? "Arial" : name;
            fontStyle = style;
            fontSize = size;
        }

        // ANSI text is written in WinAnsi encoding; csDefault (the system's charset) and Unicode embed the font as Unicode.
        public void SetActiveFont(string name, PDFFontStyles style, double size, Charset charset)
        {
            SetActiveFont(name, style, size);
            this.charset = charset;
        }

        public void SetActiveFont(string name, PDFFontStyles style, double size, Charset charset, Color color)
        {
            SetActiveFont(name, style, size, charset);
            fontColor = color;
        }

        public void SetCjkFont(CJKFonts font, PDFFontStyles style, double size)
        {
            SetActiveFont(font == CJKFonts.Korean ? FontResolver.KoreanFamily : FontResolver.CjkFamily, style, size, Charset.Unicode);
        }

        public void SetTextAlignment(TextAlign alignment) { align = alignment; }

        public void SetLineSpacing(double spacing) { lineSpacing = Document.ToPx(spacing); }

        public void SetFirstLineIndent(double indent) { firstLineIndent = Document.ToPx(indent); }

        public void SetBreakLongWords(bool breakWords) { breakLongWords = breakWords; }

        public void SetCursorPos(double y)
        {
            cursor = columnTop = columnBottom = Document.ToPx(y);
            column = 0;
        }

        public void SetColumnCount(ColumnCount count)
        {
            columns = Math.Max(1, (int)count);
            column = 0;
            cursor = columnTop = columnBottom = Math.Max(cursor, columnBottom);
        }

        public double GetTextWidth(string text)
        {
            return Document.FromPx(TextWidth(text, Font()));
        }

        // Adds text as paragraphs at the cursor: one per line of the text (a final line break ends the last one),
        // word-wrapped in the box or column, flowing on to the next column and page; '\f' starts a new page.
        public void AddText(string text)
        {
            text = (text ?? "").Replace("\r\n", "\n").Replace('\r', '\n').Replace("\t", "    ");
            if (text.EndsWith("\n")) text = text.Substring(0, text.Length - 1);
            string[] sheets = text.Split('\f');
            Canvas canvas = this;
            for (int i = 0; i < sheets.Length; i++)
            {
                if (i > 0) canvas = canvas.NextPage();
                if (i > 0 && sheets[i].Length == 0) continue;
                foreach (string paragraph in sheets[i].Split('\n')) canvas = canvas.AddParagraph(paragraph);
            }
        }

        public void TextOut(double x, double y, double angle, string text)
        {
            TextOut(x, y, angle, text, HorJust.Left, VertJust.TOP);
        }

        // Writes one line of text with its anchor at (x, y), turned by angle degrees counter-clockwise around it.
        public void TextOut(double x, double y, double angle, string text, HorJust horizontal, VertJust vertical)
        {
            double bx, by, bw, bh;
            GetBox(out bx, out by, out bw, out bh);
            XFont font = Font();
            double width = TextWidth(text, font);
            double dx = horizontal == HorJust.Center ? -width / 2 : horizontal == HorJust.RIGHT ? -width : 0;
            double dy = vertical == VertJust.TOP ? Ascent(font) : vertical == VertJust.Middle ? (Ascent(font) - Descent(font)) / 2 : -Descent(font);
            DrawText(text ?? "", font, bx + Document.ToPx(x), by + Document.ToPx(y), dx, dy, angle);
        }

        internal void Render(XGraphics g)
        {
            foreach (Action<XGraphics> draw in drawing) draw(g);
        }

        // Box of the canvas in page pixels.
        void GetBox(out double x, out double y, out double w, out double h)
        {
            PDFDocument d = Document;
            x = d.Left;
            w = Math.Max(d.Width - d.Left - d.Right, 0);
            if (kind == CanvasKind.Header) { y = d.HeaderTop; h = Math.Max(d.Top - d.HeaderTop, 0); }
            else if (kind == CanvasKind.Footer) { y = d.Height - d.Bottom + FooterGap; h = Math.Max(d.Bottom - FooterGap, 0); }
            else { y = d.Top; h = Math.Max(d.Height - d.Top - d.Bottom, 0); }
        }

        // Box of the current column in page pixels.
        void GetColumn(out double x, out double y, out double w, out double h)
        {
            GetBox(out x, out y, out w, out h);
            if (columns < 2) return;
            double width = Math.Max((w - ColumnGap * (columns - 1)) / columns, 1);
            x += column * (width + ColumnGap);
            w = width;
        }

        Canvas AddParagraph(string paragraph)
        {
            double x, y, w, h;
            GetColumn(out x, out y, out w, out h);
            XFont font = Font();
            double lineHeight = font.GetHeight() + lineSpacing;
            List<string> lines = Wrap(paragraph, font, w, firstLineIndent);
            Canvas canvas = this;
            for (int i = 0; i < lines.Count; i++)
            {
                canvas.GetColumn(out x, out y, out w, out h);
                if (canvas.cursor + lineHeight > h + 0.01 && canvas.cursor > 0)
                {
                    canvas = canvas.NextColumn();
                    canvas.GetColumn(out x, out y, out w, out h);
                }
                double indent = i == 0 ? firstLineIndent : 0;
                canvas.WriteLine(lines[i], font, x + indent, y + canvas.cursor + Ascent(font), w - indent, i == lines.Count - 1);
                canvas.cursor += lineHeight;
                canvas.columnBottom = Math.Max(canvas.columnBottom, canvas.cursor);
            }
            return canvas;
        }

        void WriteLine(string line, XFont font, double x, double baseline, double width, bool lastLine)
        {
            // AutoRight follows the writing direction: right-aligned for right-to-left text, else left; AutoJustified is Justified.
            TextAlign alignment = align;
            if (alignment == TextAlign.AutoRight) alignment = IsRightToLeft(line) ? TextAlign.LINE_ALIGN_RIGHT : TextAlign.Left;
            if (alignment == TextAlign.AutoJustified) alignment = TextAlign.Justified;
            if (alignment == TextAlign.Justified && !lastLine && line.Trim().IndexOf(' ') > 0)
            {
                string[] words = line.Split(' ');
                double gap = (width - TextWidth(line.Replace(" ", ""), font)) / (words.Length - 1);
                foreach (string word in words)
                {
                    DrawText(word, font, x, baseline, 0, 0, 0);
                    x += TextWidth(word, font) + gap;
                }
                return;
            }
            double free = width - TextWidth(line, font);
            if (alignment == TextAlign.Center) x += free / 2;
            else if (alignment == TextAlign.LINE_ALIGN_RIGHT) x += free;
            DrawText(line, font, x, baseline, 0, 0, 0);
        }

        // Splits a paragraph into lines that fit the width. Long words are broken only if SetBreakLongWords(true);
        // Chinese and Japanese text breaks between any two characters.
        List<string> Wrap(string paragraph, XFont font, double width, double indent)
        {
            var lines = new List<string>();
            double room = width - indent;
            string line = null;
            foreach (string w in paragraph.Split(' '))
            {
                string word = w;
                if (line != null && TextWidth(line + " " + word, font) <= room)
                {
                    line += " " + word;
                    continue;
                }
                if (line != null)
                {
                    int n = IsCjk(word) ? Fit(line + " ", word, font, room) : 0;
                    if (n > 0) { line += " " + word.Substring(0, n); word = word.Substring(n); }
                    lines.Add(line);
                    room = width;
                }
                line = word;
                while ((breakLongWords || IsCjk(line)) && line.Length > 1 && TextWidth(line, font) > room)
                {
                    int n = Math.Max(1, Fit("", line, font, room));
                    lines.Add(line.Substring(0, n));
                    line = line.Substring(n);
                    room = width;
                }
            }
            lines.Add(line ?? "");
            return lines;
        }

        // How many characters of the word fit after the start in the room.
        static int Fit(string start, string word, XFont font, double room)
        {
            int n = 0;
            while (n < word.Length && TextWidth(start + word.Substring(0, n + 1), font) <= room) n++;
            return n;
        }

        static bool IsCjk(string text)
        {
            foreach (char c in text)
                if (c >= '\u2E80' && c <= '\u9FFF' || c >= '\uF900' && c <= '\uFAFF' || c >= '\uFF00' && c <= '\uFFEF') return true;
            return false;
        }

        static bool IsRightToLeft(string text)
        {
            foreach (char c in text)
                if (c >= '\u0590' && c <= '\u08FF' || c >= '\uFB1D' && c <= '\uFEFC') return true;
            return false;
        }

        Canvas NextColumn()
        {
            if (kind != CanvasKind.Body) return this;
            if (column + 1 < columns)
            {
                column++;
                cursor = columnTop;
                return this;
            }
            return NextPage();
        }

        // The body of the next page (added if needed), with this canvas's text state.
        Canvas NextPage()
        {
            if (kind != CanvasKind.Body) return this;
            Canvas next = Document.PageAfter(page).Body;
            next.CopyState(this);
            next.column = 0;
            next.columnTop = next.columnBottom = next.cursor;
            return next;
        }

        internal void CopyState(Canvas other)
        {
            fontName = other.fontName;
            fontStyle = other.fontStyle;
            fontSize = other.fontSize;
            fontColor = other.fontColor;
            charset = other.charset;
            align = other.align;
            lineSpacing = other.lineSpacing;
            firstLineIndent = other.firstLineIndent;
            transparency = other.transparency;
            breakLongWords = other.breakLongWords;
            columns = other.columns;
        }

        // Horizontal rule across the box (or column) at the cursor.
        internal void DrawRule(PDFPen pen)
        {
            double x, y, w, h;
            GetColumn(out x, out y, out w, out h);
            double ly = y + cursor + RuleGap + pen.Width / 2;
            DrawLine(pen, x, ly, x + w, ly);
            cursor += 2 * RuleGap + pen.Width;
        }

        internal void DrawLine(PDFPen pen, double x1, double y1, double x2, double y2)
        {
            XPen xpen = new XPen(Fade(pen.Color), pen.Width);
            drawing.Add(g => g.DrawLine(xpen, x1, y1, x2, y2));
        }

        internal void DrawRectangle(Brush fill, PDFPen pen, double x, double y, double w, double h)
        {
            XBrush brush = null;
            if (fill != null)
            {
                var solid = fill as SolidBrush;
                if (solid == null) throw new NotImplementedException("shapes: " + fill.GetType().Name);
                brush = new XSolidBrush(Fade(solid.Color));
            }
            XPen xpen = pen == null ? null : new XPen(Fade(pen.Color), pen.Width);
            drawing.Add(g =>
            {
                if (brush != null) g.DrawRectangle(brush, x, y, w, h);
                if (xpen != null) g.DrawRectangle(xpen, x, y, w, h);
            });
        }

        // Position in page pixels of a point given in the document's unit from the box's top-left corner.
        internal double PageX(double x) { double bx, by, bw, bh; GetBox(out bx, out by, out bw, out bh); return bx + Document.ToPx(x); }

        internal double PageY(double y) { double bx, by, bw, bh; GetBox(out bx, out by, out bw, out bh); return by + Document.ToPx(y); }

        internal void SetTransparency(double percent) { transparency = Math.Max(0, Math.Min(100, percent)); }

        // Text with its baseline start at anchor + (dx, dy), turned around the anchor.
        void DrawText(string text, XFont font, double ax, double ay, double dx, double dy, double angle)
        {
            if (text.Trim().Length == 0) return;
            if (Document.AutoCreateURL && kind == CanvasKind.Body && angle == 0) LinkUrls(text, font, ax + dx, ay + dy);
            XBrush brush = new XSolidBrush(Fade(fontColor));
            List<KeyValuePair<string, XFont>> runs = Runs(text, font);
            drawing.Add(g =>
            {
                XGraphicsState state = g.Save();
                if (angle != 0) g.RotateAtTransform(-angle, new XPoint(ax, ay));
                double x = ax + dx;
                foreach (var run in runs)
                {
                    g.DrawString(run.Key, run.Value, brush, x, ay + dy, XStringFormats.BaseLineLeft);
                    if (runs.Count > 1) x += TextWidth(run.Key, run.Value);
                }
                g.Restore(state);
            });
        }

        // The text split into runs of one font (a CJK font's Latin companion takes the characters below U+2000).
        static List<KeyValuePair<string, XFont>> Runs(string text, XFont font)
        {
            XFont latin;
            lock (Fonts) LatinCompanions.TryGetValue(font, out latin);
            var runs = new List<KeyValuePair<string, XFont>>();
            if (latin == null)
            {
                runs.Add(new KeyValuePair<string, XFont>(text, font));
                return runs;
            }
            int start = 0;
            for (int i = 1; i <= text.Length; i++)
            {
                if (i < text.Length && (text[i] < '\u2000') == (text[start] < '\u2000')) continue;
                runs.Add(new KeyValuePair<string, XFont>(text.Substring(start, i - start), text[start] < '\u2000' ? latin : font));
                start = i;
            }
            return runs;
        }

        XColor Fade(Color color)
        {
            return XColor.FromArgb((int)Math.Round(color.A * (100 - transparency) / 100), color.R, color.G, color.B);
        }

        XFont Font()
        {
            bool ansi = charset == Charset.ANSI;
            string key = fontName + "|" + (int)fontStyle + "|" + fontSize + "|" + ansi;
            lock (Fonts)
            {
                XFont font;
                if (!Fonts.TryGetValue(key, out font))
                {
                    Fonts[key] = font = new XFont(fontName, fontSize * 4 / 3, (XFontStyleEx)(int)fontStyle, ansi ? XPdfFontOptions.WinAnsiDefault : XPdfFontOptions.UnicodeDefault);
                    if (fontName == FontResolver.CjkFamily)
                        LatinCompanions[font] = new XFont("Arial", font.Size, font.Style, XPdfFontOptions.UnicodeDefault);
                }
                return font;
            }
        }

        static double TextWidth(string text, XFont font)
        {
            if (string.IsNullOrEmpty(text)) return 0;
            double width = 0;
            foreach (var run in Runs(text, font))
            {
                lock (Fonts)
                {
                    if (measure == null) measure = XGraphics.CreateMeasureContext(new XSize(2000, 2000), XGraphicsUnit.Point, XPageDirection.Downwards, null);
                    width += measure.MeasureString(run.Key, run.Value).Width;
                }
            }
            return width;
        }

        static double Ascent(XFont font) { return font.CellAscent * font.Size / font.Metrics.UnitsPerEm; }

        static double Descent(XFont font) { return font.CellDescent * font.Size / font.Metrics.UnitsPerEm; }
    }

    public partial class PDFShapes
    {
        readonly Canvas canvas;

        internal PDFShapes(Canvas canvas) { this.canvas = canvas; }

        // Horizontal rule across the box at the current text position.
        public void DrawLine(PDFPen pen) { canvas.DrawRule(pen); }

        public void DrawLine(PDFPen pen, double x1, double y1, double x2, double y2)
        {
            canvas.DrawLine(pen, canvas.PageX(x1), canvas.PageY(y1), canvas.PageX(x2), canvas.PageY(y2));
        }

        public void DrawRectangle(Brush fill, PDFPen pen, double x, double y, double width, double height)
        {
            canvas.DrawRectangle(fill, pen, canvas.PageX(x), canvas.PageY(y),
                canvas.Document.ToPx(width), canvas.Document.ToPx(height));
        }

        // Transparency in percent (0 = opaque) of what is drawn afterwards.
        public void SetTransparency(double percent) { canvas.SetTransparency(percent); }
    }

    public class PDFPen
    {
        internal readonly Color Color = Color.Black;
        internal readonly double Width = 1;
    }
}
