/*
 * Runs the text-layout samples and checks what lands on the page through PdfPig: where words sit,
 * in points from the bottom-left origin, and which letters each page holds. Font embedding is read
 * raw through PdfSharp. The last test builds a document with two columns, a numbering range and a
 * watermark, then follows the body text across columns and pages.
 */
extern alias TormeDorApp;

using System;
using System.IO;
using System.Linq;
using PDFTech;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using UglyToad.PdfPig.Content;
using Xunit;
using PigDocument = UglyToad.PdfPig.PdfDocument;

namespace Tests
{
    // Text layout, fonts and page furniture: the samples TextAreas, AutoNumbering, UnicodeLatin, UnicodeFarEast, Watermarks.
    public class TextLayoutTests
    {
        /// <summary>
        /// Letters are joined with no spaces, so the strings looked for below are written without
        /// them, as in "großenWert".
        /// </summary>
        static string Text(Page page) { return string.Concat(page.Letters.Select(l => l.Value)); }

        [Fact]
        public void TextAreasAlignClipAndFlowOut()
        {
            string path = TormeDorTests.Output("TextBoxes.pdf");
            TormeDorApp::TormeDor.TextAreas.CreatePDF();

            using (PigDocument pdf = PigDocument.Open(path))
            {
                Page page = pdf.GetPage(1);
                Word[] words = page.GetWords().ToArray();
                // The first area is right aligned: its lines end by the box's right side, 277 px = 207.75 pt.
                Assert.InRange(words.First(w => w.Text == "are").BoundingBox.Right, 204, 207.75);
                Assert.InRange(words.First(w => w.Text == "aligned.").BoundingBox.Right, 204, 207.75);
                Assert.Contains("rotated", Text(page));
                // The clipped box shows its first lines only; the other's text goes on below its bottom (728 px = 546 pt).
                Assert.DoesNotContain(words, w => w.Text == "allowed");
                Assert.True(page.Height - words.Single(w => w.Text == "enough.").BoundingBox.Bottom > 546);
            }
        }

        [Fact]
        public void AutoNumberingPutsRomanThenArabicNumbers()
        {
            string path = TormeDorTests.Output("AutoNumbering.pdf");
            TormeDorApp::TormeDor.AutoNumbering.CreatePDF();

            using (PigDocument pdf = PigDocument.Open(path))
            {
                Assert.True(pdf.NumberOfPages > 4);
                Assert.Contains("Chapter I", Text(pdf.GetPage(3)));
                for (int i = 1; i <= pdf.NumberOfPages; i++)
                {
                    // PdfPig's y grows upward, so the smallest Bottom marks the word nearest the
                    // page foot, the page number. Page 1 reads "i", page 2 "ii", and page 5 "3".
                    Word number = pdf.GetPage(i).GetWords().OrderBy(w => w.BoundingBox.Bottom).First();
                    Assert.Equal(i == 1 ? "i" : i == 2 ? "ii" : (i - 2).ToString(), number.Text);
                }
            }
        }

        [Fact]
        public void UnicodeLatinWritesTheElevenLanguages()
        {
            string path = TormeDorTests.Output("UnicodeLatin.pdf");
            TormeDorApp::TormeDor.UnicodeLatin.CreatePDF();

            using (PigDocument pdf = PigDocument.Open(path))
            {
                string text = string.Concat(pdf.GetPages().Select(Text));
                foreach (string s in new[] { "100%managedC#code", "belangrijkis", "l’importancedelaconfidentialité",
                    "großenWert", "θεωρείότιτοαπόρρητο", "quantosiaimportante", "reconhecemosqueaprivacidade",
                    "protejeazaintimitatea", "признаетважностьконфиденциальности", "reconocemosquelaprivacidad", "sekretessärviktigt" })
                    Assert.Contains(s, text);
            }
        }

        [Fact]
        public void UnicodeFarEastWritesTheFourTextsInEmbeddedFonts()
        {
            string path = TormeDorTests.Output("UnicodeFarEast.pdf");
            TormeDorApp::TormeDor.UnicodeFarEast.CreatePDF();

            using (PigDocument pdf = PigDocument.Open(path))
            {
                string text = string.Concat(pdf.GetPages().Select(Text));
                foreach (string s in new[] { "承认隐私的重要性", "非常重視隱私的問題", "プライバシーの重要性を認識", "개인정보/청소년보호정책을" })
                    Assert.Contains(s, text);
            }
            using (PdfSharp.Pdf.PdfDocument pdf = PdfReader.Open(path, PdfDocumentOpenMode.Import))
            {
                PdfDictionary fonts = pdf.Pages[0].Resources.Elements.GetDictionary("/Font");
                // Composite /Type0 fonts lead to their first descendant font, and a /FontFile2 in
                // its descriptor means an embedded TrueType program.
                string[] embedded = fonts.Elements.Keys.Select(k => fonts.Elements.GetDictionary(k))
                    .Where(f => f.Elements.GetName("/Subtype") == "/Type0")
                    .Select(f => f.Elements.GetArray("/DescendantFonts").Elements.GetDictionary(0))
                    .Where(f => f.Elements.GetDictionary("/FontDescriptor").Elements.ContainsKey("/FontFile2"))
                    .Select(f => f.Elements.GetName("/BaseFont")).ToArray();
                // Contains rather than equality, because a /BaseFont may carry a subset tag before
                // the family name.
                Assert.Contains(embedded, n => n.Contains("Droid Sans Fallback"));
                Assert.Contains(embedded, n => n.Contains("NanumGothic"));
            }
        }

        [Fact]
        public void WatermarksPutsTheTextDiagonallyOnEveryPage()
        {
            string path = TormeDorTests.Output("Watermarks.pdf");
            TormeDorApp::TormeDor.Watermarks.CreatePDF();

            using (PigDocument pdf = PigDocument.Open(path))
                foreach (Page page in pdf.GetPages())
                {
                    // Other is PdfPig's orientation for letters neither horizontal nor at a right
                    // angle. Only the diagonal watermark is picked, and it must spell exactly
                    // "Approved" on each page.
                    Letter[] mark = page.Letters.Where(l => l.TextOrientation == TextOrientation.Other).ToArray();
                    Assert.Equal("Approved", string.Concat(mark.Select(l => l.Value)));
                }
        }

        [Fact]
        public void BodyTextFlowsColumnToColumnThenPageToPageUnderTheNumbersAndWatermark()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            PDFCreationOptions options = new PDFCreationOptions();
            options.Watermark.SetText("DRAFT", "Times New Roman", System.Drawing.Color.Red, false, false);
            PDFDocument doc = new PDFDocument(path, options);
            // Numbering starts at page index 0 with 5, so the first page reads "Page 5 end" and
            // the second "Page 6 end".
            PageNumberingRange range = doc.AddNumberingRange(0, 5);
            range.PageNumberPrefix = "Page ";
            range.PageNumberSuffix = " end";
            range.VerticalAlign = VertJust.TOP;
            range.HorizontalAlign = HorJust.Left;
            // With two columns, 150 lines fill both columns of the first page and go on to a
            // second page, exactly two pages in all.
            doc.CurrentPage.Body.SetColumnCount((ColumnCount)2);
            for (int i = 1; i <= 150; i++)
                doc.CurrentPage.Body.AddText("Line" + i + "\r\n");
            Assert.True(doc.Save(), doc.Error);

            using (PigDocument pdf = PigDocument.Open(path))
            {
                Assert.Equal(2, pdf.NumberOfPages);
                Word[] words = pdf.GetPage(1).GetWords().ToArray();
                // Words whose bottom is more than 756 pt up, within 36 pt of the 792 pt page top,
                // form the top-aligned page number, read left to right.
                Word[] number = words.Where(w => w.BoundingBox.Bottom > 792 - 36).OrderBy(w => w.BoundingBox.Left).ToArray();
                Assert.Equal("Page 5 end", string.Join(" ", number.Select(w => w.Text)));
                Assert.Equal(54, number[0].BoundingBox.Left, 0); // at the left margin, 72 px
                // Line60 starting past 300 pt, about the middle of a 612 pt page, shows it went
                // into the second column.
                Assert.True(words.Single(w => w.Text == "Line60").BoundingBox.Left > 300);
                Assert.Contains("Page 6 end", string.Join(" ", pdf.GetPage(2).GetWords().Select(w => w.Text)));
                // The watermark is also drawn on the page the flow added.
                Assert.Contains("DRAFT", Text(pdf.GetPage(2)));
            }
            File.Delete(path);
        }
    }
}
