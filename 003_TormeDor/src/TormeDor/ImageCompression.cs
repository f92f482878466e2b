/*
 * Builds a five-page PDF that shows the same JPEG under a different compression type on each page:
 * FLATE, CCITT3, CCITT32D, CCITT4 and JPEG. Each page takes the same steps: a caption, a
 * horizontal rule, a line break and then the image, with NewPage between pages. The footer and
 * page numbering are set after the pages are filled. A failed save shows doc.Error.
 */
using System.Windows.Forms;

using PDFTech;

namespace TormeDor
{
    class ImageCompression
    {
        public static void CreatePDF()
        {
            PDFDocument doc = new PDFDocument("../Output PDFs/ImageCompression.pdf");
            doc.AutoLaunch = true;

            // The first page is the document's initial CurrentPage, so no NewPage call comes
            // before it.
            PDFImage image = new PDFImage("../Resources/Document.JPG");
            image.Compression = ImageCompressionType.FLATE;
            doc.CurrentPage.Body.SetTextAlignment(TextAlign.Left);
            doc.CurrentPage.Body.AddText("FLATE COMPRESSION");
            doc.CurrentPage.Body.Shapes.DrawLine(new PDFPen());
            // The line break puts the image below the caption and the rule.
            doc.CurrentPage.Body.AddText("\r\n");
            doc.CurrentPage.Body.AddImage(image);

            doc.NewPage();
            // Each page loads a new PDFImage from the file, so each image carries only its own
            // Compression setting.
            image = new PDFImage("../Resources/Document.JPG");
            image.Compression = ImageCompressionType.CCITT3;
            doc.CurrentPage.Body.AddText("CCITT3 COMPRESSION");
            doc.CurrentPage.Body.Shapes.DrawLine(new PDFPen());
            doc.CurrentPage.Body.AddText("\r\n");
            doc.CurrentPage.Body.AddImage(image);

            doc.NewPage();
            image = new PDFImage("../Resources/Document.JPG");
            image.Compression = ImageCompressionType.CCITT32D;
            doc.CurrentPage.Body.AddText("CCITT32D COMPRESSION");
            doc.CurrentPage.Body.Shapes.DrawLine(new PDFPen());
            doc.CurrentPage.Body.AddText("\r\n");
            doc.CurrentPage.Body.AddImage(image);

            doc.NewPage();
            image = new PDFImage("../Resources/Document.JPG");
            image.Compression = ImageCompressionType.CCITT4;
            doc.CurrentPage.Body.AddText("CCITT4 COMPRESSION");
            doc.CurrentPage.Body.Shapes.DrawLine(new PDFPen());
            doc.CurrentPage.Body.AddText("\r\n");
            doc.CurrentPage.Body.AddImage(image);

            doc.NewPage();
            image = new PDFImage("../Resources/Document.JPG");
            image.Compression = ImageCompressionType.JPEG;
            doc.CurrentPage.Body.AddText("JPEG COMPRESSION");
            doc.CurrentPage.Body.Shapes.DrawLine(new PDFPen());
            doc.CurrentPage.Body.AddText("\r\n");
            doc.CurrentPage.Body.AddImage(image);

            doc.PageFooter.Shapes.DrawLine(new PDFPen());
            doc.PageFooter.AddText("Image Compression");

            PageNumberingRange range = doc.AddNumberingRange(0, 1);
            range.NumberingStyle = NumberingStyle.Numeric;
            range.PageNumberPrefix = "Page ";
            if (!doc.Save())
                MessageBox.Show(doc.Error);
        }
    }
}
