/*
 * Runs the TormeDor image samples through the TormeDorApp alias and the PDFTech metafile call,
 * then reads each written PDF back. PdfPig gives the placed images, their sample widths and their
 * bounds in points. PdfSharp in import mode gives the raw dictionaries that PdfPig does not
 * expose: /ExtGState, /Filter with /DecodeParms, and /OCProperties. Images is shared by the
 * compression and layer tests. The metafile test writes to the temp folder and deletes its file at
 * the end.
 */
extern alias TormeDorApp;

using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using PDFTech;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.IO;
using Xunit;

namespace Tests
{
    // Images, image compression, TIFF pages, metafiles and layers.
    public class ImagesTests
    {
        /// <summary>
        /// Collects a page's image XObjects: each /XObject entry is dereferenced as an indirect
        /// reference and kept only when its /Subtype is /Image, so form XObjects are left out.
        /// </summary>
        static PdfDictionary[] Images(PdfPage page)
        {
            PdfDictionary xObjects = page.Resources.Elements.GetDictionary("/XObject");
            return xObjects.Elements.Values.Select(v => (PdfDictionary)((PdfReference)v).Value)
                .Where(d => d.Elements.GetName("/Subtype") == "/Image").ToArray();
        }

        [Fact]
        public void ImagesPlacesResizedRotatedAndHalfTransparentImages()
        {
            string path = TormeDorTests.Output("Images.pdf");
            TormeDorApp::TormeDor.Images.CreatePDF();

            using (var pig = UglyToad.PdfPig.PdfDocument.Open(path))
            {
                var images = pig.GetPage(1).GetImages().ToList();
                // At 0.75 pt per px, keeping Bliss's 4:3 aspect at 200 px tall gives about 266.7
                // px, that is 200 pt wide.
                Assert.Equal(4, images.Count);
                // Bliss.JPG (400 x 300) at height 200 px = 150 pt, its aspect kept.
                Assert.Contains(images, i => i.WidthInSamples == 400 && System.Math.Abs(i.Bounds.Height - 150) < 1 && System.Math.Abs(i.Bounds.Width - 200) < 1);
            }
            // Transparency shows only in the raw graphics states, so one of them must set the fill
            // alpha /ca to 0.5.
            PdfDocument pdf = PdfReader.Open(path, PdfDocumentOpenMode.Import);
            PdfDictionary states = pdf.Pages[0].Resources.Elements.GetDictionary("/ExtGState");
            Assert.Contains(states.Elements.Values, v => ((PdfDictionary)((PdfReference)v).Value).Elements.GetReal("/ca") == 0.5);
        }

        [Fact]
        public void ImageCompressionWritesTheFiveFilters()
        {
            string path = TormeDorTests.Output("ImageCompression.pdf");
            TormeDorApp::TormeDor.ImageCompression.CreatePDF();

            PdfDocument pdf = PdfReader.Open(path, PdfDocumentOpenMode.Import);
            Assert.Equal(5, pdf.PageCount);
            // Single needs exactly one image per page. The /K of /DecodeParms is appended when
            // present, so a Flate page reads "/FlateDecode" and a Group 4 page reads
            // "/CCITTFaxDecode -1".
            string[] filters = pdf.Pages.Cast<PdfPage>().Select(p => Images(p).Single()).Select(i =>
                i.Elements.GetName("/Filter") + (i.Elements.GetDictionary("/DecodeParms") == null ? "" : " " + i.Elements.GetDictionary("/DecodeParms").Elements.GetInteger("/K"))).ToArray();
            // In CCITT terms K 0 is Group 3 one-dimensional, K 4 is Group 3 mixed 1-D/2-D, and K
            // -1 is Group 4; /DCTDecode is JPEG.
            Assert.Equal(new[] { "/FlateDecode", "/CCITTFaxDecode 0", "/CCITTFaxDecode 4", "/CCITTFaxDecode -1", "/DCTDecode" }, filters);
        }

        [Fact]
        public void TiffToPDFPutsEachFrameOnAPageOfItsOwn()
        {
            string path = TormeDorTests.Output("Tiff2Pdf.pdf");
            TormeDorApp::TormeDor.TiffToPDF.CreatePDF();

            using (var pig = UglyToad.PdfPig.PdfDocument.Open(path))
            {
                Assert.Equal(2, pig.NumberOfPages);
                foreach (var page in pig.GetPages())
                {
                    Assert.Contains("Scanned", page.GetWords().Select(w => w.Text));
                    var frame = page.GetImages().Single();
                    Assert.Equal(850, frame.WidthInSamples);
                    // 54 pt is 72 px from the page top; the extra 0.1 pt allows for rounding of
                    // the image's top.
                    Assert.True(frame.Bounds.Top <= page.Height - 54 + 0.1); // below the header
                }
            }
        }

        [Fact]
        public void LayersListsFiveNestedLayersWithTheirContent()
        {
            string path = TormeDorTests.Output("Layers.pdf");
            TormeDorApp::TormeDor.Layers.CreatePDF();

            PdfDocument pdf = PdfReader.Open(path, PdfDocumentOpenMode.Import);
            PdfDictionary properties = pdf.Internals.Catalog.Elements.GetDictionary("/OCProperties");
            string[] names = properties.Elements.GetArray("/OCGs").Elements.Select(r => ((PdfDictionary)((PdfReference)r).Value).Elements.GetString("/Name")).ToArray();
            Assert.Equal(new[] { "Text Layer", "Thanks10.png", "Bliss.JPG", "Home.JPG", "Merlin.gif" }, names);
            PdfArray order = properties.Elements.GetDictionary("/D").Elements.GetArray("/Order");
            // The second /Order entry is an array of four, the nesting that shows four layers
            // under the entry before it.
            Assert.Equal(4, ((PdfArray)order.Elements[1]).Elements.Count);
            Assert.Equal("/UseOC", pdf.Internals.Catalog.Elements.GetName("/PageMode"));
            // /UseOC opens the viewer's layers panel. The five /Properties entries name the five
            // layers' marked content, while only four of the layers hold an image.
            Assert.Equal(5, pdf.Pages[0].Resources.Elements.GetDictionary("/Properties").Elements.Count);
            Assert.Equal(4, Images(pdf.Pages[0]).Length);
        }

        [Fact]
        public void AddMetaFileScalesOrSizesTheMetafile()
        {
            string path = Path.Combine(Path.GetTempPath(), "metafile-test.pdf");
            PDFDocument doc = new PDFDocument(path);
            using (var emf = new Metafile(Path.Combine(TormeDorTests.Root, "tests", "data", "logo.emf")))
            {
                // Metafile width in pixels at 96 dpi. With scale 2 and 0.75 pt per px, a 500 px
                // metafile becomes 1000 px, which is 750 pt wide.
                double width = emf.Width * 96.0 / emf.HorizontalResolution;
                doc.CurrentPage.Body.AddMetaFile(emf, 0, 0, 2, 2); // a scale
                doc.CurrentPage.Body.AddMetaFile(emf, 0, 400, 200, 100); // a size
                Assert.True(doc.Save(), doc.Error);

                using (var pig = UglyToad.PdfPig.PdfDocument.Open(path))
                {
                    // Sorting by top puts the metafile placed at y 0 first. The second one, sized
                    // 200 x 100 px, is 150 x 75 pt, and its PNG is decoded to check that the
                    // metafile was actually drawn.
                    var images = pig.GetPage(1).GetImages().OrderByDescending(i => i.Bounds.Top).ToList();
                    Assert.Equal(2, images.Count);
                    Assert.Equal(width * 2 * 0.75, images[0].Bounds.Width, 0);
                    Assert.Equal(150, images[1].Bounds.Width, 0);
                    Assert.Equal(75, images[1].Bounds.Height, 0);
                    byte[] png;
                    Assert.True(images[1].TryGetPng(out png));
                    using (var played = new System.Drawing.Bitmap(new MemoryStream(png)))
                        Assert.Equal(System.Drawing.Color.FromArgb(192, 0, 0), played.GetPixel(4, 4)); // the red rectangle
                }
            }
            File.Delete(path);
        }
    }
}
