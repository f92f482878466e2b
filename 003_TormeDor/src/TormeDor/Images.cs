/*
 * Places four images at fixed positions on a single page and writes a caption for each with
 * TextOut. The images show plain placement, a resize that keeps the aspect ratio, transparency and
 * rotation. The left and right margins are narrowed to 13, and the page gets a ruled header and
 * footer before the document is saved.
 */
using System.Windows.Forms;
using System.Drawing;

using PDFTech;

namespace TormeDor
{
    class Images
    {
        public static void CreatePDF()
        {
            PDFCreationOptions opts = new PDFCreationOptions();
            opts.LeftMargin = 13;
            opts.RightMargin = 13;
            PDFDocument doc = new PDFDocument("../Output PDFs/Images.pdf", opts);
            doc.PageHeader.SetTextAlignment(TextAlign.Left);
            doc.PageHeader.AddText("IMAGE SAMPLE");
            doc.PageHeader.Shapes.DrawLine(new PDFPen());
            doc.AutoLaunch = true;

            PDFPage page = doc.CurrentPage;

            /// set active font to Helvetica size 10
            page.Body.SetActiveFont("Helvetica", PDFFontStyles.Regular, 10.0);
            
            /// add a gif image to top left of the current page
            PDFImage imgGif = new PDFImage("../Resources/images/merlin.gif");
            // The two numbers give the x and y of the image, and the caption below uses the same
            // x.
            page.Body.AddImage(imgGif, 26, 26);
            // TextOut takes x, y, an angle (0 here, so the text is not rotated) and the text.
            page.Body.TextOut(26, 120, 0, "Gif image 'merlin.gif'");

            PDFImage imgPng = new PDFImage("../Resources/images/thanks10.png");
            page.Body.AddImage(imgPng, 293, 26);
            page.Body.TextOut(559, 333, 0, "png image 'thanks10.png'");

            /// add a jpeg image resized to a height of 200,
            /// keeping its aspect ratio
            PDFImage imgJpg = new PDFImage("../Resources/images/Bliss.JPG");
            imgJpg.KeepAspectRatio = true;
            // KeepAspectRatio is set first, so only Height is given and the width follows from it.
            // Home.jpg below uses the same pattern.
            imgJpg.Height = 200;
            imgJpg.Transparency = 50; /// 50% transparency, 0-100%
            page.Body.AddImage(imgJpg, 26, 170);
            page.Body.TextOut(26, 440, 0, "Resized 'blis.jpg' with 50% opacity");

            /// add a jpeg image rotated 30 degrees
            PDFImage imgJpg2 = new PDFImage("../Resources/images/Home.jpg");
            imgJpg2.KeepAspectRatio = true;
            imgJpg2.Height = 200;
            imgJpg2.Angle = 30.0; /// 0-360 degrees
            page.Body.AddImage(imgJpg2, 133, 610);
            // The caption uses an angle of 30, the same as the image, so the text runs along the
            // rotated picture.
            page.Body.TextOut(145, 890, 30, "'Home.jpg' 30 degrees rotated image");
            
            doc.PageFooter.Shapes.DrawLine(new PDFPen());
            doc.PageFooter.AddText("Image Manipulation");

            if (!doc.Save())
                MessageBox.Show(doc.Error);
        }
    }
}
