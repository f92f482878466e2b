/*
 * Runs the tagged-text samples MultiColumnText, HTMLtoPDF and XMLtoPDF. It checks their layout
 * through PdfPig's words and their link actions through PdfSharp's raw annotations. Two further
 * tests drive the code directly. One cancels HTMLtoPDF's import from its Progress window, using a
 * timer that answers the modal windows. The other builds a go-to link and an open action and reads
 * back their destinations.
 */
extern alias TormeDorApp;

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PDFTech;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;
using Pig = UglyToad.PdfPig;

namespace Tests
{
    // Tagged text, actions and HTML/XML import: MultiColumnText, HTMLtoPDF, XMLtoPDF.
    public class TaggedTextTests
    {
        // The /A dictionaries of the page's link annotations.
        static PdfDictionary[] LinkActions(PdfPage page)
        {
            // Only /Link annotations are kept; widgets, stamps and other subtypes drop out.
            return page.Annotations.Cast<PdfSharp.Pdf.Annotations.PdfAnnotation>()
                .Where(a => a.Elements.GetName("/Subtype") == "/Link")
                .Select(a => a.Elements.GetDictionary("/A")).ToArray();
        }

        [Fact]
        public void MultiColumnTextWritesTwoJustifiedColumnsWithLiveLinks()
        {
            string path = TormeDorTests.Output("taggedText.pdf");
            TormeDorApp::TormeDor.MultiColumnText.CreatePDF();

            using (var pdf = Pig.PdfDocument.Open(path))
            {
                var words = pdf.GetPage(1).GetWords().Where(w => w.Text == "PDFTechLib").ToList();
                Assert.True(words.Count >= 2);
                double middle = pdf.GetPage(1).Width / 2;
                // The word must appear once wholly left of the page's middle and once wholly right
                // of it, one in each column.
                Assert.Contains(words, w => w.BoundingBox.Right < middle);
                Assert.Contains(words, w => w.BoundingBox.Left > middle);
                // Justified: most lines of the left column end at its right edge.
                var ends = pdf.GetPage(1).GetWords().Where(w => w.BoundingBox.Right < middle)
                    .GroupBy(w => Math.Round(w.BoundingBox.Bottom)).Select(line => line.Max(w => w.BoundingBox.Right)).ToList();
                // Lines ending within 1 pt of the furthest end count as justified, and they must
                // be more than half. With 20 lines, 11 will do, which leaves room for short last
                // lines of paragraphs.
                Assert.True(ends.Count(e => e > ends.Max() - 1) > ends.Count / 2);
            }
            PdfDocument doc = PdfReader.Open(path, PdfDocumentOpenMode.Import);
            Assert.True(doc.PageCount >= 2);
            PdfDictionary[] actions = LinkActions(doc.Pages[0]);
            Assert.NotEmpty(actions);
            Assert.All(actions, a => Assert.Equal("http://www.pdf-library.example", a.Elements.GetString("/URI")));
        }

        [Fact]
        public void HTMLtoPDFWritesTheChapterOverSeveralPages()
        {
            string path = TormeDorTests.Output("HTMLtoPDF.pdf");
            TormeDorApp::TormeDor.HTMLtoPDF.CreatePDF();

            using (var pdf = Pig.PdfDocument.Open(path))
            {
                // The chapter needs at least three pages, with its opening title on the first, its
                // closing sentence on the last, and the sample's running text on each.
                Assert.True(pdf.NumberOfPages >= 3);
                string first = string.Join(" ", pdf.GetPage(1).GetWords().Select(w => w.Text));
                Assert.Contains("Down the Rabbit-Hole", first);
                string last = string.Join(" ", pdf.GetPage(pdf.NumberOfPages).GetWords().Select(w => w.Text));
                Assert.Contains("very soon finished off the cake.", last);
                Assert.All(pdf.GetPages(), p => Assert.Contains("HTML to PDF sample.", string.Join(" ", p.GetWords().Select(w => w.Text))));
            }
        }

        [Fact]
        public void XMLtoPDFWritesTheLandscapeCustomerGrid()
        {
            string path = TormeDorTests.Output("xmlsample.pdf");
            TormeDorApp::TormeDor.XMLtoPDF.CreatePDF();

            string[] ids = System.Xml.Linq.XDocument.Load(Path.Combine(TormeDorTests.Root, "003_TormeDor", "Resources", "Customers.xml"))
                .Descendants("customer").Select(c => c.Attribute("id").Value).ToArray();
            using (var pdf = Pig.PdfDocument.Open(path))
            {
                Assert.True(pdf.NumberOfPages >= 2);
                string all = "";
                foreach (var page in pdf.GetPages())
                {
                    // Landscape means width beats height; the title and the column headings repeat
                    // on each page.
                    Assert.True(page.Width > page.Height);
                    string text = string.Join(" ", page.GetWords().Select(w => w.Text));
                    Assert.Contains("XML/XSL Grid Style Report Sample", text);
                    Assert.Contains("Company Contact Title", text);
                    all += text + " ";
                }
                // The space after each id stops one id from matching as the start of a longer one,
                // and all ends in a space so the last id matches too.
                Assert.All(ids, id => Assert.Contains(id + " ", all));
            }
        }

        [Fact]
        public void ProgressCancelAbortsTheImport()
        {
            string path = TormeDorTests.Output("HTMLtoPDF.pdf");
            bool cancelled = false, told = false;
            // The timer ticks on the UI thread while CreatePDF's modal windows pump messages, and
            // each tick scans the open forms.
            var timer = new Timer { Interval = 20 };
            timer.Tick += (sender, e) =>
            {
                // The list is copied first, because closing a form changes Application.OpenForms
                // while it is being walked.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                {
                    var progress = form as TormeDorApp::Progress;
                    // The Progress button is clicked once only; the cancelled flag keeps later
                    // ticks from clicking again.
                    if (progress != null && progress.Visible && progress.button1.Enabled && !cancelled)
                    {
                        progress.button1.PerformClick();
                        cancelled = true;
                    }
                    else if (progress == null && form.Modal)
                    {
                        told = true;  // Save's "aborted" message
                        form.DialogResult = DialogResult.OK;
                        form.Close();
                    }
                }
            };
            timer.Start();
            TormeDorApp::TormeDor.HTMLtoPDF.CreatePDF();
            timer.Dispose();
            // Forms still open are closed so they do not linger into later tests.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Close();

            Assert.True(cancelled && told);
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void GoToLinkLeadsToItsPageAtTheZoom()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            PDFDocument doc = new PDFDocument(path);
            // The link names page index 1 before NewPage adds that page; the assert below shows it
            // still lands on the second page.
            doc.CurrentPage.Body.AddTaggedText("<a type='goto' pageindex='1' topoffset='0'><u>next page</u></a>");
            PDFGoToPageAction open = doc.CreateGoToPageAction(1, 0);
            open.Zoom = 100;
            doc.OpenDocumentAction = open;
            doc.NewPage();
            Assert.True(doc.Save(), doc.Error);

            PdfDocument pdf = PdfReader.Open(path, PdfDocumentOpenMode.Import);
            PdfDictionary action = LinkActions(pdf.Pages[0]).Single();
            Assert.Equal("/GoTo", action.Elements.GetName("/S"));
            Assert.Same(pdf.Pages[1], ((PdfSharp.Pdf.Advanced.PdfReference)action.Elements.GetArray("/D").Elements[0]).Value);
            PdfArray openTo = pdf.Internals.Catalog.Elements.GetDictionary("/OpenAction").Elements.GetArray("/D");
            // In an /XYZ destination array the zoom sits at index 4, so Zoom 100 is written as
            // 1.0.
            Assert.Equal(1.0, openTo.Elements.GetReal(4));
            File.Delete(path);
        }
    }
}
