/*
 * Lays out HTML-tagged text in two justified columns of a PDF/A document that has a ruled header
 * and footer. The text is one block of markup with u, i, b, font, a and br tags. It is repeated so
 * there is enough of it, then passed to AddTaggedText, which interprets the tags. Alignment and
 * column count are set on the body before the text is added, so they apply to it. A failed save
 * shows doc.Error.
 */
using System.Windows.Forms;

using PDFTech;

namespace TormeDor
{
    class MultiColumnText
    {
        public static void CreatePDF()
        {
            // Declare a string with our text
            string strText = "We set out to create the most robust <u><i>PDF</i></u> generation tool for developers. Our <a href=\"http://www.pdf-library.example\"><font color='#0000F8'><b>PDFTechLib</b></font></a> is a full function class library developed with 100% Managed .NET code. You can use <a href=\"http://www.pdf-library.example\"><font color='#0000F8'><b>PDFTechLib</b></font></a> to enhance your applications and deliver advanced <u><i>PDF</i></u> generation functionality. You can use it to build reports, generate response letters, build mail merge applications, fill server side forms and much more.<br/><br/>Our desktop tools will allow you to create robust <u><i>PDF</i></u> documents from text, extract text from <u><i>PDF</i></u> documents, Split and Merge previously created <u><i>PDF</i></u> documents and generate <u><i>PDF</i></u> documents from various image formats. We will continue to introduce additional desktop and server side tools.<br/><br/>In the course of our development, we strive to deliver functionality that keeps our developers in compliance with the growing number of standards and specs. Using <a href=\"http://www.pdf-library.example\"><font color='#0000F8'><b>PDFTechLib</b></font></a>, you will be able to develop code that delivers standards based <u><i>PDF</i></u> documents that are not only 100% compliant with the <u><i>PDF</i></u> Standard but also compliant with the new <u><i>PDF/A</i></u> standard. The <u><i>PDF/A</i></u> standard is a new stardard that outlines the rules for archiving documents so that they can viewed and accessed just the way it was created many years from now.<br/><br/>Working with our tools and <a href=\"http://www.pdf-library.example\"><font color='#0000F8'><b>PDFTechLib</b></font></a> is easy. We are continuously working on sample applications to assist you in your development cycle. We realize that creating <u><i>PDF</i></u> documents may only be a small part of your development effort so we have made every effort to allow the creation of <u><i>PDF</i></u> document with only a few lines of code.<br/><br/>";
            PDFCreationOptions opts = new PDFCreationOptions();
            // The compliance standard is set in the creation options, which are passed to the
            // PDFDocument constructor below.
            opts.ComplianceStandard = PDFStandards.PDFA;

            PDFDocument doc = new PDFDocument("../Output PDFs/taggedText.pdf", opts);
            doc.PageHeader.SetTextAlignment(TextAlign.Left);
            doc.PageHeader.AddText("Text with HTML Tags");
            // The left alignment applies to the caption added before this call; header content
            // added after it uses centred alignment.
            doc.PageHeader.SetTextAlignment(TextAlign.Center);
            doc.PageHeader.Shapes.DrawLine(new PDFPen());

            // The right side is evaluated with the original value, so the result holds five
            // copies. If the block is L characters long, strText becomes L + 4L = 5L characters.
            strText += strText + strText + strText + strText;
            doc.AutoLaunch = true;

            // Set the current alignment to justified.
            doc.CurrentPage.Body.SetTextAlignment(TextAlign.Justified);
            // Set the column count to 2.
            doc.CurrentPage.Body.SetColumnCount(ColumnCount.TWO);
            // Add some tagged text.
            doc.CurrentPage.Body.AddTaggedText(strText);

            doc.PageFooter.Shapes.DrawLine(new PDFPen());
            doc.PageFooter.AddText("Text with HTML Tags");

            if (!doc.Save())
                MessageBox.Show(doc.Error);
        }
    }
}
