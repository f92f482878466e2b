/*
 * Converts an HTML file into a PDF with a ruled footer and numbered pages, and shows a progress
 * form during the conversion. CreatePDF and the doc_Progress handler share the static doc and
 * progress fields. While ImportHTML runs, the handler replaces the form, moves its bar and
 * disposes it. A failed save shows doc.Error.
 */
using System;
using System.IO;
using System.Windows.Forms;

using PDFTech;

namespace TormeDor
{
    class HTMLtoPDF
    {
        private static PDFDocument doc;
        private static Progress progress;

        public static void CreatePDF()
        {
            PDFCreationOptions opts = new PDFCreationOptions();
            opts.BottomMargin = 120;

            doc = new PDFDocument("../Output PDFs/HTMLtoPDF.pdf", opts);

            doc.PageFooter.Shapes.DrawLine(new PDFPen());
            doc.PageFooter.AddText("HTML to PDF sample.");

            progress = new Progress();
            progress.doc = doc;
            progress.button1.Enabled = false;
            progress.progressBar1.Enabled = false;
            progress.Show();

            // Lets the new form paint before ImportHTML occupies the UI thread.
            Application.DoEvents();

            PageNumberingRange range = doc.AddNumberingRange(0, 1);
            range.NumberingStyle = NumberingStyle.Numeric;
            range.FontFace = "Arial";
            range.FontSize = 8;
            range.PageNumberPrefix = "Page ";

            // The handler is subscribed before ImportHTML so that the import's progress reports
            // reach doc_Progress.
            doc.Progress += new ProgressEventHandler(doc_Progress);
            doc.AutoLaunch = true;

            DirectoryInfo root = new DirectoryInfo(Environment.CurrentDirectory);
            // The HTML is looked up under the parent of the working directory, not under the
            // working directory itself.
            string appPath = root.Parent.FullName;
            doc.ImportHTML(appPath + "/Resources/alice in wonderland/alice.htm");

            progress.Close();
            Application.DoEvents();

            if (!doc.Save())
                MessageBox.Show(doc.Error);
        }

        static void doc_Progress(object sender, ProgressEventArgs arg)
        {
            switch (arg.Stage)
            { 
                case ProgressStage.Started:
                    progress.Close();
                    progress = new Progress();
                    progress.doc = doc;
                    progress.Show();
                    progress.Refresh();
                    break;

                case ProgressStage.Process:
                    // Processes pending messages so the form can repaint between reports.
                    Application.DoEvents();
                    progress.progressBar1.Value = arg.PercentDone;
                    break;

                case ProgressStage.Complete:
                    progress.Dispose();
                    break;
            }
        }
    }
}
