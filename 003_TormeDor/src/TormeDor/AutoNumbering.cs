/*
 * Builds a PDF with two page-numbering ranges, lowercase Roman from the first page and decimal
 * restarting at 1 on a chapter page, then saves it and shows any error in a message box. All body
 * content goes through doc.CurrentPage, so each NewPage call moves later text, and the start index
 * of the second range, onto a fresh page.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using PDFTech;
namespace TormeDor
{
    class AutoNumbering
    {
        public static void CreatePDF()
        {
            PDFCreationOptions options = new PDFCreationOptions
            {
                Viewer = { PageMode = PageMode.UseMedia },
                ComplianceStandard = PDFStandards.PDF12
            };

            // Output and resource paths are relative to the working directory, so the "../Output
            // PDFs" and "../Resources" folders must exist one level up.
            PDFDocument doc = new PDFDocument("../Output PDFs/AutoNumbering.pdf", options);
            doc.AutoLaunch = true;

            doc.CurrentPage.Body.SetActiveFont("Helvetica", PDFFontStyles.Bold, 16);
            doc.CurrentPage.Body.SetTextAlignment(TextAlign.Left);
            doc.CurrentPage.Body.AddText("PAGE NUMBERING SAMPLE\r\n");
            doc.CurrentPage.Body.SetTextAlignment(TextAlign.AutoRight);
            //Appling numbering. Changes current page and subsequents
            PageNumberingRange range = doc.AddNumberingRange(0, 1);
            // The range starts at page index 0 with start value 1, so the first page is numbered
            // i, the next ii, and so on until the chapter range takes over.
            range.NumberingStyle = NumberingStyle.RomanLowercase;
            range.FontFace = "Arial";
            range.FontSize = 12;

            doc.CurrentPage.Body.SetActiveFont("Helvetica", PDFFontStyles.Regular, 14);
            // This repeats the previous call with the same face and size and adds the Navy colour.
            doc.CurrentPage.Body.SetActiveFont("Helvetica", PDFFontStyles.Regular, 14, Charset.ANSI, Color.Navy);
            doc.CurrentPage.Body.AddText("This sample shows how to add page numbers to pdf documents.\r\n" +
                "Page numbering for first 2 pages are Roman style.\r\n" + 
                "Chapter starts on physical page 3. The numbering starts from page 1.\r\n \r\n \r\n");

            //Change current page style
            doc.CurrentPage.Body.SetActiveFont("Helvetica", PDFFontStyles.Regular, 12, Charset.ANSI, Color.Black);
            doc.CurrentPage.Body.AddText(File.ReadAllText(@"../Resources/short-lorem.txt"));
            doc.NewPage();

            // The start index is read after NewPage, so the decimal range begins on the chapter
            // page and restarts at 1. If the intro text spilled onto a second page, this index is
            // 2 and physical page 3 is numbered 1.
            PageNumberingRange chapterRange = doc.AddNumberingRange(doc.CurrentPage.Index, 1);
            chapterRange.NumberingStyle = NumberingStyle.DecimalArabicNumbers;
            chapterRange.FontFace = "Arial";
            chapterRange.FontSize = 12;
            doc.CurrentPage.Body.SetActiveFont("Helvetica", PDFFontStyles.Regular, 14);
            // Half the body width and height with alignment Center/Middle puts "Chapter I" at the
            // middle of the page, with rotation 0.
            doc.CurrentPage.Body.TextOut(doc.CurrentPage.Body.Dimension.Width / 2, doc.CurrentPage.Body.Dimension.Height / 2,
                0, "Chapter I", HorJust.Center, VertJust.Middle);
            doc.NewPage();

            doc.CurrentPage.Body.SetActiveFont("Tahoma", PDFFontStyles.Regular, 12);
            doc.CurrentPage.Body.AddText(File.ReadAllText(@"../Resources/lorem.txt"));

            // Save returns false on failure and leaves the reason in doc.Error.
            if (!doc.Save())
                MessageBox.Show(doc.Error);
        }
    }
}
