/*
 * Writes a PDF locked with a user password and an owner password at the AES-256 key size. It has a
 * header and footer, justified body text from a resource file and a half-transparent red "Top
 * Secret" watermark drawn at an angle over the text.
 */
using System.Windows.Forms;
using PDFTech;
using System.IO;
using System.Drawing;

namespace TormeDor
{
    class Encryption
    {
        public static void CreatePDF()
        {
            PDFCreationOptions options = new PDFCreationOptions();
            // By the PDF standard, the user password is asked for when the file is opened, while
            // the owner password governs permissions.
            options.UserPassword = "topsecret";
            options.OwnerPassword = "ownerpassword";
            options.EncryptionKeySize = EncryptionKeySize.AES256Encryption_2012;
            PDFDocument doc = new PDFDocument("../Output PDFs/Encryption.pdf", options);
            doc.AutoLaunch = true;

            doc.PageHeader.SetTextAlignment(TextAlign.Left);
            doc.PageHeader.AddText("Encryption Sample");
            doc.PageHeader.Shapes.DrawLine(new PDFPen());

            doc.PageFooter.SetActiveFont("Helvetica", PDFFontStyles.Regular, 8, Charset.ANSI, Color.Black);
            doc.PageFooter.Shapes.DrawLine(new PDFPen());
            doc.PageFooter.AddText("Encryption Sample");

            PDFPage page = doc.CurrentPage;
            page.Body.SetTextAlignment(TextAlign.AutoJustified);
            page.Body.SetActiveFont("Tahoma", PDFFontStyles.Regular, 12);
            page.Body.AddText(File.ReadAllText(@"../Resources/short-lorem.txt"));

            // Transparency 50 applies only to the watermark: it is set before the TextOut and
            // reset to 0 after it, so anything drawn later stays opaque.
            page.Body.Shapes.SetTransparency(50);
            page.Body.SetActiveFont("Helvetica", PDFFontStyles.Bold, 80, Charset.ANSI, Color.Red);
            // Places the 80-point text at x 0, y 300, rotated 20 degrees.
            page.Body.TextOut(0, 300, 20, "Top Secret", HorJust.Left, VertJust.Middle);
            page.Body.Shapes.SetTransparency(0);

            if (!doc.Save())
                MessageBox.Show(doc.Error);

        }

    }
}
