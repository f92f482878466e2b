/*
 * Drives the TextToPDF window the way a user would. Each test shows the form, sets its controls by
 * name, and presses buttons through Click, whose timer answers the file dialog or message box the
 * press opens. The generate test checks the written PDFs with PdfPig and with the pdfinfo and
 * pdfsig tools. The settings test compares a recursive dump of every control's value before saving
 * and after loading. Files go to one folder under the temp path, and NewFile clears each one by
 * name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using PDFTech;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Annotations;
using UglyToad.PdfPig.Content;
using Xunit;

namespace Tests
{
    // TextToPDF driven through its window's controls, as a user drives it.
    public class TextToPdfTests
    {
        /// <summary>
        /// One folder under the temp path, shared by every test of this class.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "TextToPdfTests");

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches every nested container; a name that is not found throws on [0].
            return (T)form.Controls.Find(name, true)[0];
        }

        // Clicks the button on its tab and answers the dialog the click opens: a file dialog (Mono's) gets
        // the file name and its Save or Open button; a message box is closed and its text returned.
        internal static string Click(Form form, string button, string fileName = null)
        {
            Button b = Find<Button>(form, button);
            // Each enclosing tab page is selected, innermost first, so the button is on screen as
            // it is when a user clicks it.
            for (Control c = b.Parent; c != null; c = c.Parent)
                if (c is TabPage) ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            string message = null;
            // PerformClick blocks while the dialog runs its own message loop, and the timer's
            // ticks still arrive on that loop, which is how the dialog gets answered.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        // Mono's message box keeps its text in the private msgbox_text field, so
                        // finding that field tells a message box from a file dialog.
                        FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (text != null)
                        {
                            message = (string)text.GetValue(dialog);
                            dialog.DialogResult = DialogResult.OK;
                            // Setting DialogResult closes the modal box, and returning leaves any
                            // further dialog to a later tick.
                            return;
                        }
                        // For a file dialog, the combo box level with the "File name:" label,
                        // within 10 px, takes the name. First throws if the modal form is neither
                        // kind.
                        Control label = dialog.Controls.Cast<Control>().First(c => c.Text == "File name:");
                        dialog.Controls.OfType<ComboBox>().First(c => Math.Abs(c.Top - label.Top) < 10).Text = fileName;
                        dialog.Controls.OfType<Button>().First(c => c.Text == "Save" || c.Text == "Open").PerformClick();
                        return;
                    }
                };
                timer.Start();
                b.PerformClick();
            }
            // The result is null when no message box appeared, which callers assert for a
            // successful run.
            return message;
        }

        static string NewFile(string name)
        {
            // The file is deleted first so the asserts see only what this run writes; File.Delete
            // does nothing when the file is absent.
            Directory.CreateDirectory(Dir);
            string path = Path.Combine(Dir, name);
            File.Delete(path);
            return path;
        }

        [Fact]
        public void GeneratesThePdfWithTheOptionsOfItsTabs()
        {
            string text = NewFile("notes"), pdf = NewFile("notes.pdf");
            // Eighty lines are written in Windows-1252, where "café" takes one byte per letter,
            // and it must come out as "café" in the PDF.
            File.WriteAllText(text, string.Concat(Enumerable.Range(1, 80).Select(i => "Line " + i + " of the café notes\r\n")),
                Encoding.GetEncoding(1252));
            using (Form form = new TextToPDF.frmTextToPDF())
            {
                form.Show();
                // A text file whose name has no extension gets its PDF's name beside it.
                Click(form, "btnOpenTextFile", text);
                // "notes" has no extension, so the PDF name becomes "notes.pdf" in the same
                // folder.
                Assert.Equal(pdf, Find<TextBox>(form, "txtPDFfilename").Text);
                // A logo 10 inches down the portrait Letter page stays there through a change of unit and of page size.
                NumericUpDown logoY = Find<NumericUpDown>(form, "nmLogoCustomY");
                logoY.Value = 10;
                Find<ComboBox>(form, "cmbMeasure").SelectedItem = UnitOfMeasure.Cm;
                // Switching to cm and back to inch converts the value twice, and the Legal size
                // change must leave it at 10 as well.
                Find<ComboBox>(form, "cmbMeasure").SelectedItem = UnitOfMeasure.Inch;
                Find<TextBox>(form, "txtTitle").Text = "Quarterly notes";
                Find<TextBox>(form, "txtAuthor").Text = "R. Tester";
                Find<ComboBox>(form, "cmbPageSize").SelectedItem = PDFPageSize.PS_LEGAL;
                Assert.Equal(10, logoY.Value);
                Find<RadioButton>(form, "rbLandscape").Checked = true;
                Find<NumericUpDown>(form, "nmMarginLeft").Value = 1.5m;
                Find<TextBox>(form, "TxtHeaderText").Text = "Notes of";
                Find<ComboBox>(form, "comboBox1").SelectedItem = "yyyy-mm-dd";
                Click(form, "button14");
                Find<ComboBox>(form, "cmbColumn").SelectedIndex = 1;
                Find<CheckBox>(form, "checkBox7").Checked = true;
                Find<TextBox>(form, "textBox10").Text = "Page ";
                Find<CheckBox>(form, "chbProtectionEnabled").Checked = true;
                // The chained assignment puts "owner" in both the owner password box and textBox2.
                Find<TextBox>(form, "txtOwnerPass").Text = Find<TextBox>(form, "textBox2").Text = "owner";
                // Only index 0 is checked, which pdfinfo later reports as print:yes copy:no.
                Find<CheckedListBox>(form, "clbCriptoOptions").SetItemChecked(0, true); // Allow Printing
                Find<TextBox>(form, "txtWatermarkText").Text = "DRAFT";
                Find<ComboBox>(form, "cmbStampIcon").SelectedItem = RubberStampAnnotationIcon.SI_APPROVED;
                // The generator must open the text file for reading only, allowing other readers.
                // Otherwise its open fails here and Click returns an error message instead of
                // null.
                using (File.Open(text, FileMode.Open, FileAccess.Read, FileShare.Read)) // the text file is open in a reader that lets others only read it
                    Assert.Null(Click(form, "btnGenerate"));
                // A second conversion without the watermark leaves it out; its stamp is moved by 1 x 0.5 inches; it is not
                // encrypted and is signed with the certificate of the user's store (certmgr puts it there, with its key).
                Find<TextBox>(form, "txtWatermarkText").Text = "";
                // certmgr runs twice, first adding the certificate to the My store and then
                // importing its key, so the program can sign with it.
                foreach (string command in new[] { "-add", "-importKey" })
                    ExistingPdfTests.Run("certmgr", command + " -c -p \"<pfx-password>\" My \"" +
                        Path.Combine(TormeDorTests.Root, "003_TormeDor", "Resources", "MessageSigner.pfx") + "\"");
                Find<CheckBox>(form, "chbProtectionEnabled").Checked = false;
                Find<TextBox>(form, "textBox13").Text = "Message Signer";
                Find<NumericUpDown>(form, "nmStampCustomX").Value = 1;
                Find<NumericUpDown>(form, "nmStampCustomY").Value = 0.5m;
                Find<TextBox>(form, "txtPDFfilename").Text = NewFile("notes2.pdf");
                Assert.Null(Click(form, "btnGenerate"));
            }

            // The first file's stamp rectangle, kept to measure the second file's offset.
            UglyToad.PdfPig.Core.PdfRectangle stamp;
            using (PdfDocument document = PdfDocument.Open(pdf))
            {
                Assert.Equal("Quarterly notes", document.Information.Title);
                Assert.Equal("R. Tester", document.Information.Author);
                Page page = document.GetPage(1);
                // Legal in landscape is 14 x 8.5 inches, which is 1008 x 612 pt.
                Assert.Equal(1008, page.Width, 0);
                Assert.Equal(612, page.Height, 0);
                string words = string.Join(" ", page.GetWords().Select(w => w.Text));
                Assert.Contains("Notes of " + DateTime.Now.ToString("yyyy-MM-dd"), words);
                Assert.Contains("café", words);
                Word[] lines = page.GetWords().Where(w => w.Text == "Line").ToArray();
                // The 1.5 inch left margin is 108 pt. Some "Line" words start past 504 pt, the
                // page's middle, in the second column.
                Assert.Equal(108, lines.Min(w => w.BoundingBox.Left), 0);
                Assert.Contains(lines, w => w.BoundingBox.Left > 504);
                // The page number under the footer, the watermark, and the stamp at its 2 x 1 inches.
                Assert.Contains(page.GetWords(), w => w.Text == "1" && w.BoundingBox.Bottom > 0 && w.BoundingBox.Top < 50);
                Assert.Contains("DRAFT", string.Concat(page.Letters.Select(l => l.Value)));
                stamp = page.ExperimentalAccess.GetAnnotations().Single().Rectangle;
                Assert.Equal(144, stamp.Width, 0);
                Assert.Equal(72, stamp.Height, 0);
            }
            string info = ExistingPdfTests.Run("pdfinfo", "\"" + pdf + "\"");
            Assert.Contains("print:yes copy:no", info);
            // Code page 28591 maps each byte to one char, so the regex can scan the raw file for
            // the /Standard security handler with a 128-bit key /Length.
            Assert.Matches(@"/Filter\s*/Standard[^>]*/Length\s*128", Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(pdf)));
            // The signature covers the whole file, with the custom properties' XMP; its widget prints.
            string signature = ExistingPdfTests.Run("pdfsig", "\"" + Path.Combine(Dir, "notes2.pdf") + "\"");
            Assert.Contains("Signature is Valid", signature);
            Assert.Contains("Total document signed", signature);
            using (PdfDocument document = PdfDocument.Open(Path.Combine(Dir, "notes2.pdf")))
            {
                Assert.DoesNotContain("DRAFT", string.Concat(document.GetPage(1).Letters.Select(l => l.Value)));
                Assert.True(document.GetPage(1).ExperimentalAccess.GetAnnotations().Single(a => a.Type == AnnotationType.Widget)
                    .Flags.HasFlag(AnnotationFlags.Print));
                UglyToad.PdfPig.Core.PdfRectangle moved = document.GetPage(1).ExperimentalAccess.GetAnnotations()
                    .Single(a => a.Type == AnnotationType.Stamp).Rectangle;
                // The stamp moved 1 inch right, 72 pt, and 0.5 inch down, which lowers Top by 36
                // pt in PDF's upward y. A stamp whose left was at 100 now has its left at 172.
                Assert.Equal(stamp.Left + 72, moved.Left, 0);
                Assert.Equal(stamp.Top - 36, moved.Top, 0);
                Assert.Equal(144, moved.Width, 0);
            }
        }

        static string State(Control control)
        {
            // Dumps each value-bearing control as name=value, one per line, depth first in control
            // order. Two dumps are equal only when every such control holds the same value.
            var state = new StringBuilder();
            foreach (Control c in control.Controls)
            {
                if (c is TextBox || c is RadioButton || c is CheckBox || c is ComboBox || c is NumericUpDown || c is DateTimePicker)
                    state.Append(c.Name).Append('=').Append(c is TextBox ? c.Text : c is RadioButton ? ((RadioButton)c).Checked.ToString()
                        : c is CheckBox ? ((CheckBox)c).Checked.ToString() : c is ComboBox ? ((ComboBox)c).SelectedIndex.ToString()
                        : c is NumericUpDown ? ((double)((NumericUpDown)c).Value).ToString("R") : ((DateTimePicker)c).Value.ToString("s")).Append('\n');
                if (c is CheckedListBox)
                    state.Append(c.Name).Append('=').Append(string.Join(",", ((CheckedListBox)c).CheckedIndices.Cast<int>())).Append('\n');
                if (c is ListView)
                    foreach (ListViewItem item in ((ListView)c).Items) state.Append(item.Text).Append('=').Append(item.SubItems[1].Text).Append('\n');
                state.Append(State(c));
            }
            return state.ToString();
        }

        [Fact]
        public void SavedSettingsLoadBack()
        {
            string settings = NewFile("settings.xml");
            using (Form form = new TextToPDF.frmTextToPDF())
            {
                form.Show();
                Find<TextBox>(form, "txtTitle").Text = "Settings";
                Find<TextBox>(form, "textBox6").Text = "Department";
                Find<TextBox>(form, "textBox5").Text = "Sales";
                // button3 takes the custom property typed into textBox6 and textBox5 before the
                // snapshot.
                Click(form, "button3");
                Find<ComboBox>(form, "cmbMeasure").SelectedItem = UnitOfMeasure.Cm;
                Find<RadioButton>(form, "rbLandscape").Checked = true;
                Find<CheckedListBox>(form, "clbViewerPreferences").SetItemChecked(3, true);
                Find<ComboBox>(form, "cmbColumn").SelectedIndex = 2;
                Find<ComboBox>(form, "comboBox7").SelectedItem = TextAlign.Justified;
                Find<RadioButton>(form, "rdWatermarkFromFile").Checked = true;
                Find<RadioButton>(form, "rdStampAllPages").Checked = true;
                Find<CheckedListBox>(form, "clbStampFlags").SetItemChecked(2, true);
                // The snapshot is taken before button15 writes the settings file, so it is what a
                // load must bring back.
                string saved = State(form);
                Click(form, "button15", settings);

                Find<TextBox>(form, "txtTitle").Text = "Changed";
                Find<TextBox>(form, "textBox6").Text = "";
                Find<TextBox>(form, "textBox6").Text = "Department";
                // Each change from here departs from the saved state, and button10 empties
                // listView1. Equality after button16 loads the file therefore shows each value
                // came from it.
                Click(form, "button10");
                Assert.Empty(Find<ListView>(form, "listView1").Items);
                Find<ComboBox>(form, "cmbMeasure").SelectedItem = UnitOfMeasure.Inch;
                Find<RadioButton>(form, "rbPortrait").Checked = true;
                Find<CheckedListBox>(form, "clbViewerPreferences").SetItemChecked(0, true);
                Find<RadioButton>(form, "rdWatermarkfromText").Checked = true;
                Find<RadioButton>(form, "rdStampFirstPage").Checked = true;
                Find<RadioButton>(form, "radioButton2").Checked = true;
                Find<CheckedListBox>(form, "clbStampFlags").SetItemChecked(0, true);
                Click(form, "button16", settings);

                Assert.Equal(saved, State(form));
                // The loaded custom property is known again: its button reads Change, not Add.
                Find<TextBox>(form, "textBox6").Text = "";
                Find<TextBox>(form, "textBox6").Text = "Department";
                Assert.Equal("Change", Find<Button>(form, "button3").Text);
            }
        }

        [Fact]
        public void AnEmptyTextFileNameIsRefused()
        {
            string pdf = NewFile("empty.pdf");
            using (Form form = new TextToPDF.frmTextToPDF())
            {
                form.Show();
                Find<TextBox>(form, "txtPDFfilename").Text = pdf;
                // With no text file chosen, Generate shows this message, which Click returns, and
                // writes no PDF.
                Assert.Equal("Text file name can not be empty", Click(form, "btnGenerate"));
            }
            Assert.False(File.Exists(pdf));
        }
    }
}
