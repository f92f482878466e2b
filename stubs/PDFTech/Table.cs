// Part of the replacement of the vendor's PDFTechLib (not available), written from its callers
// (003_TormeDor/src/Tables.cs, ElvoZa/Links.cs, TormeDor/TablesWithImages.cs). The table only keeps
// its columns, rows, cells, values and styles as plain data; Canvas.DrawTable renders them (later issue).
// Member names are spelled as the callers spell them (lower case). Sizes are in the document's unit.
using System.Collections.Generic;
using System.Drawing;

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
        internal string Text;
        internal int ColSpan = 1;

        internal TableHeaderCell() { }
        public TableStyle style { get; } = new TableStyle();
        public void Merge(int count) { ColSpan = count + 1; }
        public void SetValue(string text) { Text = text; }
    }
}
