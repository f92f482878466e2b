/*
 * Opens an existing PDF and marks it up with stamps before saving it under a new name. The blank
 * starting page is removed and the source pages are loaded in its place. A rubber-stamp annotation
 * goes on the first page and a half-transparent red "Confidential" on the second. Header and
 * footer are added before saving. Because Pages[1] is used, the source PDF needs at least two
 * pages.
 */
using System.Windows.Forms;
using PDFTech;
using System.Drawing;

namespace TormeDor
{
    class StampPDF
    {
        public static void CreatePDF()
        {


            PDFDocument doc = new PDFDocument("../Output PDFs/stamps.pdf");
            // Display the PDF doc for viewing when it is generated.
            doc.AutoLaunch = true;

            // Deleting the blank page before LoadPdf leaves only the loaded pages to be indexed by
            // Pages[0] and Pages[1] below.
            doc.Pages.Delete(doc.CurrentPage);
            doc.LoadPdf("../Resources/taggedText.pdf", "");

            doc.PageHeader.SetTextAlignment(TextAlign.LINE_ALIGN_LEFT);
            doc.PageHeader.AddText("Stamp Sample");
            doc.PageHeader.SetTextAlignment(TextAlign.LINE_ALIGN_RIGHT);
            doc.PageHeader.Shapes.DrawLine(new PDFPen());


	        PDFPage page = doc.Pages[0];
	        PDFRubberStampAnnotation appearance;
	        appearance = page.Body.AddRubberStampAnnotation("Approved", "This document has been approved.",
		        RubberStampAnnotationIcon.SI_APPROVED, new RectangleF(50,50,500,100));
	        // 50 makes the stamp half opaque.
	        appearance.Opacity = 50;
	        page = doc.Pages[1];
	        // Transparency is raised to 50 only around the TextOut call and then set back to 0, so
	        // later drawing on this page is opaque again.
	        page.Body.Shapes.SetTransparency(50);
	        page.Body.SetActiveFont("Helvetica",PDFFontStyles.FONTSTYLE_BOLD,80,Charset.CS_ANSI,Color.Red);
	        page.Body.TextOut(0,300,20,"Confidential",HorJust.TA_LEFT,VertJust.TA_CENTER);
	        page.Body.Shapes.SetTransparency(0);





            
	        // footer
	        doc.PageFooter.SetActiveFont("Arial",PDFFontStyles.FONTSTYLE_NORMAL, 8,Charset.CS_ANSI,Color.Black);
   	        doc.PageFooter.Shapes.DrawLine(new PDFPen());
	        doc.PageFooter.AddText("Stamp Sample");


             // after adding all the information to the PDFDocument object, save it

          if (!doc.Save()) MessageBox.Show(doc.Error);
        }







        



            


	
    }
}
