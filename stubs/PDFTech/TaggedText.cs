// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// Tagged text: the one markup engine of AddTaggedText, table cells and HTML import, which lays out styled words.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;

namespace PDFTech
{
    // Text in one style; a word is a list of runs with no space between them.
    internal class TaggedRun
    {
        internal string Text;
        internal XFont Font;
        internal Color Color;
        internal bool Underline;
        internal PDFAction Link;
        internal double Width;
    }

    // A paragraph of words, or a table (Rows of cells, each a list of blocks).
    internal class TaggedBlock
    {
        internal readonly List<List<TaggedRun>> Words = new List<List<TaggedRun>>();
        internal XFont Font;                  // sets the height of an empty line
        internal TextAlign Align;
        internal double Indent, SpaceAfter;
        internal string Bullet;
        internal List<List<List<TaggedBlock>>> Rows;
        internal List<bool> HeaderRows;
        internal bool Border, FullWidth;
    }

    // Parses the markup into blocks: b/strong, i/em, u, br, font (face, color, size in points), a (href, type
    // launch/goto/gotor, pageindex, topoffset), and for HTML p, div, center, h1-h6, ul/ol/li, hr and table/tr/td/th.
    internal class Markup
    {
        static readonly Regex Token = new Regex(@"<!--.*?-->|<![^>]*>|<\?.*?>|<(/?)([a-zA-Z][a-zA-Z0-9]*)((?:[^>""']|""[^""]*""|'[^']*')*)>|[^<]+|<",
            RegexOptions.Singleline | RegexOptions.Compiled);
        static readonly Regex Attribute = new Regex(@"([a-zA-Z-]+)\s*=\s*(""[^""]*""|'[^']*'|[^\s>]+)", RegexOptions.Compiled);
        static readonly double[] HeadingScale = { 2, 1.5, 1.17, 1, 0.83, 0.67 };

        class Style
        {
            internal string Tag, Font;
            internal int Bits; // 1 bold, 2 italic, 4 underline
            internal double Size;
            internal Color Color;
            internal PDFAction Link;
            internal TextAlign Align;
            internal Style Copy(string tag) { var s = (Style)MemberwiseClone(); s.Tag = tag; return s; }
        }

        readonly PDFDocument document;
        readonly List<Style> styles = new List<Style>();
        readonly Stack<List<TaggedBlock>> targets = new Stack<List<TaggedBlock>>();
        readonly Stack<TaggedBlock> tables = new Stack<TaggedBlock>();
        List<TaggedBlock> target = new List<TaggedBlock>();
        TaggedBlock paragraph;
        bool space;
        int skip, indent;
        readonly Stack<int> listNumbers = new Stack<int>();

        internal Markup(PDFDocument document, string font, PDFFontStyles style, double size, Color color, TextAlign align)
        {
            this.document = document;
            styles.Add(new Style { Tag = "", Font = font, Bits = (int)style & 7, Size = size, Color = color, Align = align });
        }

        Style Top { get { return styles[styles.Count - 1]; } }

        // Parses the markup; progress (0-100) is told as the tokens are read.
        internal List<TaggedBlock> Parse(string markup)
        {
            List<TaggedBlock> result = target;
            foreach (Match m in Token.Matches(markup ?? ""))
            {
                string text = m.Value;
                if (m.Groups[2].Success) Tag(m.Groups[2].Value.ToLowerInvariant(), m.Groups[1].Length > 0, m.Groups[3].Value);
                else if (!text.StartsWith("<") || text == "<") { if (skip == 0) Text(WebUtility.HtmlDecode(text)); }
            }
            EndParagraph();
            return result;
        }

        void Tag(string name, bool closing, string attributes)
        {
            if (name == "head" || name == "script" || name == "style" || name == "title")
            {
                skip += closing ? -1 : 1;
                return;
            }
            if (closing)
            {
                Close(name);
                return;
            }
            var attrs = new Dictionary<string, string>();
            foreach (Match a in Attribute.Matches(attributes))
                attrs[a.Groups[1].Value.ToLowerInvariant()] = WebUtility.HtmlDecode(a.Groups[2].Value.Trim('"', '\''));
            Style s = Top.Copy(name);
            string value;
            if (attrs.TryGetValue("align", out value)) s.Align = ToAlign(value, s.Align);
            switch (name)
            {
                case "b": case "strong": s.Bits |= 1; break;
                case "i": case "em": s.Bits |= 2; break;
                case "u": s.Bits |= 4; break;
                case "font":
                    if (attrs.TryGetValue("face", out value)) s.Font = value.Split(',')[0].Trim();
                    if (attrs.TryGetValue("color", out value)) s.Color = ColorTranslator.FromHtml(value);
                    if (attrs.TryGetValue("size", out value)) s.Size = double.Parse(value, CultureInfo.InvariantCulture);
                    break;
                case "a": s.Link = Link(attrs); break;
                case "br":
                    if (paragraph == null) NewParagraph();
                    EndParagraph();
                    return;
                case "hr":
                    EndParagraph();
                    return;
                case "center": s.Align = TextAlign.Center; break;
                case "h1": case "h2": case "h3": case "h4": case "h5": case "h6":
                    s.Bits |= 1;
                    s.Size = styles[0].Size * HeadingScale[name[1] - '1'];
                    break;
                case "ul": case "ol":
                    EndParagraph();
                    indent++;
                    listNumbers.Push(name == "ol" ? 1 : 0);
                    break;
                case "table":
                    EndParagraph();
                    var table = new TaggedBlock { Rows = new List<List<List<TaggedBlock>>>(), HeaderRows = new List<bool>() };
                    table.Border = attrs.TryGetValue("border", out value) && value != "0";
                    table.FullWidth = attrs.TryGetValue("width", out value) && value == "100%";
                    target.Add(table);
                    tables.Push(table);
                    break;
                case "tr":
                    if (tables.Count > 0) { tables.Peek().Rows.Add(new List<List<TaggedBlock>>()); tables.Peek().HeaderRows.Add(true); }
                    break;
                case "td": case "th":
                    if (tables.Count == 0 || tables.Peek().Rows.Count == 0) break;
                    EndParagraph();
                    var cell = new List<TaggedBlock>();
                    tables.Peek().Rows[tables.Peek().Rows.Count - 1].Add(cell);
                    if (name == "td") tables.Peek().HeaderRows[tables.Peek().Rows.Count - 1] = false;
                    if (name == "th") s.Bits |= 1;
                    if (name == "th" && !attrs.ContainsKey("align")) s.Align = TextAlign.Center;
                    targets.Push(target);
                    target = cell;
                    break;
            }
            if (name == "p" || name == "div" || name == "center" || name == "li" || name[0] == 'h' && name.Length == 2 && char.IsDigit(name[1]))
            {
                EndParagraph();
                styles.Add(s);
                NewParagraph();
                if (name == "li" && listNumbers.Count > 0)
                {
                    int n = listNumbers.Pop();
                    paragraph.Bullet = n > 0 ? n + "." : "\u2022";
                    listNumbers.Push(n > 0 ? n + 1 : 0);
                }
                return;
            }
            if (name != "img" && name != "meta" && name != "link" && name != "input") styles.Add(s);
        }

        void Close(string name)
        {
            int i = styles.Count - 1;
            while (i > 0 && styles[i].Tag != name) i--;
            if (i == 0) return;
            bool block = name == "p" || name == "div" || name == "center" || name == "li" || name == "td" || name == "th"
                || name == "table" || name == "ul" || name == "ol" || name[0] == 'h' && name.Length == 2 && char.IsDigit(name[1]);
            if (block && paragraph != null)
            {
                if (name == "p" || name[0] == 'h') paragraph.SpaceAfter = paragraph.Font.GetHeight() / 2;
                EndParagraph();
            }
            styles.RemoveRange(i, styles.Count - i);
            if ((name == "td" || name == "th") && targets.Count > 0) target = targets.Pop();
            if (name == "table" && tables.Count > 0) tables.Pop();
            if ((name == "ul" || name == "ol") && listNumbers.Count > 0)
            {
                indent--;
                listNumbers.Pop();
            }
        }

        void Text(string text)
        {
            int i = 0;
            while (i < text.Length)
            {
                if (char.IsWhiteSpace(text[i]) && text[i] != '\u00A0')
                {
                    space = true;
                    i++;
                    continue;
                }
                int start = i;
                while (i < text.Length && (!char.IsWhiteSpace(text[i]) || text[i] == '\u00A0')) i++;
                if (paragraph == null) NewParagraph();
                Style s = Top;
                var run = new TaggedRun
                {
                    Text = text.Substring(start, i - start), Font = Canvas.GetFont(s.Font, s.Bits & 3, s.Size),
                    Color = s.Color, Underline = (s.Bits & 4) != 0, Link = s.Link
                };
                run.Width = Canvas.MeasureText(run.Text, run.Font);
                if (space || paragraph.Words.Count == 0) paragraph.Words.Add(new List<TaggedRun>());
                paragraph.Words[paragraph.Words.Count - 1].Add(run);
                space = false;
            }
        }

        void NewParagraph()
        {
            Style s = Top;
            paragraph = new TaggedBlock { Font = Canvas.GetFont(s.Font, s.Bits & 3, s.Size), Align = s.Align, Indent = indent * 24 };
            space = false;
        }

        void EndParagraph()
        {
            if (paragraph != null) target.Add(paragraph);
            paragraph = null;
        }

        PDFAction Link(Dictionary<string, string> attrs)
        {
            string href, type, value;
            attrs.TryGetValue("href", out href);
            attrs.TryGetValue("type", out type);
            switch ((type ?? "").ToLowerInvariant())
            {
                case "launch": return document.CreatePdfLaunchAction(href, true);
                case "goto":
                    int page = attrs.TryGetValue("pageindex", out value) ? int.Parse(value) : 0;
                    int top = attrs.TryGetValue("topoffset", out value) ? int.Parse(value) : 0;
                    return document.CreateGoToPageAction(page, top);
                case "gotor": return document.CreatePdfRemoteGoToAction(href, true, 0);
            }
            return string.IsNullOrEmpty(href) || href.StartsWith("#") ? null : document.CreatePDFURLAction(href);
        }

        static TextAlign ToAlign(string value, TextAlign current)
        {
            switch (value.ToLowerInvariant())
            {
                case "left": return TextAlign.Left;
                case "center": case "middle": return TextAlign.Center;
                case "right": return TextAlign.LINE_ALIGN_RIGHT;
                case "justify": return TextAlign.Justified;
            }
            return current;
        }
    }

    public partial class Canvas
    {
        const double CellPadding = 4;
        static readonly Dictionary<string, XFont> TaggedFonts = new Dictionary<string, XFont>();

        // A line of words laid out in a width.
        class TaggedLine
        {
            internal readonly List<List<TaggedRun>> Words = new List<List<TaggedRun>>();
            internal double Width, Ascent, Height;
        }

        // Adds the markup at the cursor in the current font, alignment and columns, flowing on to the next
        // column and page like AddText; its links become link annotations.
        public void AddTaggedText(string text)
        {
            Canvas canvas = this;
            foreach (TaggedBlock block in NewMarkup().Parse(text)) canvas = canvas.FlowBlock(block);
        }

        // Lays the markup out at a page-pixel position in the width with the current font state; draws it
        // (and its links) only when draw is true. Returns the height used in pixels.
        internal double DrawTagged(string markup, double x, double y, double width, bool draw)
        {
            return DrawBlocks(NewMarkup().Parse(markup), x, y, width, draw);
        }

        internal Markup NewMarkup()
        {
            return new Markup(Document, fontName, fontStyle, fontSize, fontColor, align);
        }

        internal static XFont GetFont(string name, int style, double size)
        {
            string key = name + "|" + style + "|" + size;
            lock (TaggedFonts)
            {
                XFont font;
                if (!TaggedFonts.TryGetValue(key, out font))
                    TaggedFonts[key] = font = new XFont(name, size * 4 / 3, (XFontStyleEx)style, XPdfFontOptions.UnicodeDefault);
                return font;
            }
        }

        internal static double MeasureText(string text, XFont font) { return TextWidth(text, font); }

        // Lays a block out at the cursor, flowing on to the next column and page; returns the canvas it ends on.
        internal Canvas FlowBlock(TaggedBlock block)
        {
            if (block.Rows != null) return FlowTable(block);
            double x, y, w, h;
            GetColumn(out x, out y, out w, out h);
            Canvas canvas = this;
            List<TaggedLine> lines = Layout(block, w - block.Indent, block.Rows == null && block.Indent == 0 ? firstLineIndent : 0);
            for (int i = 0; i < lines.Count; i++)
            {
                double height = lines[i].Height + lineSpacing;
                canvas.GetColumn(out x, out y, out w, out h);
                if (canvas.cursor + height > h + 0.01 && canvas.cursor > 0)
                {
                    canvas = canvas.NextColumn();
                    canvas.GetColumn(out x, out y, out w, out h);
                }
                double indent = block.Indent + (i == 0 && block.Indent == 0 ? firstLineIndent : 0);
                if (i == 0 && block.Bullet != null)
                    canvas.DrawRun(new TaggedRun { Text = block.Bullet, Font = block.Font, Color = fontColor }, x + indent - 18, y + canvas.cursor + lines[i].Ascent);
                canvas.DrawTaggedLine(lines[i], block.Align, x + indent, y + canvas.cursor + lines[i].Ascent, w - indent, i == lines.Count - 1);
                canvas.cursor += height;
                canvas.columnBottom = Math.Max(canvas.columnBottom, canvas.cursor);
            }
            canvas.cursor += block.SpaceAfter;
            return canvas;
        }

        // An HTML table: column widths from the cells' text, rows moving on to the next page whole,
        // header rows (all th) repeated there.
        Canvas FlowTable(TaggedBlock table)
        {
            double x, y, w, h;
            GetColumn(out x, out y, out w, out h);
            double[] widths = ColumnWidths(table, w);
            Canvas canvas = this;
            var header = new List<int>();
            for (int r = 0; r < table.Rows.Count; r++)
            {
                if (table.HeaderRows[r] && header.Count == r) header.Add(r);
                double height = RowHeight(table.Rows[r], widths);
                canvas.GetColumn(out x, out y, out w, out h);
                if (canvas.cursor + height > h + 0.01 && canvas.cursor > 0)
                {
                    canvas = canvas.NextColumn();
                    canvas.GetColumn(out x, out y, out w, out h);
                    if (!header.Contains(r))
                        foreach (int hr in header) canvas.DrawRow(table, table.Rows[hr], widths, x, y, RowHeight(table.Rows[hr], widths), true);
                }
                canvas.DrawRow(table, table.Rows[r], widths, x, y, height, table.HeaderRows[r]);
            }
            return canvas;
        }

        void DrawRow(TaggedBlock table, List<List<TaggedBlock>> row, double[] widths, double x, double y, double height, bool header)
        {
            double cx = x;
            for (int c = 0; c < row.Count && c < widths.Length; c++)
            {
                if (header) DrawRectangle(new SolidBrush(Color.LightGray), null, cx, y + cursor, widths[c], height);
                if (table.Border) DrawRectangle(null, new PDFPen(), cx, y + cursor, widths[c], height);
                DrawBlocks(row[c], cx + CellPadding, y + cursor + CellPadding, widths[c] - 2 * CellPadding, true);
                cx += widths[c];
            }
            cursor += height;
            columnBottom = Math.Max(columnBottom, cursor);
        }

        double RowHeight(List<List<TaggedBlock>> row, double[] widths)
        {
            double height = 0;
            for (int c = 0; c < row.Count && c < widths.Length; c++)
                height = Math.Max(height, DrawBlocks(row[c], 0, 0, widths[c] - 2 * CellPadding, false));
            return height + 2 * CellPadding;
        }

        // Each column as wide as its widest cell line, shrunk towards its longest word when the table is too wide.
        static double[] ColumnWidths(TaggedBlock table, double width)
        {
            int n = 0;
            foreach (var row in table.Rows) n = Math.Max(n, row.Count);
            double[] natural = new double[n], least = new double[n];
            foreach (var row in table.Rows)
                for (int c = 0; c < row.Count; c++)
                    foreach (TaggedBlock b in row[c])
                    {
                        double line = 0;
                        foreach (var word in b.Words)
                        {
                            double ww = WordWidth(word);
                            line += ww + (line > 0 ? SpaceWidth(word) : 0);
                            least[c] = Math.Max(least[c], ww + 2 * CellPadding);
                        }
                        natural[c] = Math.Max(natural[c], line + 2 * CellPadding);
                    }
            double sumNatural = 0, sumLeast = 0;
            for (int c = 0; c < n; c++) { sumNatural += natural[c]; sumLeast += least[c]; }
            var widths = new double[n];
            for (int c = 0; c < n; c++)
            {
                if (sumNatural <= width) widths[c] = table.FullWidth ? natural[c] * width / sumNatural : natural[c];
                else widths[c] = least[c] + (width - sumLeast) * (natural[c] - least[c]) / Math.Max(sumNatural - sumLeast, 1);
            }
            return widths;
        }

        // Lays blocks out in a box of the width at (x, y) in page pixels; returns the height.
        double DrawBlocks(List<TaggedBlock> blocks, double x, double y, double width, bool draw)
        {
            double top = y;
            foreach (TaggedBlock block in blocks)
            {
                if (block.Rows != null) continue;
                List<TaggedLine> lines = Layout(block, width - block.Indent, 0);
                for (int i = 0; i < lines.Count; i++)
                {
                    if (draw) DrawTaggedLine(lines[i], block.Align, x + block.Indent, y + lines[i].Ascent, width - block.Indent, i == lines.Count - 1);
                    y += lines[i].Height + lineSpacing;
                }
                y += block.SpaceAfter;
            }
            return y - top;
        }

        // Breaks the block's words into lines of the width (the first line indented).
        static List<TaggedLine> Layout(TaggedBlock block, double width, double firstIndent)
        {
            var lines = new List<TaggedLine>();
            var line = new TaggedLine();
            double room = width - firstIndent;
            foreach (List<TaggedRun> word in block.Words)
            {
                double ww = WordWidth(word);
                if (line.Words.Count > 0 && line.Width + SpaceWidth(line.Words[line.Words.Count - 1]) + ww > room)
                {
                    lines.Add(line);
                    line = new TaggedLine();
                    room = width;
                }
                if (line.Words.Count > 0) line.Width += SpaceWidth(line.Words[line.Words.Count - 1]);
                line.Words.Add(word);
                line.Width += ww;
                foreach (TaggedRun run in word)
                {
                    line.Ascent = Math.Max(line.Ascent, Ascent(run.Font));
                    line.Height = Math.Max(line.Height, run.Font.GetHeight());
                }
            }
            if (line.Words.Count == 0)
            {
                line.Ascent = Ascent(block.Font);
                line.Height = block.Font.GetHeight();
            }
            lines.Add(line);
            return lines;
        }

        static double WordWidth(List<TaggedRun> word)
        {
            double width = 0;
            foreach (TaggedRun run in word) width += run.Width;
            return width;
        }

        static double SpaceWidth(List<TaggedRun> word) { return TextWidth(" ", word[word.Count - 1].Font); }

        // Draws a line with its baseline at y: aligned, justified but for the last line; underlines and links
        // run on over the spaces between words that have them too.
        void DrawTaggedLine(TaggedLine line, TextAlign alignment, double x, double baseline, double width, bool last)
        {
            double free = width - line.Width, gap = 0;
            if (alignment == TextAlign.Justified || alignment == TextAlign.AutoJustified)
            {
                if (!last && line.Words.Count > 1) gap = free / (line.Words.Count - 1);
            }
            else if (alignment == TextAlign.Center) x += free / 2;
            else if (alignment == TextAlign.LINE_ALIGN_RIGHT) x += free;
            PDFAction link = null;
            double linkStart = 0, underStart = 0, lineTop = baseline - line.Ascent;
            TaggedRun under = null;
            for (int i = 0; i < line.Words.Count; i++)
            {
                List<TaggedRun> word = line.Words[i];
                foreach (TaggedRun run in word)
                {
                    if (run.Link != link)
                    {
                        if (link != null) AddLink(link, linkStart, lineTop, x - linkStart, line.Height);
                        link = run.Link;
                        linkStart = x;
                    }
                    if (under != null && (!run.Underline || run.Color != under.Color)) { Underline(under, underStart, x, baseline); under = null; }
                    if (run.Underline && under == null) { under = run; underStart = x; }
                    DrawRun(run, x, baseline);
                    x += run.Width;
                }
                double end = x;
                if (i + 1 < line.Words.Count) x += SpaceWidth(word) + gap;
                TaggedRun next = i + 1 < line.Words.Count ? line.Words[i + 1][0] : null;
                if (under != null && (next == null || !next.Underline || next.Color != under.Color)) { Underline(under, underStart, end, baseline); under = null; }
                if (link != null && (next == null || next.Link != link)) { AddLink(link, linkStart, lineTop, end - linkStart, line.Height); link = null; }
            }
        }

        void DrawRun(TaggedRun run, double x, double baseline)
        {
            XBrush brush = new XSolidBrush(Fade(run.Color));
            drawing.Add(g => g.DrawString(run.Text, run.Font, brush, x, baseline, XStringFormats.BaseLineLeft));
        }

        void Underline(TaggedRun run, double x1, double x2, double baseline)
        {
            XPen pen = new XPen(Fade(run.Color), Math.Max(run.Font.Size / 16, 0.5));
            double y = baseline + run.Font.Size / 10;
            drawing.Add(g => g.DrawLine(pen, x1, y, x2, y));
        }
    }
}
