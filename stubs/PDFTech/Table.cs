// Replacement of the vendor's PDFTechLib (not available): written from its callers; hands the PDF work on to PDFsharp.
// Tables (TormeDor's Tables.cs, Links.cs and TablesWithImages.cs): the table keeps its columns,
// rows, cells, values and styles as plain data; Canvas.DrawTable lays it out from the cursor, page after page.
// Member names are spelled as the callers spell them (lower case). Sizes are in the document's unit, font sizes in points.
using System;
using System.Collections.Generic;
using System.Drawing;
using PdfSharp.Drawing;

namespace PDFTech
{
    public enum borderType { all }
    public enum TextAlignment { Left, Center, Right, middle = Center }
    public enum VerticalAlignment { Top, Center, Bottom }
    /// <summary>Merge(option, n) joins the cell with the next n cells to the right or below.</summary>
    public enum CellMergeOption { MergeRight, MergeDown, HORIZONTAL_MERGE = MergeRight }
    public enum TableFontStyle { FONTSTYLE_NORMAL, Bold, FONTSTYLE_BOLD = Bold }

    /// <summary>Style of a table, row, column, cell or header cell. Null = not set here: the cell
    /// takes it from its row, column, then the table.</summary>
    public class TableStyle
    {
        public double? borderWidth { get; set; }
        public double? borderTopWidth { get; set; }
        public double? borderBottomWidth { get; set; }
        public double? borderRightWidth { get; set; }
        public Color? borderColor { get; set; }
        public borderType? borderType { get; set; }
        public double? fontSize { get; set; }
        public TableFontStyle? fontStyle { get; set; }
        public Color? fontColor { get; set; }
        public TextAlignment? textAlign { get; set; }
        public VerticalAlignment? verticalAlign { get; set; }
        public Color? backgroundColor { get; set; }
        public double? paddingLeft { get; set; }
    }

    public class Table
    {
        internal readonly List<TableColumn> Columns = new List<TableColumn>();
        internal readonly List<Row> Rows = new List<Row>();

        public Table(int cols) : this(0, cols) { }

        public Table(int rows, int cols)
        {
            for (int c = 0; c < cols; c++) Columns.Add(new TableColumn());
            addRow(rows);
        }

        public TableStyle style { get; } = new TableStyle();
        public TableColumn column(int index) { return Columns[index]; }
        public Row row(int index) { return Rows[index]; }
        public TableCell cell(int row, int col) { return Rows[row].Cells[col]; }
        public void addRow() { addRow(1); }
        public void addRow(int count) { for (int i = 0; i < count; i++) Rows.Add(new Row(Columns.Count)); }
        public int rowCount { get { return Rows.Count; } }
        /// <summary>Height of rows whose own height is 0; 0 = fit the content.</summary>
        public double rowHeight { get; set; }
        public bool DisplayHeader { get; set; }
        public double headerHeight { get; set; }
    }

    public class Row
    {
        internal readonly TableCell[] Cells;
        internal Row(int cols)
        {
            Cells = new TableCell[cols];
            for (int c = 0; c < cols; c++) Cells[c] = new TableCell();
        }

        public TableStyle style { get; } = new TableStyle();
        /// <summary>0 = the table's rowHeight.</summary>
        public double height { get; set; }
    }

    public class TableColumn
    {
        internal TableColumn() { }
        public TableStyle style { get; } = new TableStyle();
        /// <summary>0 = share the width left over by the other columns.</summary>
        public double width { get; set; }
        public TableHeaderCell header { get; } = new TableHeaderCell();
    }

    public class TableCell
    {
        internal string Text;
        internal bool IsMarkup;        // text holds the markup of §4.1 (<b>, <font>, <a href>...)
        internal Bitmap Image;
        internal PDFAction Action;
        internal int ColSpan = 1, RowSpan = 1;

        internal TableCell() { }
        public TableStyle style { get; } = new TableStyle();

        public void Merge(CellMergeOption option, int count)
        {
            if (option == CellMergeOption.MergeDown) RowSpan = count + 1; else ColSpan = count + 1;
        }

        public void SetValue(string text) { SetValue(text, false); }
        public void SetValue(string text, bool markup) { Text = text; IsMarkup = markup; Image = null; }
        public void SetValue(Bitmap image) { Image = image; Text = null; IsMarkup = false; }
        public void SetAction(PDFAction action) { Action = action; }
    }

    public class TableHeaderCell
    {
        // The header row is laid out like a row of plain cells.
        internal readonly TableCell Cell = new TableCell();

        internal TableHeaderCell() { }
        public TableStyle style { get { return Cell.style; } }
        public void Merge(int count) { Cell.Merge(CellMergeOption.MergeRight, count); }
        public void SetValue(string text) { Cell.SetValue(text); }
    }

    public partial class Canvas
    {
        const double TableCellPadding = 3;

        // Lays the table out from the cursor across the box, going on to the next page when a row does not fit
        // (rows joined by a MergeDown stay together; the header row repeats on each page); the cursor ends below it.
        // A cell's style comes from the cell, then its row, its column, the table; the header's from the header cell,
        // its column, the table. Columns without a width share the box width the others leave; rows without a
        // height take the table's rowHeight; a row grows to fit the cells that lie in it alone.
        public void DrawTable(Table table)
        {
            double bx, by, bw, bh;
            GetBox(out bx, out by, out bw, out bh);
            int rows = table.Rows.Count + 1, cols = table.Columns.Count; // row 0 is the header row
            var x = new double[cols + 1];
            double fixedWidth = 0;
            int shared = 0;
            foreach (TableColumn column in table.Columns)
                if (column.width > 0) fixedWidth += Document.ToPx(column.width); else shared++;
            x[0] = bx;
            for (int c = 0; c < cols; c++)
                x[c + 1] = x[c] + (table.Columns[c].width > 0 ? Document.ToPx(table.Columns[c].width) : Math.Max(bw - fixedWidth, 0) / shared);

            TableCell CellAt(int r, int c) { return r == 0 ? table.Columns[c].header.Cell : table.Rows[r - 1].Cells[c]; }
            TableStyle[] StylesAt(int r, int c)
            {
                TableColumn column = table.Columns[c];
                return r == 0 ? new[] { column.header.style, column.style, table.style }
                    : new[] { table.Rows[r - 1].Cells[c].style, table.Rows[r - 1].style, column.style, table.style };
            }
            int LastRow(int r, int c) { return Math.Min(rows, r + CellAt(r, c).RowSpan) - 1; }
            int LastColumn(int r, int c) { return Math.Min(cols, c + CellAt(r, c).ColSpan) - 1; }

            var covered = new bool[rows, cols];
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < cols; c++)
                    if (!covered[r, c])
                        for (int i = r; i <= LastRow(r, c); i++)
                            for (int j = c; j <= LastColumn(r, c); j++) covered[i, j] = i != r || j != c;

            var height = new double[rows];
            for (int r = 0; r < rows; r++)
            {
                double own = r == 0 ? table.headerHeight : table.Rows[r - 1].height;
                height[r] = Document.ToPx(own > 0 ? own : table.rowHeight);
                for (int c = 0; c < cols; c++)
                    if (!covered[r, c] && LastRow(r, c) == r)
                        height[r] = Math.Max(height[r], DrawCell(CellAt(r, c), StylesAt(r, c), x[c], 0, x[LastColumn(r, c) + 1] - x[c], 0, false));
            }

            // Draws rows first..last with their top at y: the backgrounds first, so that no fill covers a border.
            void DrawRows(Canvas target, int first, int last, double y)
            {
                for (int pass = 0; pass < 2; pass++)
                {
                    double top = y;
                    for (int r = first; r <= last; r++)
                    {
                        for (int c = 0; c < cols; c++)
                        {
                            if (covered[r, c]) continue;
                            double w = x[LastColumn(r, c) + 1] - x[c], h = 0;
                            for (int i = r; i <= LastRow(r, c); i++) h += height[i];
                            TableStyle[] styles = StylesAt(r, c);
                            Color? background = Get(styles, s => s.backgroundColor);
                            if (pass == 0 && background.HasValue)
                            {
                                XBrush brush = new XSolidBrush(XColor.FromArgb(background.Value.ToArgb()));
                                double cx = x[c], cy = top;
                                target.drawing.Add(g => g.DrawRectangle(brush, cx, cy, w, h));
                            }
                            if (pass == 1) target.DrawCell(CellAt(r, c), styles, x[c], top, w, h, true);
                        }
                        top += height[r];
                    }
                }
            }

            Canvas canvas = this;
            double y0 = by + cursor;
            bool header = table.DisplayHeader && cols > 0;
            for (int r = 1; r < rows; )
            {
                int last = r;
                for (int i = r; i <= last; i++)
                    for (int c = 0; c < cols; c++)
                        if (!covered[i, c]) last = Math.Max(last, LastRow(i, c));
                double need = 0;
                for (int i = r; i <= last; i++) need += height[i];
                if (header && y0 == by + canvas.cursor) need += height[0];
                if (y0 + need > by + bh + 0.01 && y0 > by + 0.01)
                {
                    canvas = canvas.NextPage();
                    y0 = by + canvas.cursor;
                }
                if (header && y0 == by + canvas.cursor)
                {
                    DrawRows(canvas, 0, 0, y0);
                    y0 += height[0];
                }
                DrawRows(canvas, r, last, y0);
                for (; r <= last; r++) y0 += height[r];
            }
            canvas.cursor = y0 - by;
            canvas.columnBottom = Math.Max(canvas.columnBottom, canvas.cursor);
        }

        // Draws a cell's content, borders and link in the box at page pixels (x, y, w, h); with draw false only
        // measures it and returns the height its content needs in width w.
        double DrawCell(TableCell cell, TableStyle[] styles, double x, double y, double w, double h, bool draw)
        {
            double? paddingLeft = Get(styles, s => s.paddingLeft);
            double left = paddingLeft.HasValue ? Document.ToPx(paddingLeft.Value) : TableCellPadding;
            double ix = x + left, iy = y + TableCellPadding, iw = Math.Max(w - left - TableCellPadding, 1), ih = h - 2 * TableCellPadding;
            TableFontStyle? tableStyle = Get(styles, s => s.fontStyle);
            PDFFontStyles style = tableStyle.HasValue ? (tableStyle == TableFontStyle.Bold ? PDFFontStyles.Bold : PDFFontStyles.Regular) : fontStyle;
            double size = Get(styles, s => s.fontSize) ?? fontSize;
            Color color = Get(styles, s => s.fontColor) ?? fontColor;
            TextAlignment align = Get(styles, s => s.textAlign) ?? TextAlignment.Left;
            VerticalAlignment valign = Get(styles, s => s.verticalAlign) ?? VerticalAlignment.Top;

            // Lays the content out with its top at top, drawing it when paint; returns its height.
            double Content(double top, bool paint)
            {
                if (cell.Image != null)
                {
                    double scale = Math.Min(1, Math.Min(iw / cell.Image.Width, paint ? ih / cell.Image.Height : 1));
                    double imageWidth = cell.Image.Width * scale, imageHeight = cell.Image.Height * scale;
                    if (paint)
                    {
                        XImage image = ImageData.From(cell.Image, ImageCompressionType.FLATE).Image;
                        double ax = ix + (align == TextAlignment.Center ? (iw - imageWidth) / 2 : align == TextAlignment.Right ? iw - imageWidth : 0);
                        drawing.Add(g => g.DrawImage(image, ax, top, imageWidth, imageHeight));
                    }
                    return imageHeight;
                }
                if (cell.IsMarkup)
                {
                    // Tagged text takes the canvas's font state: the cell's font for the time of the call.
                    PDFFontStyles oldStyle = fontStyle;
                    double oldSize = fontSize;
                    Color oldColor = fontColor;
                    TextAlign oldAlign = this.align;
                    fontStyle = style;
                    fontSize = size;
                    fontColor = color;
                    this.align = align == TextAlignment.Center ? TextAlign.Center : align == TextAlignment.Right ? TextAlign.LINE_ALIGN_RIGHT : TextAlign.Left;
                    double used = DrawTagged(cell.Text ?? "", ix, top, iw, paint);
                    fontStyle = oldStyle;
                    fontSize = oldSize;
                    fontColor = oldColor;
                    this.align = oldAlign;
                    return used;
                }
                XFont font = GetFont(fontName, (int)style, size);
                double lineHeight = font.GetHeight();
                List<string> lines = CellLines(cell.Text ?? "", font, iw);
                XBrush brush = new XSolidBrush(XColor.FromArgb(color.ToArgb()));
                for (int i = 0; i < lines.Count && paint; i++)
                {
                    string line = lines[i];
                    double free = iw - TextWidth(line, font);
                    double lx = ix + (align == TextAlignment.Center ? free / 2 : align == TextAlignment.Right ? free : 0), ly = top + i * lineHeight;
                    drawing.Add(g => g.DrawString(line, font, brush, lx, ly, XStringFormats.TopLeft));
                }
                return lines.Count * lineHeight;
            }

            double height = Content(iy, false);
            if (!draw) return height + 2 * TableCellPadding;
            Content(iy + (valign == VerticalAlignment.Center ? (ih - height) / 2 : valign == VerticalAlignment.Bottom ? ih - height : 0), true);

            XColor borderColor = XColor.FromArgb((Get(styles, s => s.borderColor) ?? Color.Black).ToArgb());
            void Border(Func<TableStyle, double?> side, double x1, double y1, double x2, double y2)
            {
                foreach (TableStyle s in styles)
                {
                    double? width = side(s) ?? s.borderWidth;
                    if (!width.HasValue) continue;
                    if (width > 0)
                    {
                        var pen = new XPen(borderColor, Document.ToPx(width.Value));
                        drawing.Add(g => g.DrawLine(pen, x1, y1, x2, y2));
                    }
                    return;
                }
                var thin = new XPen(borderColor, 1); // no level sets it: a thin line
                drawing.Add(g => g.DrawLine(thin, x1, y1, x2, y2));
            }
            Border(s => s.borderTopWidth, x, y, x + w, y);
            Border(s => s.borderBottomWidth, x, y + h, x + w, y + h);
            Border(s => null, x, y, x, y + h);
            Border(s => s.borderRightWidth, x + w, y, x + w, y + h);
            if (cell.Action != null) AddLink(cell.Action, x, y, w, h);
            return height + 2 * TableCellPadding;
        }

        // The first of the styles that sets the value.
        static T? Get<T>(TableStyle[] styles, Func<TableStyle, T?> value) where T : struct
        {
            foreach (TableStyle s in styles)
                if (value(s).HasValue) return value(s);
            return null;
        }

        // A cell's text in lines that fit the width, as body text wraps.
        List<string> CellLines(string text, XFont font, double width)
        {
            var lines = new List<string>();
            foreach (string paragraph in text.Replace("\r\n", "\n").Split('\n'))
                lines.AddRange(Wrap(paragraph, font, width, 0));
            return lines;
        }
    }
}
