using System;
using System.Windows.Forms;

using PDFTech;

namespace TormeDor
{
    class Links
    {
        public static void CreatePDF()
        {
            PDFDocument doc = new PDFDocument("../Output PDFs/Links.pdf");
            doc.AutoLaunch = true;
            PDFPage page = doc.CurrentPage;

            // add some text
            page.Body.SetTextAlignment(TextAlign.Left);
            page.Body.SetActiveFont("Arial", PDFFontStyles.Bold, 16);
            page.Body.AddText("Links Sample\r\n");

            // create a table with 5 rows and 2 columns
            Table tbl = new Table(5, 2);
            // Column 0 attaches PDFAction objects with SetAction; column 1 reaches the same
            // targets through anchor markup, which SetValue reads as markup because its second
            // argument is true.
            tbl.column(1).style.paddingLeft = 26;
            tbl.column(0).style.paddingLeft = 26;
            tbl.style.borderColor = System.Drawing.Color.Black; // set border color to black
            tbl.style.borderType = borderType.all; // all borders
            // Every row is 100 points high except row 0, which is set to 50 below.
            tbl.rowHeight = 100; // default row height of 100 points
            tbl.style.textAlign = TextAlignment.middle;

            // cells (0,0) (0,1)
            tbl.cell(0, 0).SetValue("Rectangular area links");
            tbl.cell(0, 0).style.backgroundColor = System.Drawing.Color.Gray;
            tbl.cell(0, 1).SetValue("Text links");
            tbl.cell(0, 1).style.backgroundColor = System.Drawing.Color.Gray;
            tbl.row(0).height = 50;

            // cell (1,0) set the action to URL
            tbl.cell(1, 0).SetValue("Text web link");
            PDFAction action = doc.CreatePDFURLAction("http://www.pdf-library.example");
            tbl.cell(1, 0).SetAction(action);

            // cell (2,0) set the action to launch a file
            tbl.cell(2, 0).SetValue("File link");
            // The path is built on the machine that creates the PDF, so the launch target is that
            // machine's system folder.
            action = doc.CreatePdfLaunchAction(Environment.GetFolderPath(Environment.SpecialFolder.System) +
                @"/notepad.exe", true);
            tbl.cell(2, 0).SetAction(action);

            // cell (3,0) set the action to goto page 1 (second page)
            tbl.cell(3, 0).SetValue("Text in document link (click to go to next page)");
            // Page index 1 is the second page, which only exists after the NewPage call below; the
            // goto markup in cell (3,1) uses the same index.
            action = doc.CreateGoToPageAction(1, 0);
            tbl.cell(3, 0).SetAction(action);

            // cell (4,0) set the action to open an external pdf document
            tbl.cell(4, 0).SetValue("Text external pdf document link");
            action = doc.CreatePdfRemoteGoToAction("../Resources/taggedText.pdf", true, 0);
            tbl.cell(4, 0).SetAction(action);


            // cell (1,1)
            tbl.cell(1, 1).SetValue(@"<a href='http://www.pdf-library.example'><u>Text web link</u></a>", true);

            // cell (2,1)
            string application = Environment.GetFolderPath(Environment.SpecialFolder.System) + @"/notepad.exe";
            tbl.cell(2, 1).SetValue(@"<a href='" + application + "' type='launch'><u>File link</u></a>", true);

            // cell (3,1)
            tbl.cell(3, 1).SetValue(@"<a type='goto' pageindex='1' topoffset='0'><u>Text in document link (click to go to next page)</u></a>", true);

            // cell (4,1)
            tbl.cell(4, 1).SetValue(@"<a href='../Resources/taggedText.pdf' type='gotor'><u>Text external pdf document link</u></a>", true);

            // add the two column table to the page
            doc.CurrentPage.Body.DrawTable(tbl);

            // Both in-document links jump to this page, so removing it leaves them without a
            // target.
            doc.NewPage();
            page = doc.CurrentPage;
            page.Body.AddText("This is page 2.");

            if (!doc.Save())
                MessageBox.Show(doc.Error);
            
        }
    }
}
