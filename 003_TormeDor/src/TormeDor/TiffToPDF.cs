using System.Windows.Forms;
using PDFTech;


namespace TormeDor
{
    class TiffToPDF
    {

        public static void CreatePDF()
        {
            PDFCreationOptions options = new PDFCreationOptions();
            options.ComplianceStandard = PDFStandards.PDF_A1;
            // The top margin keeps its default value; the other three are overridden.
            options.RightMargin = 0;
            options.LeftMargin = 30;
            options.BottomMargin = 0;

            PDFDocument doc = new PDFDocument("../Output PDFs/Tiff2Pdf.pdf", options);
            // The header is set up on the document before the TIFF is converted into pages. Paths
            // are relative to the working directory.
            doc.PageHeader.SetTextAlignment(TextAlign.LINE_ALIGN_LEFT);
            doc.PageHeader.SetActiveFont("Arial",PDFFontStyles.FONTSTYLE_BOLD,16);
            doc.PageHeader.AddText("Scanned Document");
            // Display the PDF doc for viewing when it is generated.
            doc.AutoLaunch = true;

            // convert tif to PDF
            doc.TiffToPDF("../Resources/Document.tif");

            // after adding all the information to the PDFDocument object, save it
            if (!doc.Save()) MessageBox.Show(doc.Error);

        }
	
    }
}
