/*
 * Loads an existing form PDF into a new document, fills named AcroForm text fields and check
 * boxes, flattens the fields and saves the result under a new name. Every field is cast with "as",
 * so a name whose field is of another type gives null, and the following assignment throws
 * NullReferenceException.
 */
using System.Windows.Forms;
using PDFTech;
namespace TormeDor
{
    class FormFill
    {
        public static void CreatePDF()
        {

            PDFCreationOptions options = new PDFCreationOptions();
            // Sets the viewer preference to SubmitViaHTML before the document is created from
            // these options.
            options.Viewer.ViewerPreferences = ViewerPreference.SubmitViaHTML;

            PDFDocument doc = new PDFDocument("../Output PDFs/formfill.pdf", options);
            doc.AutoLaunch = true;

            string filename = @"../Resources/fw9.pdf";
            // Deletes the page the new document already holds as CurrentPage, so that page does
            // not sit before the loaded form's pages.
            doc.Pages.Delete(doc.CurrentPage);
            doc.LoadPdf(filename);

            (doc.AcroForm.Fields["f1_01(0)"] as PDFEdit).Text = "Jim Smith";
            (doc.AcroForm.Fields["f1_02(0)"] as PDFEdit).Text = "Acme Corp. Inc.";
            (doc.AcroForm.Fields["f1_03(0)"] as PDFEdit).Text = "Lorem dolor sit amet..";
            (doc.AcroForm.Fields["f1_04(0)"] as PDFEdit).Text = "123 Cherry Lane.";
            (doc.AcroForm.Fields["f1_05(0)"] as PDFEdit).Text = "Atlanta / GA";
            (doc.AcroForm.Fields["f1_06(0)"] as PDFEdit).Text = "N/A";
            (doc.AcroForm.Fields["f1_07(0)"] as PDFEdit).Text = "123,123213";
            (doc.AcroForm.Fields["f1_08(0)"] as PDFEdit).Text = "123";
            (doc.AcroForm.Fields["f1_11(0)"] as PDFEdit).Text = "456";
            (doc.AcroForm.Fields["f1_13(0)"] as PDFEdit).Text = "789";
            (doc.AcroForm.Fields["f1_17(0)"] as PDFEdit).Text = "123";
            (doc.AcroForm.Fields["f1_19(0)"] as PDFEdit).Text = "567890";
            (doc.AcroForm.Fields["c1_01(0)"] as PDFCheckBox).Checked = true;
            (doc.AcroForm.Fields["c1_02(0)"] as PDFCheckBox).Checked = false;
            (doc.AcroForm.Fields["c1_03(0)"] as PDFCheckBox).Checked = true;
            (doc.AcroForm.Fields["c1_04(0)"] as PDFCheckBox).Checked = false;
            (doc.AcroForm.Fields["c1_05(0)"] as PDFCheckBox).Checked = true;
            (doc.AcroForm.Fields["f1_18(0)"] as PDFEdit).Text = "C";
            (doc.AcroForm.Fields["c1_06(0)"] as PDFCheckBox).Checked = true;

            // Flattening is switched on only after all values are written, so the filled text and
            // check states become part of the page content in the saved file.
            doc.AcroForm.FlattenFormFields = true;

            // When Save returns false, the reason is in doc.Error.
            if (!doc.Save())
            {
                MessageBox.Show(doc.Error);
            }
        }
    }
}
