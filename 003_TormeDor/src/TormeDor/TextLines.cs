/*
 * Shows nine combinations of horizontal and vertical justification for TextOut. DrawPage draws a
 * grid with lines at y 133, 400 and 665 and x 13, 400 and 798, then anchors one label at each
 * intersection. Each label's justification matches where it sits in the grid, so top-row labels
 * hang below their line and bottom-row labels sit above theirs. A heading is written first at
 * cursor 50, above the grid.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using PDFTech;
using System.Drawing;

namespace TormeDor
{
	class TextLines
	{
        public static void CreatePDF()
        {
      
			PDFCreationOptions options = new PDFCreationOptions();
            options.SetMargin(0, 0, 0, 0);
            options.ComplianceStandard = PDFStandards.PDF_A1;
			PDFDocument doc = new PDFDocument("../Output PDFs/TextLines.pdf", options);


            // 50 puts the heading above the grid's top line at 133.
            doc.CurrentPage.Body.SetCursorPos(50);
            doc.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.FONTSTYLE_BOLD, 16);
            doc.CurrentPage.Body.SetTextAlignment(TextAlign.LINE_ALIGN_LEFT);
            doc.CurrentPage.Body.AddText("TEXT ALIGNMENT");
            doc.CurrentPage.Body.SetActiveFont("Times New Roman",PDFFontStyles.FONTSTYLE_NORMAL,12);
			
			

			doc.AutoLaunch = true;
            
     
			PDFPage page = doc.CurrentPage;

			DrawPage(page);


			if(!doc.Save())	MessageBox.Show(doc.Error);
        }


		/// <summary>
		/// Draws on the page it is given. The horizontal lines run x 13 to 798 and the vertical
		/// lines y 133 to 665, so they close into a grid.
		/// </summary>
		private static void DrawPage(PDFPage page)
		{
			// Draw horizontal and vertical lines
			page.Body.Shapes.DrawLine(new PDFPen(), 13,133,798,133);
			page.Body.Shapes.DrawLine(new PDFPen(), 13,400,798,400);
			page.Body.Shapes.DrawLine(new PDFPen(), 13,665,798,665);

			page.Body.Shapes.DrawLine(new PDFPen(), 13,133,13,665);
			page.Body.Shapes.DrawLine(new PDFPen(), 400,133,400,665);
			page.Body.Shapes.DrawLine(new PDFPen(), 798,133,798,665);


			// Draw text with HorJust and VertJust

            page.Body.SetActiveFont("Verdana", PDFFontStyles.FONTSTYLE_NORMAL, 18);
            // The point (13, 133) is a grid corner. TA_LEFT and TA_TOP place the text to the right
            // of it and below it.
            page.Body.TextOut(13, 133, 0,"Top left align", HorJust.TA_LEFT, VertJust.TA_TOP);
            page.Body.TextOut(400, 133, 0,"Top center align", HorJust.TA_CENTER, VertJust.TA_TOP);
            page.Body.TextOut(798, 133, 0, "Top right align", HorJust.TA_RIGHT, VertJust.TA_TOP);

            page.Body.TextOut(13, 400, 0, "Middle left align", HorJust.TA_LEFT, VertJust.TA_CENTER);
            page.Body.TextOut(400, 400, 0, "Middle center align", HorJust.TA_CENTER, VertJust.TA_CENTER);
            page.Body.TextOut(798, 400, 0, "Middle right align", HorJust.TA_RIGHT, VertJust.TA_CENTER);

            page.Body.TextOut(13, 665, 0, "Bottom left align", HorJust.TA_LEFT, VertJust.TA_BOTTOM);
            page.Body.TextOut(400, 665, 0, "Bottom center align", HorJust.TA_CENTER, VertJust.TA_BOTTOM);
            page.Body.TextOut(798, 665, 0, "Bottom right align", HorJust.TA_RIGHT, VertJust.TA_BOTTOM);
		}

	

    }
}
