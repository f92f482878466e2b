using System;
using PDFTech;

namespace TormeDor
{
   class XMLtoPDF
   {
      /// <summary>
      /// These are static fields because the static progress handler needs the document and the
      /// dialog.
      /// </summary>
      static PDFDocument doc;
      static Progress progress;
      public static void CreatePDF()
      {
         PDFCreationOptions options = new PDFCreationOptions();
         options.ComplianceStandard = PDFStandards.PDFv15;
         options.PageOrientation = PDFPageOrientation.Landscape;  //! Change the page orientation
         //! Change all the margins
         options.SetMargin(35, 100, 35, 100);
         doc = new PDFDocument(@"../Output PDFs/xmlsample.pdf", options);

         //! Set a header and show how to change its size
         doc.HeaderMargins.TopMargin = 30;
         doc.PageHeader.SetActiveFont("Arial", PDFFontStyles.Bold, 12);
         doc.PageHeader.SetTextAlignment(TextAlign.Left);
         doc.PageHeader.AddText("XML/XSL Grid Style Report Sample");
         doc.PageFooter.Shapes.DrawLine(new PDFPen());
         doc.PageFooter.AddText("XML/XSL Grid Style Report");

         // This first dialog only covers setup time. It is closed and replaced by a new one when
         // parsing starts.
         progress = new Progress();                //! Call the Progress Dialog and hide 
         progress.button1.Enabled = false;         //! the cancel button now but make sure
         progress.progressBar1.Enabled = false;    //! you enable it in the Progress event

         progress.Show();           //! Display Progress
         System.Windows.Forms.Application.DoEvents(); // Repaint the dialog.

         // Page index 0 is numbered 1, so the first page reads "Page 1".
         PageNumberingRange range = doc.AddNumberingRange(0, 1);
         range.NumberingStyle = NumberingStyle.Arabic;
         range.FontFace = "Arial";
         range.FontSize = 8;
         range.PageNumberPrefix = "Page ";

         doc.Progress += new ProgressEventHandler(doc_Progress);
         doc.AutoLaunch = true;

         // Resources is taken as a sibling of the current directory. The XML file, the XSL file
         // and the folder argument all come from it.
         String resources = new System.IO.DirectoryInfo(System.Environment.CurrentDirectory).Parent.FullName + "/Resources";
         doc.ImportXml(resources + "/Customers.xml", resources + "/customers.xsl", resources);

         progress.Close();//! Close the Progress Dialog
         System.Windows.Forms.Application.DoEvents(); // Repaint the dialog.
         if (!doc.Save())
            System.Windows.Forms.MessageBox.Show(doc.Error);
      }

      static void doc_Progress(object sender, ProgressEventArgs arg)
      {
         switch (arg.Stage)
         {
            case ProgressStage.ParsingStart:
               // Replaces the setup dialog with one that holds a reference to doc.
               progress.Close();
               progress = new Progress();                //! Call the Progress Dialog
               progress.doc = doc;
               progress.Show();
               progress.Refresh();
               break;
            case ProgressStage.ParsingActive:
               System.Windows.Forms.Application.DoEvents(); // Allow the Cancel Button to be clicked.
               // PercentDone must lie within the bar's Minimum..Maximum (0..100 by default), or
               // the ProgressBar setter throws.
               progress.progressBar1.Value = arg.PercentDone;
               break;
            case ProgressStage.ParsingFinish:
               // The dialog is disposed at ParsingFinish.
               progress.Dispose();                     //! Close the Progress Dialog
               break;
         }
      }
   }
}
