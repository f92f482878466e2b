/*
 * Checks the PDFTech rules the sample programs depend on by building small documents and reading
 * them back with PdfPig. The rules covered are body text flowing onto new pages under header and
 * footer, positions counted from the margin box in the chosen unit, and Save reporting a failure
 * or a Progress cancel. The enum names and values that settings files and combo boxes use are
 * checked too. Tests that write a file use a GUID-named one in the temp folder.
 */
using System;
using System.IO;
using System.Linq;
using PDFTech;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using Xunit;

namespace Tests
{
    // The rules of the replacement (stubs/PDFTech) that the programs rest on.
    public class PDFTechTests
    {
        /// <summary>
        /// The GUID in "N" form is 32 hex digits, so tests running side by side do not share a
        /// file.
        /// </summary>
        static string TempPdf()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
        }

        [Fact]
        public void BodyTextFlowsOntoNewPagesUnderHeaderAndFooter()
        {
            string path = TempPdf();
            PDFDocument doc = new PDFDocument(path);
            doc.PageHeader.AddText("HEADERLINE");
            doc.PageFooter.AddText("FOOTERLINE");
            for (int i = 1; i <= 120; i++)
                doc.CurrentPage.Body.AddText("Paragraph" + i + "\r\n");
            Assert.True(doc.Save(), doc.Error);

            using (PdfDocument pdf = PdfDocument.Open(path))
            {
                Assert.True(pdf.NumberOfPages > 1);
                Assert.Equal(pdf.NumberOfPages, doc.PageCount);
                foreach (Page page in pdf.GetPages())
                {
                    string[] words = page.GetWords().Select(w => w.Text).ToArray();
                    Assert.Contains("HEADERLINE", words);
                    Assert.Contains("FOOTERLINE", words);
                }
                string all = string.Join(" ", pdf.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
                // The trailing space stops "Paragraph1" from matching inside "Paragraph12", and
                // the space added to all lets the last paragraph match too.
                for (int i = 1; i <= 120; i++)
                    Assert.Contains("Paragraph" + i + " ", all + " ");
            }
            File.Delete(path);
        }

        [Fact]
        public void PositionsCountFromTheMarginBoxInTheChosenUnit()
        {
            string path = TempPdf();
            PDFCreationOptions options = new PDFCreationOptions();
            options.UnitOfMeasure = UnitOfMeasure.Inch;
            // The page width reads 8.5 in inches, that is 612 pt, and the 1-inch margin applies on
            // all sides.
            options.SetMargin(1, 1, 1, 1);
            Assert.Equal(8.5, options.PageWidth, 3);
            PDFDocument doc = new PDFDocument(path, options);
            // TextOut at (1, 1) inches inside a 1-inch margin lands 2 inches, 144 pt, from the
            // left and top edges.
            doc.CurrentPage.Body.TextOut(1, 1, 0, "Anchor", HorJust.TA_LEFT, VertJust.TA_TOP);
            Assert.True(doc.Save(), doc.Error);

            using (PdfDocument pdf = PdfDocument.Open(path))
            {
                Page page = pdf.GetPage(1);
                Word word = page.GetWords().Single();
                Assert.Equal(144, word.BoundingBox.Left, 0);          // 2 inches from the left edge, in points
                Assert.InRange(page.Height - word.BoundingBox.Top, 143, 150); // 2 inches from the top, less the accent room
            }
            File.Delete(path);
        }

        [Fact]
        public void SaveReportsAFailureInError()
        {
            // The folder does not exist, so Save must return false and fill Error instead of
            // throwing.
            PDFDocument doc = new PDFDocument(Path.Combine(Path.GetTempPath(), "no such folder", "x.pdf"));
            doc.CurrentPage.Body.AddText("text");
            Assert.False(doc.Save());
            Assert.False(string.IsNullOrEmpty(doc.Error));
        }

        [Fact]
        public void CancelOnTheProgressWindowAbortsTheSave()
        {
            string path = TempPdf();
            PDFDocument doc = new PDFDocument(path);
            doc.CurrentPage.Body.AddText("text");
            Progress progress = new Progress();
            // The window is tied to this document before its button1 is clicked from the
            // psCreatingPage progress event, in the middle of Save.
            progress.doc = doc;
            progress.Show();
            doc.Progress += new ProgressEventHandler((sender, arg) =>
            {
                if (arg.Stage == ProgressStage.psCreatingPage) progress.button1.PerformClick();
            });
            // The click aborts the save: Save returns false, Aborted is set, and no file is left
            // behind.
            Assert.False(doc.Save());
            Assert.True(doc.Aborted);
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void EnumNamesAndValuesMatchTheSettingsAndTheUi()
        {
            // Unit labels and combo items show the plain names.
            Assert.Equal(new[] { "Pixel", "Inch", "Mm", "Cm" },
                new[] { UnitOfMeasure.uomPixels, UnitOfMeasure.uomInches, UnitOfMeasure.Millimeter, UnitOfMeasure.uomCentimeters }.Select(u => u.ToString()));
            Assert.Equal("Custom", PDFPageSize.PageCustom.ToString());
            // The settings loader parses names into combo indices.
            Assert.Equal(1, (int)Enum.Parse(typeof(PageMode), "UseOutlines"));
            Assert.Equal(5, (int)Enum.Parse(typeof(PageMode), "UseOC"));
            Assert.Equal(3, (int)Enum.Parse(typeof(PageLayout), "TwoColumnRight"));
            // Singlepage and SinglePage are the same value, so either spelling parses alike.
            Assert.Equal(PageLayout.SinglePage, PageLayout.Singlepage);
            Assert.Equal(2, (int)Enum.Parse(typeof(HorJust), HorJust.hjtRight.ToString()));
            Assert.Equal(PDFFontStyles.Bold, (PDFFontStyles)Enum.Parse(typeof(PDFFontStyles), PDFFontStyles.FONTSTYLE_BOLD.ToString()));
            Assert.Equal(Charset.csDefault, (Charset)(byte)1);
        }
    }
}
