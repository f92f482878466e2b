/*
 * Lists the sample classes it finds by reflection and runs the chosen one's parameterless static
 * CreatePDF when the button is clicked. The constructor builds the controls and then fills the
 * list from FindSamples in the same order as the samples field. A list index is therefore also an
 * index into that field, and the click handler depends on that pairing. An exception thrown by a
 * sample is shown in a message box titled with the sample's name instead of ending the program.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace TormeDor
{
    /// <summary>
    /// Lists the sample classes and runs the selected one's CreatePDF().
    /// </summary>
    public class MainForm : Form
    {
        private ListBox listSamples;
        private Button buttonCreate;
        /// <summary>
        /// Runs parallel to listSamples.Items: entry i is the type whose Name was added as item i,
        /// and the code here never adds or removes entries afterwards.
        /// </summary>
        private readonly List<Type> samples;

        public MainForm()
        {
            InitializeComponent();

            samples = FindSamples();
            foreach (Type sample in samples)
                listSamples.Items.Add(sample.Name);
            // With no samples the list stays unselected, and buttonCreate_Click then returns at
            // its index check.
            if (listSamples.Items.Count > 0)
                listSamples.SelectedIndex = 0;
        }

        /// <summary>
        /// The classes of namespace TormeDor in this assembly that have a public static void CreatePDF(), sorted by name.
        /// </summary>
        public static List<Type> FindSamples()
        {
            List<Type> found = new List<Type>();
            foreach (Type type in typeof(MainForm).Assembly.GetTypes())
            {
                if (type.Namespace != "TormeDor")
                    continue;
                // Only a public static overload with no parameters matches, so the identical
                // lookup in buttonCreate_Click finds a method for every listed type.
                MethodInfo method = type.GetMethod("CreatePDF", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
                if (method != null && method.ReturnType == typeof(void))
                    found.Add(type);
            }
            // Ordinal order compares character codes, so "Zebra" sorts before "apple" because
            // uppercase letters have lower codes.
            found.Sort((a, b) => string.CompareOrdinal(a.Name, b.Name));
            return found;
        }

        private void InitializeComponent()
        {
            listSamples = new ListBox();
            buttonCreate = new Button();
            SuspendLayout();

            listSamples.Name = "listSamples";
            listSamples.Dock = DockStyle.Fill;
            listSamples.IntegralHeight = false;
            listSamples.TabIndex = 0;

            buttonCreate.Name = "buttonCreate";
            buttonCreate.Text = "Create PDF";
            buttonCreate.Dock = DockStyle.Bottom;
            buttonCreate.Height = 32;
            buttonCreate.TabIndex = 1;
            buttonCreate.Click += new EventHandler(buttonCreate_Click);

            Text = "TormeDor";
            ClientSize = new System.Drawing.Size(320, 480);
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = buttonCreate;
            Controls.Add(listSamples);
            Controls.Add(buttonCreate);
            ResumeLayout(false);
        }

        private void buttonCreate_Click(object sender, EventArgs e)
        {
            int index = listSamples.SelectedIndex;
            if (index < 0)
                return;
            Type sample = samples[index];
            // The cast to Action works because FindSamples kept only void methods that take no
            // parameters.
            Action createPdf = (Action)Delegate.CreateDelegate(typeof(Action), sample.GetMethod("CreatePDF", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null));

            try
            {
                // The samples write ../Output PDFs relative to the current directory (bin).
                Directory.CreateDirectory(Path.Combine("..", "Output PDFs"));
                // The cursor changes inside the try, so the finally restores it even when the
                // sample throws.
                Cursor = Cursors.WaitCursor;
                createPdf();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, sample.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
