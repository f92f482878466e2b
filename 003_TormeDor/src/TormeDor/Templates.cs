/*
 * Writes the contents of a text file, centred, onto a page backed by page 1 of a letterhead
 * template. The margins keep the text inside the area left free by the template. ReadAllText
 * throws if the file is missing.
 */
using System.IO;
using System.Windows.Forms;
using System.Data.OleDb;
using PDFTech;

namespace TormeDor
{
    class Templates
    {
        
        public static void CreatePDF()
        {
		

			PDFCreationOptions options = new PDFCreationOptions();
			options.TemplateFileName = "../Resources/PDFTechLH.pdf";
			options.TemplatePageNumber = 1;
			options.SetMargin(105,200,105,133); // to fit between logo and footer borders
			PDFDocument doc = new PDFDocument("../Output PDFs/Templates.pdf",options);

 
			doc.AutoLaunch = true;
			 

			doc.CurrentPage.Body.SetTextAlignment(TextAlign.LINE_ALIGN_CENTER);
			doc.CurrentPage.Body.AddText(System.IO.File.ReadAllText(@"../Resources/short-lorem.txt"));
		
			if(!doc.Save()) MessageBox.Show(doc.Error);
        }

	
    }
}
