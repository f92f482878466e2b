/*
 * Loads the same form PDF after deleting the new document's starting page, imports field values
 * from an FDF file into its AcroForm and saves, showing doc.Error if saving fails.
 */
using System.Windows.Forms;
using PDFTech;

namespace TormeDor
{
    class FormFillwithFDF
    {
        public static void CreatePDF()
        {
            PDFDocument doc = new PDFDocument("../Output PDFs/formfillwidthfdf.pdf");
            doc.AutoLaunch = true;

            doc.Pages.Delete(doc.CurrentPage);
            
            doc.LoadPdf(@"../Resources/fw9.pdf");

            doc.AcroForm.ImportData(@"../Resources/formfillwidthfdf_data.fdf");

            if (!doc.Save())
                MessageBox.Show(doc.Error);

        }
    }
}
