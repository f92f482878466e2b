/*
 * Runs the sample programs that work on existing PDFs and reads their output back. PdfPig checks
 * page text, PDFsharp checks form fields, annotations and signature dictionaries, and the poppler
 * tools pdfinfo, pdfsig and pdffonts report encryption, signature validity and font embedding. The
 * last two tests build documents directly through PDFDocument to check the key-size, permission
 * and PDF/A options. They write to uniquely named temp files.
 */
extern alias TormeDorApp;

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using PDFTech;
using UglyToad.PdfPig;
using Xunit;
using Sharp = PdfSharp.Pdf;

namespace Tests
{
    // The samples on existing PDFs (templates, forms, stamps, security, signatures) and the rules they rest on.
    public class ExistingPdfTests
    {
        /// <summary>
        /// Joins the words PdfPig finds on a 1-based page with single spaces, so phrases of several
        /// words can be matched with Contains.
        /// </summary>
        static string Text(PdfDocument pdf, int page)
        {
            return string.Join(" ", pdf.GetPage(page).GetWords().Select(w => w.Text));
        }

        internal static string Run(string program, string arguments)
        {
            var info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(info))
            {
                // Standard output is read to the end before waiting. Waiting first could block if
                // the child process fills the pipe. Standard error is not captured.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void TemplatesWritesTheLetterOverTheLetterhead()
        {
            string path = TormeDorTests.Output("Templates.pdf");
            TormeDorApp::TormeDor.Templates.CreatePDF();

            using (PdfDocument pdf = PdfDocument.Open(path))
            {
                string text = Text(pdf, 1);
                Assert.Contains("Sample Docs, Inc.", text);
                // Only the first four space-separated words of the lorem text are checked, and the
                // file path is relative to the working directory.
                Assert.Contains(string.Join(" ", File.ReadAllText("../Resources/short-lorem.txt").Split(' ').Take(4)), text);
            }
        }

        [Fact]
        public void FormFillFillsTheFieldsAndFlattensThem()
        {
            string path = TormeDorTests.Output("formfill.pdf");
            TormeDorApp::TormeDor.FormFill.CreatePDF();

            using (PdfDocument pdf = PdfDocument.Open(path))
            {
                string text = Text(pdf, 1);
                foreach (string value in new[] { "Jim Smith", "Acme Corp. Inc.", "123,123213", "567890" })
                    Assert.Contains(value, text);
                // Flattening means no AcroForm is left and page one has no annotations, so the
                // values exist only as page content.
                Assert.False(pdf.TryGetForm(out _));
                Assert.Empty(pdf.GetPage(1).ExperimentalAccess.GetAnnotations());
            }
        }

        [Fact]
        public void FormFillwithFDFPutsTheFdfValuesInTheFields()
        {
            string path = TormeDorTests.Output("formfillwidthfdf.pdf");
            TormeDorApp::TormeDor.FormFillwithFDF.CreatePDF();

            // Here the fields stay live, so values are read from PDFsharp's field objects, not
            // from page text.
            using (Sharp.PdfDocument pdf = Sharp.IO.PdfReader.Open(path, Sharp.IO.PdfDocumentOpenMode.Import))
            {
                var fields = pdf.AcroForm.Fields;
                Assert.Equal("Mary Johnson", ((Sharp.AcroForms.PdfTextField)fields["f1_01(0)"]).Text);
                Assert.Equal("998,877665", ((Sharp.AcroForms.PdfTextField)fields["f1_07(0)"]).Text);
                Assert.True(((Sharp.AcroForms.PdfCheckBoxField)fields["c1_06(0)"]).Checked);
                Assert.False(((Sharp.AcroForms.PdfCheckBoxField)fields["c1_01(0)"]).Checked);
            }
        }

        [Fact]
        public void StampPDFStampsPageOneAndMarksPageTwo()
        {
            // Resources/taggedText.pdf ships with another part; a two-page stand-in serves when it is missing.
            string source = Path.Combine(TormeDorTests.Root, "003_TormeDor", "Resources", "taggedText.pdf");
            bool standIn = !File.Exists(source);
            // The sample needs a two-page source: it stamps page one and marks page two.
            if (standIn)
            {
                var doc = new PDFDocument(source);
                doc.CurrentPage.Body.AddText("First page\fSecond page");
                Assert.True(doc.Save(), doc.Error);
            }
            try
            {
                string path = TormeDorTests.Output("stamps.pdf");
                TormeDorApp::TormeDor.StampPDF.CreatePDF();

                using (Sharp.PdfDocument pdf = Sharp.IO.PdfReader.Open(path, Sharp.IO.PdfDocumentOpenMode.Import))
                {
                    // Single() fails unless page one carries exactly one annotation.
                    Sharp.PdfDictionary stamp = pdf.Pages[0].Annotations.Cast<Sharp.PdfDictionary>().Single();
                    Assert.Equal("/Stamp", stamp.Elements.GetName("/Subtype"));
                    Assert.Equal("/Approved", stamp.Elements.GetName("/Name"));
                    // /CA is the annotation's opacity, here half.
                    Assert.Equal(0.5, stamp.Elements.GetReal("/CA"));
                }
                using (PdfDocument pdf = PdfDocument.Open(path))
                {
                    Assert.Contains("Stamp Sample", Text(pdf, 1));
                    // The glyphs are joined with no separator, so the match does not depend on how
                    // PdfPig groups them into words.
                    Assert.Contains("Confidential", string.Concat(pdf.GetPage(2).Letters.Select(l => l.Value)));
                }
            }
            finally
            {
                // Only a file this test wrote is deleted, so an existing taggedText.pdf is kept.
                if (standIn) File.Delete(source);
            }
        }

        [Fact]
        public void EncryptionOpensOnlyWithThePasswordAndIsAes256()
        {
            string path = TormeDorTests.Output("Encryption.pdf");
            TormeDorApp::TormeDor.Encryption.CreatePDF();

            // Opening without the password must throw, of any exception type.
            Assert.ThrowsAny<Exception>(() => PdfDocument.Open(path).Dispose());
            using (PdfDocument pdf = PdfDocument.Open(path, new ParsingOptions { Password = "topsecret" }))
                Assert.Contains("Top Secret", string.Concat(pdf.GetPage(1).Letters.Select(l => l.Value)));
            // The -upw option gives pdfinfo the user password, so it can report the encryption
            // algorithm.
            Assert.Contains("algorithm:AES-256", Run("pdfinfo", "-upw topsecret \"" + path + "\""));
        }

        [Fact]
        public void SignDocumentSignsWithTheSamplesReasonAndLocation()
        {
            string path = TormeDorTests.Output("Signed.pdf");
            TormeDorApp::TormeDor.SignDocument.CreatePDF();

            string report = Run("pdfsig", "\"" + path + "\"");
            Assert.Contains("Signature is Valid", report);
            Assert.Contains("Message Signer", report);
            using (Sharp.PdfDocument pdf = Sharp.IO.PdfReader.Open(path, Sharp.IO.PdfDocumentOpenMode.Import))
            {
                // The first form field is taken as the signature. Its /V dictionary holds the
                // signer's /Reason and /Location.
                Sharp.PdfDictionary value = pdf.AcroForm.Fields[0].Elements.GetDictionary("/V");
                Assert.Equal("I am the author of this document", value.Elements.GetString("/Reason"));
                Assert.Equal("NY - USA", value.Elements.GetString("/Location"));
            }
        }

        [Fact]
        public void OrderFormFillsTheLandscapeFormFromTheXml()
        {
            string path = TormeDorTests.Output("OrderForm.pdf");
            TormeDorApp::TormeDor.OrderForm.CreatePDF();

            using (PdfDocument pdf = PdfDocument.Open(path))
            {
                Assert.Equal(1, pdf.NumberOfPages);
                // 792 points is 11 inches, the long side of a Letter page, so the width shows
                // landscape. The precision 0 compares after rounding to whole points.
                Assert.Equal(792, pdf.GetPage(1).Width, 0);
                string text = Text(pdf, 1);
                foreach (string value in new[] { "ORDER FORM", "John Smith", "Jane Doe", "Toner cartridge", "486.50", "PO-2024-0315" })
                    Assert.Contains(value, text);
            }
        }

        // TextToPDF's 128-bit radio button with "deny printing": RC4 with a 128-bit key, printing not permitted.
        [Fact]
        public void KeySizeAndProtectionOptionsChooseTheEncryption()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            var options = new PDFCreationOptions { UserPassword = "user", OwnerPassword = "owner" };
            options.EncryptionKeySize = EncryptionKeySize.Encryption128Bit;
            options.ProtectionOptions = PDFCryptoOptions.DenyPrinting;
            var doc = new PDFDocument(path, options);
            doc.CurrentPage.Body.AddText("Protected text");
            Assert.True(doc.Save(), doc.Error);

            Assert.Contains("print:no", Run("pdfinfo", "-upw user \"" + path + "\""));
            // Code page 28591 (ISO-8859-1) maps each byte to one character, so the binary file can
            // be searched with a regex without decoding errors.
            string file = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(path));
            // The [^>]* part keeps /Filter /Standard and /Length 128 inside one dictionary.
            // /Length is the key size in bits.
            Assert.Matches(@"/Filter\s*/Standard[^>]*/Length\s*128", file);
            File.Delete(path);
        }

        // TextToPDF's PDF/A option with a custom schema kept in the document info: the file's XMP identifies it as PDF/A-1b.
        [Fact]
        public void PdfAWritesThePdfA1bLabelAndTheSchema()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            var options = new PDFCreationOptions { ComplianceStandard = PDFStandards.psStandardPDFA };
            var doc = new PDFDocument(path, options);
            PDFMetaDataSchema schema = doc.AddSchema();
            schema.Name = "PDF Technologies (http://ns.pdf-technologies.com/schema/pdf/1.4/)";
            schema.Properties.Add("Department", "Sales & Marketing");
            schema.StoreSchemaInDocInfo = true;
            doc.CurrentPage.Body.AddText("Archived text");
            Assert.True(doc.Save(), doc.Error);

            // An empty Error after the check means PDFOperation reported no failure.
            var check = new PDFOperation(path, "");
            Assert.True(check.IsContainingPDFALabel());
            Assert.Equal("", check.Error);
            check.Close();
            using (PdfDocument pdf = PdfDocument.Open(path))
            {
                Assert.True(pdf.TryGetXmpMetadata(out var xmp));
                string xml = Encoding.UTF8.GetString(xmp.GetXmlBytes().ToArray());
                // Conformance level B is the "b" in PDF/A-1b. The part number is not checked here.
                Assert.Contains("<pdfaid:conformance>B</pdfaid:conformance>", xml);
                // In the XMP the ampersand is escaped as &amp;, and the property takes the
                // schema's prefix.
                Assert.Contains("Sales &amp; Marketing</pdftechnologies:Department>", xml);
                var info = pdf.Information.DocumentInformationDictionary.Data;
                // The document info dictionary keeps the raw, unescaped string.
                Assert.Equal("Sales & Marketing", ((UglyToad.PdfPig.Tokens.StringToken)info["Department"]).Data);
            }
            // pdffonts: every font's "emb" column says yes.
            string[] fonts = Run("pdffonts", "\"" + path + "\"").Split('\n').Skip(2).Where(l => l.Trim().Length > 0).ToArray();
            Assert.NotEmpty(fonts);
            // After the name, type and encoding columns come emb, sub and uni (each yes or no),
            // then the object and generation numbers. The regex anchors on these from the end of
            // the line, so it needs emb to be yes.
            Assert.All(fonts, l => Assert.Matches(@"\syes\s+(yes|no)\s+(yes|no)\s+\d+\s+\d+\s*$", l));
            File.Delete(path);
        }
    }
}
