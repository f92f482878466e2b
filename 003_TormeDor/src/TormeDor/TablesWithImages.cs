/*
 * Reads client records from an XML file through an OLE DB connection into a DataSet, then lays
 * each record out as a five-row block in a five-column table drawn on a landscape PDF numbered
 * with a "Page " prefix. The picture named in each record is loaded as a Bitmap and kept in a list
 * until DrawTable has used it, and all of them are disposed afterwards. An open action shows page
 * 0 at 100% zoom.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using PDFTech;
using System.Data.OleDb;
using System.Data;
namespace TormeDor
{
    class TablesWithImages
    {
        public static void CreatePDF()
        {
            // Resources are found in the parent of the working directory by absolute path, while
            // the output file uses a relative "../" path.
            string path = new System.IO.DirectoryInfo(Environment.CurrentDirectory).Parent.FullName;
            // The MSDAOSP provider with the MSXML2.DSOControl data source reads an XML document,
            // so the command text below is a file path, not SQL.
            OleDbConnection con = new OleDbConnection("Provider=MSDAOSP;" +
                "Data Source=MSXML2.DSOControl;");

            OleDbDataAdapter ada = new OleDbDataAdapter();
            DataSet ds = new DataSet();
            con.Open();

            OleDbCommand sqlcmd = new OleDbCommand(path + "/Resources/CLIENTS.xml", con);
            ada.SelectCommand = sqlcmd;
            // Fill can create several tables from the XML; the loop reads Tables[1], so the client
            // rows must land in the second table.
            ada.Fill(ds);
            con.Close();

            PDFCreationOptions options = new PDFCreationOptions();
            options.PageOrientation = PDFPageOrientation.Landscape;
            options.ComplianceStandard = PDFStandards.PDF12;
            options.SetMargin(163, 48, 48, 182);

            PDFDocument doc = new PDFDocument("../Output PDFs/TablesWithImages.pdf", options);
            doc.AutoLaunch = true;

            PageNumberingRange range = doc.AddNumberingRange(0, 1);
            // The prefix goes before each page number of the range that starts at page 0 with
            // value 1.
            range.PageNumberPrefix = "Page ";

            // Targets page 0 at position 0; assigned as OpenDocumentAction, it sets where the file
            // opens and at what zoom.
            PDFGoToPageAction goto_action = doc.CreateGoToPageAction(0, 0);
            goto_action.Zoom = 100;

            doc.OpenDocumentAction = goto_action;

            Table tr = new Table(5);
            tr.DisplayHeader = true;
            tr.style.borderWidth = 0;
            // The first header cell is merged with the cells that follow it and holds the centred
            // 18-point bold title "Clients", with a header height of 80.
            tr.column(0).header.Merge(4);
            tr.column(0).header.style.textAlign = TextAlignment.Center;
            tr.column(0).header.style.verticalAlign = VerticalAlignment.Center;
            tr.column(0).header.style.fontSize = 18;
            tr.column(0).header.style.fontStyle = TableFontStyle.Bold;
            tr.column(0).header.SetValue("Clients");
            tr.headerHeight = 80;
            // The five column widths add up to 784 (136+130+225+80+213).
            tr.column(0).width = 136;
            tr.column(1).width = 130;
            tr.column(2).width = 225;
            tr.column(3).width = 80;
            tr.column(4).width = 213;
            tr.rowHeight = 30;

            System.Collections.Generic.List<Bitmap> pictures = new System.Collections.Generic.List<Bitmap>();
            for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
             {
                string path_image = (string)ds.Tables[1].Rows[i]["PICTURE"];
                string f_name = (string)ds.Tables[1].Rows[i]["FIRST_NAME"];
                string l_name = (string)ds.Tables[1].Rows[i]["LAST_NAME"];
                // Every column is cast to string, so a missing value (DBNull) throws
                // InvalidCastException. DateTime.Parse uses the current culture and throws
                // FormatException on a date it can't read.
                DateTime birth_date = DateTime.Parse((string)ds.Tables[1].Rows[i]["BIRTH_DATE"]);
                string occup = (string)ds.Tables[1].Rows[i]["OCCUPATION"];
                string objective = (string)ds.Tables[1].Rows[i]["OBJECTIVES"];
                string interests = (string)ds.Tables[1].Rows[i]["INTERESTS"];
                string address = (string)ds.Tables[1].Rows[i]["ADDRESS_1"];
                string city = (string)ds.Tables[1].Rows[i]["CITY"];
                string state = (string)ds.Tables[1].Rows[i]["STATE"];
                string zip = (string)ds.Tables[1].Rows[i]["ZIP"];
                string phone = (string)ds.Tables[1].Rows[i]["TELEPHONE"];

                // rowIndex is read before addRow, so it is the first row of this record's block,
                // which then uses rows rowIndex to rowIndex+4. For example, a block starting at 0
                // covers rows 0–4.
                int rowIndex = tr.rowCount;

                tr.addRow(5);

                // The picture cell in column 0 is merged down so the image spans the block's text
                // rows.
                tr.cell(rowIndex, 0).Merge(CellMergeOption.MergeDown, 3);
                // Bitmaps are not disposed here, because the cells only hold them until DrawTable
                // renders them further on.
                pictures.Add(new Bitmap(path + "/Resources/images/" + path_image));
                tr.cell(rowIndex, 0).SetValue(pictures[pictures.Count - 1]);
                // The fifth row of each block gets no cell values and is 50 high instead of the
                // default 30, leaving a gap between clients.
                tr.row(rowIndex + 4).height = 50;
                // The second argument, true, makes SetValue read the tags in the string as
                // formatting, such as colour, size, bold and underline.
                tr.cell(rowIndex, 1).SetValue("<font color='#0000F8' size='12'><b>" + f_name + " " + l_name + "</b></font>", true);
                tr.cell(rowIndex, 3).SetValue("<u>Occupation</u>", true);
                tr.cell(rowIndex, 4).SetValue("<b><i>" + occup + "</i></b>", true);
                tr.cell(rowIndex + 1, 1).SetValue("<u>Birth date</u>", true);
                tr.cell(rowIndex + 1, 2).SetValue("<b><i>" + birth_date.ToShortDateString() + "</i></b>", true);
                tr.cell(rowIndex + 1, 3).SetValue("<u>Objectives</u>", true);
                tr.cell(rowIndex + 1, 4).SetValue("<b><i>" + objective + "</i></b>", true);
                tr.cell(rowIndex + 2, 1).SetValue("<u>Interests</u>", true);
                // The Interests value is merged to the right so it can spread over the columns
                // left empty on that row.
                tr.cell(rowIndex + 2, 2).Merge(CellMergeOption.MergeRight, 2);
                tr.cell(rowIndex + 2, 2).SetValue("<font color='#0000F8'><b><i>" + interests + "</i></b></font>", true);
                tr.cell(rowIndex + 3, 1).SetValue("<u>Address</u>", true);
                tr.cell(rowIndex + 3, 2).SetValue("<b><i>" + address + " " + city + " " + state + "</i></b>", true);
                tr.cell(rowIndex + 3, 3).SetValue("<u>Zip</u><b><i> " + zip + "</i></b>", true);
                tr.cell(rowIndex + 3, 4).SetValue("<u>Phone</u><b><i> " + phone + "</i></b>", true);
            }

            // The table is drawn only after every block is built, and the bitmaps are disposed
            // only after this call has consumed them.
            doc.CurrentPage.Body.DrawTable(tr);
            pictures.ForEach(picture => picture.Dispose());

            if (!doc.Save())
                MessageBox.Show(doc.Error);
        }
    }
}
