/*
 * Checks the barcode sample by reading its codes back. The sample program writes Barcode.pdf,
 * pdftoppm renders one page of it to a PNG, and ZXing decodes every symbol on that image so the
 * test can match format and text. A second test calls IsCodeValid on one valid EAN-13 and on
 * inputs that break their symbology's rules.
 */
extern alias TormeDorApp;

using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using PDFTech;
using PDFTech.Barcodes.Barcode1D;
using PDFTech.Barcodes.Barcode2D;
using Xunit;
using ZXing;

namespace Tests
{
    // PDFBarcodes: the codes are drawn as they read back.
    public class BarcodesTests
    {
        // Renders a page of the PDF and decodes every code ZXing.Net finds on it.
        static Result[] Decode(string pdf, int page)
        {
            string png = Path.Combine(Path.GetTempPath(), "barcodes-test");
            // The -singlefile option stops pdftoppm from adding a page number to the file name, so
            // the image is always at png + ".png". The same temp name is overwritten on each call.
            // The page is rendered at 200 dpi.
            Process.Start(new ProcessStartInfo("pdftoppm", "-png -r 200 -f " + page + " -l " + page + " -singlefile \"" + pdf + "\" " + png)
                { UseShellExecute = false }).WaitForExit();
            using (var bitmap = new Bitmap(png + ".png"))
            {
                var reader = new BarcodeReader { AutoRotate = false };
                reader.Options.TryHarder = true;
                // DecodeMultiple returns null when it finds no code, so an empty array is returned
                // in its place.
                return reader.DecodeMultiple(bitmap) ?? new Result[0];
            }
        }

        [Fact]
        public void BarcodesSampleDrawsCodesThatReadBack()
        {
            string path = TormeDorTests.Output("Barcode.pdf");
            // The sample writes its output itself, and path is where the assertions look for it.
            TormeDorApp::TormeDor.PDFBarcodes.CreatePDF();

            Result[] first = Decode(path, 1);
            Assert.Contains(first, r => r.BarcodeFormat == BarcodeFormat.CODE_128 && r.Text == "1112345678");
            Assert.Contains(first, r => r.BarcodeFormat == BarcodeFormat.EAN_13 && r.Text == "1234567891231");
            Result[] last = Decode(path, 6);
            Assert.Contains(last, r => r.BarcodeFormat == BarcodeFormat.QR_CODE && r.Text == "1234567890 PDFTech");
        }

        [Fact]
        public void IsCodeValidRejectsDataOutsideTheSymbology()
        {
            // The EAN-13 check digit is (10 − 99 mod 10) mod 10 = 1. The 99 comes from the first
            // twelve digits at weights 1,3,1,3…: 27 + 3·24. So the code ending in 1 passes and the
            // one ending in 4 fails.
            Assert.True(new Ean13("1234567891231", UnitOfMeasure.Millimeter).IsCodeValid());
            Assert.False(new Ean13("1234567891234", UnitOfMeasure.Millimeter).IsCodeValid());
            Assert.False(new Isbn("9756856008", UnitOfMeasure.Millimeter).IsCodeValid());
            // By the standards, POSTNET takes 5, 9 or 11 digits, Code 11 only digits and dashes,
            // Intelligent Mail a second digit from 0 to 4, and Pharmacode values up to 131070.
            Assert.False(new Postnet("1234", UnitOfMeasure.Millimeter).IsCodeValid());
            Assert.False(new Code11("12A", UnitOfMeasure.Millimeter).IsCodeValid());
            Assert.False(new IntelligentMail("15345678901234567890", UnitOfMeasure.Millimeter).IsCodeValid());
            Assert.False(new Pharmacode("131071", UnitOfMeasure.Millimeter).IsCodeValid());
            Assert.False(new MicroPdf417("1234567890 PDFTech", UnitOfMeasure.Millimeter).IsCodeValid());
        }
    }
}
