// TormeDor and TextToPDF both hold the global Progress form: TormeDor's types are reached through an alias.
extern alias TormeDorApp;

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UglyToad.PdfPig;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // The TormeDor jobs, run from 003_TormeDor/bin as the program runs them.
    public class TormeDorTests
    {
        /// <summary>
        /// Walks up from the test assembly's base directory, one parent at a time, until it reaches
        /// the folder holding PDFTechSamples.sln, and returns that folder's full path.
        /// </summary>
        internal static string Root
        {
            get
            {
                DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "PDFTechSamples.sln")))
                    dir = dir.Parent;
                return dir.FullName;
            }
        }

        internal static string Output(string name)
        {
            string bin = Path.Combine(Root, "003_TormeDor", "bin");
            // The current directory is set to 003_TormeDor/bin because the jobs are expected to
            // write under ../Output PDFs from there, the same folder this method creates and
            // returns a path into.
            Environment.CurrentDirectory = bin;
            Directory.CreateDirectory(Path.Combine(bin, "..", "Output PDFs"));
            string path = Path.GetFullPath(Path.Combine(bin, "..", "Output PDFs", name));
            // File.Delete does nothing when the file is absent, and deleting first means any file
            // found later was written by this test.
            File.Delete(path);
            return path;
        }

        [Fact]
        public void TextLinesWritesTheNineAlignments()
        {
            string path = Output("TextLines.pdf");
            TormeDorApp::TormeDor.TextLines.CreatePDF();

            using (PdfDocument pdf = PdfDocument.Open(path))
            {
                // Joining the page's words with spaces lets multi-word labels such as "Top left
                // align" be matched as one substring.
                string text = string.Join(" ", pdf.GetPage(1).GetWords().Select(w => w.Text));
                Assert.Contains("TEXT ALIGNMENT", text);
                foreach (string row in new[] { "Top", "Middle", "Bottom" })
                    foreach (string column in new[] { "left", "center", "right" })
                        Assert.Contains(row + " " + column + " align", text);
            }
        }

        [Fact]
        public void MainWindowRunsTheSelectedSample()
        {
            string path = Output("TextLines.pdf");
            using (TormeDorApp::TormeDor.MainForm form = new TormeDorApp::TormeDor.MainForm())
            {
                form.Show();
                // Find with true also searches nested controls, and the first match is taken.
                ListBox list = (ListBox)form.Controls.Find("listSamples", true)[0];
                // The list must hold 24 samples before TextLines is selected and the create button
                // is clicked.
                Assert.Equal(24, list.Items.Count);
                list.SelectedItem = "TextLines";
                ((Button)form.Controls.Find("buttonCreate", true)[0]).PerformClick();
            }
            Assert.True(File.Exists(path));
        }
    }
}
