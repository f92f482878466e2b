/*
 * Builds a PDF whose content is split into optional content layers: a parent "Text Layer" with
 * four child layers, one per image. Each block of drawing is wrapped in SetLayer and EndLayer on
 * the page body, so everything drawn between the two calls belongs to that layer and can be
 * toggled in the viewer. PageMode.UseOC asks the viewer to open its layers pane.
 */
using System.Windows.Forms;
using PDFTech;
namespace TormeDor
{
    class Layers
    {
        public static void CreatePDF()
        {
            PDFCreationOptions options = new PDFCreationOptions
            {
                Viewer = { PageMode = PageMode.UseOC },
                LeftMargin = 13,
                RightMargin = 13
            };


            PDFDocument doc = new PDFDocument("../Output PDFs/Layers.pdf", options);
            doc.AutoLaunch = true;

            PDFLayer textLayer = doc.AddLayer("Text Layer");
            // Child layers are created under textLayer. Their names are only labels shown in the
            // layers pane and load no files.
            PDFLayer groupInner = textLayer.Layers.Add("Thanks10.png");
            PDFLayer groupInner2 = textLayer.Layers.Add("Bliss.JPG");
            PDFLayer groupInner3 = textLayer.Layers.Add("Home.JPG");
            PDFLayer groupInner4 = textLayer.Layers.Add("Merlin.gif");
     
            doc.PageHeader.SetTextAlignment(TextAlign.Left);
            doc.PageHeader.AddText("LAYER SAMPLE");
            doc.PageHeader.Shapes.DrawLine(new PDFPen());
            
            doc.AutoLaunch = true;

            PDFPage page = doc.CurrentPage;
            page.Body.SetActiveFont("Helvetica", PDFFontStyles.Regular, 10);

            // The explanatory text goes into the parent layer itself; EndLayer must close it
            // before the next SetLayer starts a child.
            page.Body.SetLayer(textLayer);
            page.Body.AddText("Use the layers pane to toggle the visibility of the layers used in this document.");
            page.Body.EndLayer();

            page.Body.SetLayer(groupInner);
            PDFImage img = new PDFImage(@"../Resources/images/thanks10.png");
            page.Body.AddImage(img, 293, 26);
            page.Body.TextOut(559, 333, 0, "png image 'thanks10.png'");
            page.Body.EndLayer();

            page.Body.SetLayer(groupInner2);
            PDFImage img2 = new PDFImage(@"../Resources/images/Bliss.JPG");
            // With KeepAspectRatio set, only Height is given (200), so the width follows the
            // image's own proportions.
            img2.KeepAspectRatio = true;
            img2.Height = 200;
            // Transparency 50 matches the "50% opacity" caption drawn below the image.
            img2.Transparency = 50;
            page.Body.AddImage(img2, 26, 170);
            page.Body.TextOut(26, 440, 0, "Resized 'blis.jpg' with 50% opacity");
            page.Body.EndLayer();

            page.Body.SetLayer(groupInner3);
            PDFImage img3 = new PDFImage(@"../Resources/images/Home.jpg");
            img3.KeepAspectRatio = true;
            img3.Height = 200;
            // The image is rotated 30 degrees, and its caption's TextOut uses the same 30 as its
            // angle argument so the two line up.
            img3.Angle = 30;
            page.Body.AddImage(img3, 133, 610);
            page.Body.TextOut(145, 890, 30, "'Home.jpg' 30 degrees rotated image");
            page.Body.EndLayer();

            page.Body.SetLayer(groupInner4);
            PDFImage img4 = new PDFImage(@"../Resources/images/merlin.gif");
            page.Body.AddImage(img4, 600, 610);
            page.Body.TextOut(600, 710, 0, "Gif image 'merlin.gif'");
            page.Body.EndLayer();                        

            // The footer is set after the body drawing; it belongs to the document rather than to
            // any layer.
            doc.PageFooter.Shapes.DrawLine(new PDFPen());
            doc.PageFooter.AddText("Layer sample");
     
            if (!doc.Save())
                MessageBox.Show(doc.Error);
        }
    }
}
