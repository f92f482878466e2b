/*
 * Builds a one-page letter on top of a template PDF and signs it with a certificate loaded from a
 * PFX file. The letter text is written into the page body first. A visible signature box is then
 * added to the same page, and the document is saved last. If saving fails, the reason in doc.Error
 * is shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Data.OleDb;
using PDFTech;
using System.Drawing;



namespace TormeDor
{
    class SignDocument
    {
        public static void CreatePDF()
        {

            PDFCreationOptions options = new PDFCreationOptions();
            options.TemplateFileName = "../Resources/PDFTechLH.pdf";
            // The template page chosen here backs the new page, so the letter text is laid over
            // it.
            options.TemplatePageNumber = 1;
            PDFDocument doc = new PDFDocument("../Output PDFs/Signed.pdf", options);

           //  Display the PDF doc for viewing when it is generated.
            doc.AutoLaunch = true;
            PDFPage page = doc.CurrentPage;
            page.Body.SetTextAlignment(TextAlign.LINE_ALIGN_CENTER);
            page.Body.SetLineSpacing(3);
            page.Body.SetActiveFont("Verdana", PDFFontStyles.FONTSTYLE_NORMAL, 12);
            // The cursor position has to be set before the first AddText so the address block
            // starts at 133 and not at the top of the body.
            page.Body.SetCursorPos(133);
            page.Body.AddText("John Smith");
            page.Body.AddText("123 Cherry Lane");
            // Each AddText call appends to the body, and the trailing "\r\n\r\n" adds an empty
            // line before the salutation.
            page.Body.AddText("Atlanta, GA 30062" + "\r\n\r\n");
            page.Body.AddText("Dear Mr. Smith," + "\r\n\r\n");
            page.Body.AddText("Thank you for your interest in our products. We are very pleased to hear that PDFTechLib has been such a success in your organization." + "\r\n" +
                "As you know, we are continuously striving to improve our existing functionality and add new and clever features as suggested by our customers." + "\r\n\r\n" +
                "The success of PDFTechLib has been mostly because of customers such as yourself who took time out of their busy schedules to suggest new features and improvements." + "\r\n" +
                "Our team of developers have given their full attention to incoming customer requests and have placed these on the top of their to-do lists." + "\r\n\r\n" +
                "As a result, we are proud to say that we offer a first class product that has been the choice of select customers such as yourself." + "\r\n\r\n" +
                "We look forward to our continued partnership." + "\r\n\r\n");
            page.Body.AddText("Best regards," + "\r\n\r\n");
            page.Body.AddText("Sam Carter");
            page.Body.AddText("Sample Docs, Inc.");


           // Retrieve a certificate from a PFX      

            X509Certificate2 cert = new X509Certificate2("../Resources/MessageSigner.pfx", "<pfx-password>");
            
           // Create the signature in the specified page and at the specified position

            PDFDigitalSignature appearance = doc.AddSignature(cert, page, new RectangleF(0, 775, 333, 133));

            appearance.Reason = "I am the author of this document";
            appearance.ContactInfo = "Sample - Docs";
            appearance.Location = "NY - USA";
            // The |= keeps whatever flags the signature already has and adds the print flag to
            // them.
            appearance.Flags |= AnnotationFlag.ANNOT_PRINT;

            appearance.Caption = "Sample Docs";
            appearance.SetFont("Helvetica", 8, PDFFontStyles.FONTSTYLE_NORMAL, Charset.CS_ANSI, Color.Red);
            // The visible text takes the certificate's subject name and the local time when this
            // line runs.
            appearance.Text = "Digitally signed by: " + cert.SubjectName.Name + "\r\nSample - Docs\r\nReason: I have reviewed this document.\r\nDate: " + DateTime.Now.ToString();




            if (!doc.Save()) MessageBox.Show(doc.Error);

        }
    }
}
