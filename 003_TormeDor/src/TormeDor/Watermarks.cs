/*
 * Creates a document with an "Approved" watermark. The watermark text goes into the creation
 * options before the constructor receives them. A header and footer, each with a line, are added,
 * along with the title metadata. Body text is read from a file, and the document is then saved.
 */
using System.IO;
using System.Windows.Forms;
using PDFTech;

namespace TormeDor
{
    class Watermarks
    {


        public static void CreatePDF()
        {

            PDFCreationOptions options = new PDFCreationOptions();
            // Set on the options before the document is built, since the constructor is where the
            // options are used.
            options.Watermark.SetText("Approved");

            PDFDocument doc = new PDFDocument("../Output PDFs/Watermarks.pdf",options);
           
           

            doc.PageHeader.SetTextAlignment(TextAlign.LINE_ALIGN_LEFT);
            doc.PageHeader.AddText("Watermarks Sample");
            doc.PageHeader.Shapes.DrawLine(new PDFPen());

            doc.PageFooter.Shapes.DrawLine(new PDFPen());
            doc.PageFooter.AddText("Watermarks Sample");

            doc.AutoLaunch = true;
            doc.DocumentInfo.Title = "Demo [Watermarks]";

            doc.CurrentPage.Body.AddText(System.IO.File.ReadAllText(@"../Resources/short-lorem.txt"));

        	if(!doc.Save()) MessageBox.Show(doc.Error);
        }

	
    }
}
