/*
 * Shows text-area options on a legal-size page with no margins. Each text area uses the same
 * rectangle as a frame drawn earlier, so its text lands inside a visible box. The alignment set
 * just before each AddTextArea applies to that area. The last two boxes compare a true and a false
 * final flag on areas only 43 high.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using PDFTech;
using System.Drawing;

namespace TormeDor
{
	class TextAreas
	{
        public static void CreatePDF()
        {
      
			PDFCreationOptions options = new PDFCreationOptions();
            options.PageSize = PDFPageSize.PS_LEGAL;
            options.SetMargin(0, 0, 0, 0);
            options.ComplianceStandard = PDFStandards.PDF_A1;
			PDFDocument doc = new PDFDocument("../Output PDFs/TextBoxes.pdf", options);
 
			doc.AutoLaunch = true;
			 
			PDFPage page = doc.CurrentPage;

            // Three 200 by 200 frames at x 77, 303 and 529, which is 226 apart, leaving a 26 gap
            // between them.
            page.Body.Shapes.DrawRectangle(null, new PDFPen(), 77.0f, 27.0f, 200.0f, 200.0f);
            page.Body.Shapes.DrawRectangle(null, new PDFPen(), 303.0f, 27.0f, 200.0f, 200.0f);
            page.Body.Shapes.DrawRectangle(null, new PDFPen(), 529.0f, 27.0f, 200.0f, 200.0f);
			
			page.Body.SetTextAlignment(TextAlign.LINE_ALIGN_RIGHT);
            page.Body.SetActiveFont("Verdana",PDFFontStyles.FONTSTYLE_NORMAL, 12, Charset.CS_UNICODE);
            page.Body.AddTextArea(new RectangleF(77, 27, 200.0f, 200.0f), "These lines of text are top left aligned.",true);
			
			page.Body.SetTextAlignment(TextAlign.LINE_ALIGN_LEFT);
			page.Body.AddTextArea(new RectangleF(303, 27, 200, 200),"These lines of text are top center aligned.",true);

			page.Body.SetTextAlignment(TextAlign.LINE_ALIGN_JUSTIFY);
			page.Body.AddTextArea(new RectangleF(529, 27, 200, 200),"These lines of text are top right aligned.",true);
			

			// Rotated text box
			page.Body.Shapes.DrawRotetedRect (null, new PDFPen(), 253.0f, 400.0f, 200.0f, 200.0f, 30.0f);


            // Both lower frames are only 43 high, so longer text overflows them.
            page.Body.Shapes.DrawRectangle(null, new PDFPen(), 77.0f, 685f, 200.0f, 43.0f);
            page.Body.Shapes.DrawRectangle(null, new PDFPen(), 450.0f, 685.0f, 200.0f, 43.0f);
			

			page.Body.TextOut(220,293,0,"Rotated text box");
			page.Body.SetTextAlignment(TextAlign.LINE_ALIGN_RIGHT);
			// Rectangle and 30-degree angle match the rotated frame drawn above, so the text turns
			// with its box.
			page.Body.AddTextArea(new RectangleF(253.0f, 400.0f, 200.0f, 200.0f), "These lines of text are left aligned and rotated towards the left.", true, false, 30.0f);			



            page.Body.TextOut(77, 665, 0,"Clipped text");
            // Only the final flag differs from the flow-out call below.
            page.Body.AddTextArea(new RectangleF(77, 685, 200, 43), "The text in this box will be clipped and will not be allowed tol flow out of the box.",true);
			

            page.Body.TextOut(450, 665, 0, "Flow out text");
			// The line spacing stays in effect for any later body text on this page.
			page.Body.SetLineSpacing(8);
            page.Body.AddTextArea(new RectangleF(450, 685, 200, 43), "The text in this box will flow out of the box boundries if it is long enough.",false);





			

			if(!doc.Save())	MessageBox.Show(doc.Error);
        }



	
    }
}
