/*
 * Implements the event handlers of the text-to-PDF form. Most handlers copy values chosen in
 * dialogs, text boxes and numeric boxes into form fields, into the shared crOptions object, or
 * into the numbering range, and update the matching labels. Other handlers enable or disable
 * groups of controls to match check boxes and radio buttons. Check() validates the file names, the
 * start page index and the password confirmations, and the enum converters turn list strings back
 * into PDFTech enum values. The pageHeightChanged and PageWidthChanged flags let code set the page
 * size boxes without those boxes' handlers switching the page size to Custom.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using PDFTech;

namespace TextToPDF
{
	public partial class frmTextToPDF : System.Windows.Forms.Form
	{
        #region Service Func

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, showing one error box
        /// and returning false. A missing logo or watermark file only fails when its "from file"
        /// option is checked and its name is not empty, so an empty image name passes.
        /// </summary>
        private bool Check()
        {
            if (txtTextFileName.Text == "")
            {
                MessageBox.Show("Text file name can not be empty", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (!File.Exists(txtTextFileName.Text))
            {
                MessageBox.Show(txtTextFileName.Text + " isn't exist", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (txtPDFfilename.Text == "")
            {
                MessageBox.Show("PDF file name can not be empty", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // numericUpDown14 holds the page index where numbering starts, and the message treats
            // values below 1 as invalid.
            if (numericUpDown14.Value < 1)
            {
                MessageBox.Show("Start page index isn't small than 1", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // textBox1 and textBox2 are the confirmation fields, and each must match its password
            // exactly, including when both are empty.
            if (txtUserPass.Text != textBox1.Text)
            {
                MessageBox.Show("Please confirm the reader password", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (txtOwnerPass.Text != textBox2.Text)
            {
                MessageBox.Show("Please confirm the owner password", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if ((rdLogoFromFile.Checked) && 
                (txtLogoFileName.Text != "") && 
                (!File.Exists(txtLogoFileName.Text)))
            {
                MessageBox.Show(txtLogoFileName.Text + " isn't exist", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if ((rdWatermarkFromFile.Checked) && 
                (txtWatermarkFileName.Text != "") && 
                (!File.Exists(txtWatermarkFileName.Text)))
            {
                MessageBox.Show(txtWatermarkFileName.Text + " isn't exist", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Scans every NumberingStyle value and returns the first one whose name equals s exactly,
        /// with case counting. Any other string, including an empty one, gives Lowercasedecimal.
        /// </summary>
        private NumberingStyle ConvertToStyle(string s)
        {
            NumberingStyle[] styles = (NumberingStyle[])(Enum.GetValues(typeof(NumberingStyle)));
            for (int i = 0; i < styles.Length; i++)
            {
                if (styles[i].ToString() == s)
                    return styles[i];
            }
            return NumberingStyle.Lowercasedecimal;
        }

        /// <summary>
        /// Maps one PDFTech style to the matching System.Drawing style. Any value not equal to one
        /// of the listed cases, such as a combination of flags, falls to Regular.
        /// </summary>
        private System.Drawing.FontStyle ConvertFontStyle(PDFFontStyles style)
        {
            switch (style)
            {
                case PDFFontStyles.Bold:
                    return System.Drawing.FontStyle.Bold;
                case PDFFontStyles.Italic:
                    return System.Drawing.FontStyle.Italic;
                case PDFFontStyles.Strikeout:
                    return System.Drawing.FontStyle.Strikeout;
                case PDFFontStyles.Regular:
                    return System.Drawing.FontStyle.Regular;
                case PDFFontStyles.Underline:
                    return System.Drawing.FontStyle.Underline;
                default:
                    return System.Drawing.FontStyle.Regular;
            }
        }

        /// <summary>
        /// Uses the same exact-name scan as ConvertToStyle and falls back to UseNone.
        /// </summary>
        private PageMode ConvertToPageMode(string s)
        {
            PageMode[] pagemodes = (PageMode[])(Enum.GetValues(typeof(PageMode)));
            for (int i = 0; i < pagemodes.Length; i++)
            {
                if (pagemodes[i].ToString() == s)
                    return pagemodes[i];
            }
            return PageMode.UseNone;
        }

        /// <summary>
        /// Uses the same exact-name scan and falls back to Singlepage when no name matches.
        /// </summary>
        private PageLayout ConvertToPageLayout(string s)
        {
            PageLayout[] pageLayouts = (PageLayout[])(Enum.GetValues(typeof(PageLayout)));
            for (int i = 0; i < pageLayouts.Length; i++)
            {
                if (pageLayouts[i].ToString() == s)
                    return pageLayouts[i];
            }
            return PageLayout.Singlepage;
        }

        /// <summary>
        /// Uses the same exact-name scan and falls back to FitWindow when no name matches.
        /// </summary>
        private ViewerPreference ConvertToViewerPreference(string s)
        {
            ViewerPreference[] viewerPreference = (ViewerPreference[])(Enum.GetValues(typeof(ViewerPreference)));
            for (int i = 0; i < viewerPreference.Length; i++)
            {
                if (viewerPreference[i].ToString() == s)
                    return viewerPreference[i];
            }
            return ViewerPreference.FitWindow;
        }

        /// <summary>
        /// Uses the same exact-name scan and falls back to DenyPrinting, so a string that matches
        /// no name still gives a restricting option.
        /// </summary>
        private PDFCryptoOptions ConvertToCripto(string s)
        {
            PDFCryptoOptions[] pdfCryptoOptions = (PDFCryptoOptions[])(Enum.GetValues(typeof(PDFCryptoOptions)));
            for (int i = 0; i < pdfCryptoOptions.Length; i++)
            {
                if (pdfCryptoOptions[i].ToString() == s)
                    return pdfCryptoOptions[i];
            }
            return PDFCryptoOptions.DenyPrinting;
        }

        #endregion

        private void button7_Click(object sender, EventArgs e)
		{
			if (fontDialog3.ShowDialog() == DialogResult.OK)
			{
				bodyfont = fontDialog3.Font;
				// The body charset comes from the chosen font's GDI charset, so it changes
				// whenever the body font changes.
				BodyCharset = (Charset)bodyfont.GdiCharSet;
				lblBodyFont.Text = "Font name: " + bodyfont.Name + " size: " + bodyfont.Size.ToString() + " style: " + bodyfont.Style.ToString();
			}	
		}

		private void button6_Click(object sender, EventArgs e)
		{
			if (colorDialog3.ShowDialog() == DialogResult.OK)
			{
				bodycolor = colorDialog3.Color;
				lblBodyColor.Text = "Font color: " + bodycolor.ToString(); 
			}
		}

		private void button9_Click(object sender, EventArgs e)
		{
			if (fontDialog4.ShowDialog() == DialogResult.OK)
			{
				numberingfont = fontDialog4.Font;
				lblNumberingFont.Text = "Font name: " + numberingfont.Name + " size: " + numberingfont.Size.ToString() + " style: " + numberingfont.Style.ToString();
			}
		}

		private void button8_Click(object sender, EventArgs e)
		{
			if (colorDialog4.ShowDialog() == DialogResult.OK)
			{
				numberingcolor = colorDialog4.Color;
				lblNumberingColor.Text = "Font color: " + numberingcolor.ToString(); 
			}
		}

		/// <summary>
		/// Fills the text file name, then suggests a PDF file with the same base name in the same
		/// folder and preloads it into the save dialog.
		/// </summary>
		private void button10_Click(object sender, EventArgs e)
		{
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				txtTextFileName.Text = openFileDialog1.FileName;
				System.IO.FileInfo info = new System.IO.FileInfo(txtTextFileName.Text);
				String pdfPath = info.DirectoryName;
				if (pdfPath.EndsWith("/"))
					pdfPath = pdfPath.Replace("/", "");
				// For example, a file a.txt in folder C:\docs gives "C:\docs/a.pdf", because the
				// parts are joined with a forward slash.
				String pdfName = pdfPath + "/" + Path.GetFileNameWithoutExtension(info.Name) + ".pdf";
				txtPDFfilename.Text  = pdfName;
				saveFileDialog1.FileName = txtPDFfilename.Text;
			}

		}

		private void button11_Click(object sender, EventArgs e)
		{
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				txtPDFfilename.Text = saveFileDialog1.FileName;
		}

		/// <summary>
		/// Changes the unit of measure while keeping the stored positions. The logo, stamp, line
		/// spacing and indent values are first converted to pixels at 72 dpi using the old unit,
		/// then converted back in the new unit.
		/// </summary>
		private void comboBox11_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// These reads must come before crOptions.UnitOfMeasure changes, because ConvertToPixel
			// reads the boxes in the unit that is still current.
			int logoTop = ConvertToPixel(crOptions.UnitOfMeasure, 72, (double)nmLogoCustomY.Value);
			int logoLeft = ConvertToPixel(crOptions.UnitOfMeasure, 72, (double)nmLogoCustomX.Value);
			int stampTop =  ConvertToPixel(crOptions.UnitOfMeasure, 72, (double)nmStampCustomY.Value);
			int stampLeft = ConvertToPixel(crOptions.UnitOfMeasure, 72, (double)nmStampCustomX.Value);
			int stampWidth = ConvertToPixel(crOptions.UnitOfMeasure, 72, (double)nmStampWidth.Value);
			int stampHeight = ConvertToPixel(crOptions.UnitOfMeasure, 72, (double)nmStampHeight.Value);
			int lineSpacing = ConvertToPixel(crOptions.UnitOfMeasure, 72, (double)numericUpDown9.Value);
			int firstLineIndent = ConvertToPixel(crOptions.UnitOfMeasure, 72, (double)numericUpDown10.Value);

			// When the selected text matches none of the four unit names, the unit stays as it was
			// and the rest still runs.
			if (cmbMeasure.SelectedItem.ToString() == UnitOfMeasure.Cm.ToString())
				crOptions.UnitOfMeasure = UnitOfMeasure.Cm;
			else if (cmbMeasure.SelectedItem.ToString() == UnitOfMeasure.Inch.ToString())
				crOptions.UnitOfMeasure =UnitOfMeasure.Inch;
			else if (cmbMeasure.SelectedItem.ToString() == UnitOfMeasure.Mm.ToString())
				crOptions.UnitOfMeasure = UnitOfMeasure.Mm;
			else if (cmbMeasure.SelectedItem.ToString() == UnitOfMeasure.Pixel.ToString())
				crOptions.UnitOfMeasure = UnitOfMeasure.Pixel;
		
			Measure = crOptions.UnitOfMeasure;

			//set all labels
			lblMarginLeft.Text = Measure.ToString();
			lblMarginTop.Text = Measure.ToString();
			lblMarginRight.Text = Measure.ToString();
			lblMarginBottom.Text = Measure.ToString();
			label58.Text = Measure.ToString();
			label59.Text = Measure.ToString();
			label60.Text = Measure.ToString();
			label61.Text = Measure.ToString();
			label86.Text = Measure.ToString();
			label87.Text = Measure.ToString();
			lblPageWidth.Text = Measure.ToString();
			lblPageHeight.Text = Measure.ToString();
			lblstampCustomX.Text = Measure.ToString();
			lblStampCustomY.Text = Measure.ToString();
			lblStampHeight.Text = Measure.ToString();
			lblStampWidth.Text = Measure.ToString();

			// Pixel values get whole-number boxes, and every other unit gets two decimal places.
			// This is set before the values below are assigned.
			if (crOptions.UnitOfMeasure == UnitOfMeasure.Pixel)
			{
				nmLogoCustomY.DecimalPlaces = 0;
				nmLogoCustomX.DecimalPlaces = 0;
				nmMarginLeft.DecimalPlaces =0 ;
				nmMarginTop.DecimalPlaces = 0;
				nmMarginRight.DecimalPlaces = 0;
				nmMarginBottom.DecimalPlaces = 0;
				numericUpDown11.DecimalPlaces = 0;
				numericUpDown12.DecimalPlaces = 0;
				numericUpDown9.DecimalPlaces = 0;
				numericUpDown10.DecimalPlaces = 0;
				nmPageWidth.DecimalPlaces = 0;
				nmPageHeight.DecimalPlaces = 0;
				nmStampCustomY.DecimalPlaces = 0;
				nmStampCustomX.DecimalPlaces = 0;
				nmStampHeight.DecimalPlaces = 0;
				nmStampWidth.DecimalPlaces = 0;
			}
			else
			{
				nmLogoCustomY.DecimalPlaces = 2;
				nmLogoCustomX.DecimalPlaces = 2;
				nmMarginLeft.DecimalPlaces = 2;
				nmMarginTop.DecimalPlaces = 2;
				nmMarginRight.DecimalPlaces = 2;
				nmMarginBottom.DecimalPlaces = 2;
				numericUpDown11.DecimalPlaces = 2;
				numericUpDown12.DecimalPlaces = 2;
				numericUpDown9.DecimalPlaces = 2;
				numericUpDown10.DecimalPlaces = 2;
				nmPageWidth.DecimalPlaces = 2;
				nmPageHeight.DecimalPlaces = 2;
				nmStampCustomY.DecimalPlaces = 2;
				nmStampCustomX.DecimalPlaces = 2;
				nmStampHeight.DecimalPlaces = 2;
				nmStampWidth.DecimalPlaces = 2;
			}
			// The maximums are raised before the values are assigned, because NumericUpDown throws
			// ArgumentOutOfRangeException for a value outside its range.
			nmLogoCustomY.Maximum = (decimal)crOptions.PageHeight;
			nmLogoCustomX.Maximum = (decimal)crOptions.PageWidth;
			nmStampCustomY.Maximum = (decimal)crOptions.PageHeight;
			nmStampCustomX.Maximum = (decimal)crOptions.PageWidth;
			nmStampWidth.Maximum = (decimal)crOptions.PageWidth;
			nmStampHeight.Maximum = (decimal)crOptions.PageHeight;
			// Raising both flags makes nmPageWidth_ValueChanged and nmPageHeight_ValueChanged
			// skip, so this refresh neither selects Custom nor writes back to crOptions. The flags
			// are cleared right after.
			pageHeightChanged = true;
			PageWidthChanged = true;
			nmPageWidth.Value = (decimal)crOptions.PageWidth;
			nmPageHeight.Value = (decimal)crOptions.PageHeight;
			pageHeightChanged = false;
			PageWidthChanged = false;

			// Margins and page size are read back from crOptions after its unit has changed, while
			// the logo, stamp and spacing values come from the pixel values saved above.
			nmMarginLeft.Value = (decimal)crOptions.LeftMargin;
			nmMarginTop.Value = (decimal)crOptions.TopMargin;
			nmMarginRight.Value = (decimal)crOptions.RightMargin;
			nmMarginBottom.Value = (decimal)crOptions.BottomMargin;
			nmLogoCustomY.Value = (decimal)PixelToUnit(crOptions.UnitOfMeasure, 72 /*Resolution*/, logoTop);
			nmLogoCustomX.Value = (decimal)PixelToUnit(crOptions.UnitOfMeasure, 72 /*Resolution*/, logoLeft);
			nmStampCustomY.Value = (decimal)PixelToUnit(crOptions.UnitOfMeasure, 72 /*Resolution*/, stampTop);
			nmStampCustomX.Value = (decimal)PixelToUnit(crOptions.UnitOfMeasure, 72 /*Resolution*/, stampLeft);
			nmStampWidth.Value = (decimal)PixelToUnit(crOptions.UnitOfMeasure, 72 /*Resolution*/, stampWidth);
			nmStampHeight.Value = (decimal)PixelToUnit(crOptions.UnitOfMeasure, 72 /*Resolution*/, stampHeight);
			numericUpDown9.Value = (decimal)PixelToUnit(crOptions.UnitOfMeasure, 72 /*Resolution*/, lineSpacing);
			numericUpDown10.Value = (decimal)PixelToUnit(crOptions.UnitOfMeasure, 72 /*Resolution*/, firstLineIndent);
			

            // The offsets are only refreshed while numbering is on. Setting these boxes fires
            // their ValueChanged handlers, which write the same values back into range.
            if (range != null)
            {
                numericUpDown12.Value = (decimal)range.VerticalOffset;
                numericUpDown11.Value = (decimal)range.HorizontalOffset;
            }
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Checking the box creates a numbering range on doc and enables its controls. Unchecking
		/// it disables them, zeroes the stored offsets and drops the range reference, so the offset
		/// handlers stop writing.
		/// </summary>
		private void checkBox7_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox7.Checked)
			{
                // The start page index shown is 1-based, so 1 is subtracted before it is passed to
                // AddNumberingRange.
                range = doc.AddNumberingRange(numberingStartPageIndex - 1, numberingStartPageNumber);
				numericUpDown14.Enabled = true;
				numericUpDown13.Enabled = true;
				textBox10.Enabled = true;
				textBox9.Enabled = true;
				comboBox8.Enabled = true;
				comboBox10.Enabled = true;
				comboBox9.Enabled = true;

				numericUpDown12.Enabled = true;
                // The offset boxes start from the defaults of the new range. Their ValueChanged
                // handlers run here but only write the same values back.
                numericUpDown12.Value = (decimal)range.VerticalOffset;
				numericUpDown11.Enabled = true;
                numericUpDown11.Value = (decimal)range.HorizontalOffset;
				button8.Enabled = true;
				button9.Enabled = true;
			}
			else 
			{
				numericUpDown14.Enabled = false;
				numericUpDown13.Enabled = false;
				textBox10.Enabled = false;
				textBox9.Enabled = false;
				comboBox8.Enabled = false;
				comboBox10.Enabled = false;
				comboBox9.Enabled = false;
				
				numericUpDown12.Enabled = false;
				numericUpDown11.Enabled = false;
				button8.Enabled = false;
				button9.Enabled = false;
				numberingHorOffset = 0;
				numberingVertOffset = 0;
				range = null;
			}
		}

		/// <summary>
		/// Writes the vertical offset only while a numbering range exists. Edits made while
		/// numbering is off are not kept.
		/// </summary>
		private void numericUpDown12_ValueChanged(object sender, System.EventArgs e)
		{
            if (range != null)
			    range.VerticalOffset = (double)numericUpDown12.Value;
		}

		private void numericUpDown11_ValueChanged(object sender, System.EventArgs e)
		{
            if (range != null)
                range.HorizontalOffset = (double)numericUpDown11.Value;
            
		}

		/// <summary>
		/// This margin handler and the three after it copy one margin box straight into crOptions
		/// in the current unit, with no checks.
		/// </summary>
		private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
		{
			crOptions.LeftMargin = (double)nmMarginLeft.Value;
		}

		private void numericUpDown2_ValueChanged(object sender, System.EventArgs e)
		{
			crOptions.TopMargin = (double)nmMarginTop.Value;
		}

		private void numericUpDown3_ValueChanged(object sender, System.EventArgs e)
		{
			crOptions.RightMargin = (double)nmMarginRight.Value;
		}

		private void numericUpDown4_ValueChanged(object sender, System.EventArgs e)
		{
			crOptions.BottomMargin = (double)nmMarginBottom.Value;
		}

		/// <summary>
		/// Enables or disables every encryption and password control together. It changes no stored
		/// value.
		/// </summary>
		private void chbProtectionEnabled_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chbProtectionEnabled.Checked)
			{
				rb40bit.Enabled = true;
				rb128bit.Enabled = true;
				txtUserPass.Enabled = true;
				txtOwnerPass.Enabled = true;
				textBox1.Enabled = true;
				textBox2.Enabled = true;
				clbCriptoOptions.Enabled = true;
			}
			else
			{
				rb40bit.Enabled = false;
				rb128bit.Enabled = false;
				txtUserPass.Enabled = false;
				txtOwnerPass.Enabled = false;
				textBox1.Enabled = false;
				textBox2.Enabled = false;
				clbCriptoOptions.Enabled = false;
			}
		}

		private void button2_Click_1(object sender, System.EventArgs e)
		{
			if (openFileDialog3.ShowDialog() == DialogResult.OK)
			{
				TemplateFile = openFileDialog3.FileName;
				textBox4.Text = TemplateFile;
			}
		}

		/// <summary>
		/// textBox6 holds the key and textBox5 the value. Add or Change is enabled only when both
		/// are non-empty.
		/// </summary>
		private void textBox6_TextChanged(object sender, System.EventArgs e)
		{
			if ((textBox5.Text != "") && (textBox6.Text != ""))
				button3.Enabled = true;
			else
				button3.Enabled = false;
			bool Changeable = false;
			// If the typed key already exists in data, button3 becomes "Change" and button10 is
			// enabled, so button3_Click_1 does not Add a duplicate key.
			foreach (DictionaryEntry entry in data)
			{
				// The cast assumes every key in data is a string. This file only ever adds text
				// box strings.
				if ((string)entry.Key == textBox6.Text)
				{
					button3.Text = "Change";
					Changeable = true;
					button10.Enabled = true;
				}
			}
			if (!Changeable)
			{
				button3.Text = "Add";
				button10.Enabled = false;
			}
		}

		private void textBox5_TextChanged(object sender, System.EventArgs e)
		{
			if ((textBox5.Text != "") && (textBox6.Text != ""))
			{
				button3.Enabled = true;
			}
			else
			{
				button3.Enabled = false;
			}
		}

		/// <summary>
		/// The button caption chooses the action. "Add" inserts into data and appends a list row.
		/// Otherwise the value for the key is replaced and every row with that key text is rebuilt.
		/// </summary>
		private void button3_Click_1(object sender, System.EventArgs e)
		{
			if (button3.Text == "Add")
			{
				string key = textBox6.Text;
				string element = textBox5.Text;
				// Adding a key that already exists throws, and the caption logic in
				// textBox6_TextChanged prevents that case.
				data.Add(key, element);

				ListViewItem lvItem = new ListViewItem();
				lvItem.Text = key;
				lvItem.SubItems.Add(element);
				listView1.Items.Add(lvItem);

				button3.Text = "Change";
			}
			else
			{
				data[textBox6.Text] = textBox5.Text;
				for (int i =0; i < listView1.Items.Count; i++)
				{
					if (listView1.Items[i].Text == textBox6.Text)
					{
						// Clearing SubItems also removes the first subitem, which holds the row
						// text. That is why the text is set again before the value column is added
						// back.
						listView1.Items[i].SubItems.Clear();
						listView1.Items[i].Text = textBox6.Text;
						listView1.Items[i].SubItems.Add(textBox5.Text);
					}
				}
				button3.Text = "Change";
			}
		}

		/// <summary>
		/// On mouse down the selection still reflects the state before the click, so the editor
		/// clears when the click starts from an empty selection.
		/// </summary>
		private void listView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (listView1.SelectedItems.Count == 0)
			{
				textBox5.Text = "";
				textBox6.Text = "";
				button3.Enabled = false;
			}
		}

		/// <summary>
		/// Loads the selected pair into the editor. Setting textBox6 runs textBox6_TextChanged,
		/// which sets the caption and the enabled state of button10 again.
		/// </summary>
		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listView1.SelectedItems.Count == 0)
			{
				textBox5.Text = "";
				textBox6.Text = "";
				button3.Enabled = false;
				button10.Enabled = false;
			}
			if (listView1.SelectedItems.Count != 0)
			{
				textBox6.Text = listView1.SelectedItems[0].Text;
				// Reads SubItems[1], the value column, which every row added by button3_Click_1
				// has.
				textBox5.Text = listView1.SelectedItems[0].SubItems[1].Text;
				button3.Text = "Change";
				button3.Enabled = true;
				button10.Enabled = true;
			}
		}

		/// <summary>
		/// Removes the pair with the key in textBox6 from both data and the list. A key that is not
		/// present leaves both unchanged.
		/// </summary>
		private void button10_Click_1(object sender, System.EventArgs e)
		{
			data.Remove(textBox6.Text);
			for (int i =0; i < listView1.Items.Count; i++)
			{
				if (listView1.Items[i].Text == textBox6.Text)
				{
					listView1.Items[i].Remove();
				}
			}
		}

		/// <summary>
		/// While radioButton2 is checked, it turns off protection, both opacity boxes, panel3 and
		/// the semitransparent option, and clears ProtectionEnabled. Otherwise it enables them
		/// again and sets ProtectionEnabled, but it does not check the semitransparent option
		/// again.
		/// </summary>
		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radioButton2.Checked)
			{
				chbProtectionEnabled.Enabled = false;
				rb40bit.Enabled = false;
				rb128bit.Enabled = false;
				txtUserPass.Enabled = false;
				txtOwnerPass.Enabled = false;
				textBox1.Enabled = false;
				textBox2.Enabled = false;
				clbCriptoOptions.Enabled = false;
				nmLogoOpacity.Enabled = false;
				chbSemitransparent.Checked = false;
				nmStampOpacity.Enabled = false;
				panel3.Enabled = false;
				ProtectionEnabled = false;
			}
			else
			{
				chbProtectionEnabled.Enabled = true;
				rb40bit.Enabled = true;
				rb128bit.Enabled = true;
				txtUserPass.Enabled = true;
				txtOwnerPass.Enabled = true;
				textBox1.Enabled = true;
				textBox2.Enabled = true;
				clbCriptoOptions.Enabled = true;
				nmLogoOpacity.Enabled = true;
				nmStampOpacity.Enabled = true;
				panel3.Enabled = true;
				ProtectionEnabled = true;
			}
		}

		private void button11_Click_1(object sender, System.EventArgs e)
		{
			if (fontDialog1.ShowDialog() == DialogResult.OK)
			{
				headerfont = fontDialog1.Font;
				// The header charset follows the chosen font, as with the body font.
				HeaderCharset = (Charset)headerfont.GdiCharSet;
				lblHeaderFont.Text = "Font name: " + headerfont.Name + " size: " + headerfont.Size.ToString() + " style: " + headerfont.Style.ToString();
			}	
		}

		private void button13_Click(object sender, System.EventArgs e)
		{
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				headercolor = colorDialog1.Color;
				lblHeaderColor.Text = "Font color: " + headercolor.ToString(); 
			}	
		}

		/// <summary>
		/// A preset size updates crOptions and then syncs the maximums and the size boxes under the
		/// suppression flags. Custom keeps the current boxes, so the user's typed size stays in
		/// place.
		/// </summary>
		private void cmbPageSize_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			crOptions.PageSize = (PDFPageSize)cmbPageSize.SelectedItem;
			if (cmbPageSize.SelectedItem.ToString() == PDFPageSize.Custom.ToString())
			{
			}
			else
			{
				nmLogoCustomY.Maximum = (decimal)crOptions.PageHeight;
				nmLogoCustomX.Maximum = (decimal)crOptions.PageWidth;
				nmStampCustomY.Maximum = (decimal)crOptions.PageHeight;
				nmStampCustomX.Maximum = (decimal)crOptions.PageWidth;
				nmStampWidth.Maximum = (decimal)crOptions.PageWidth;
				nmStampHeight.Maximum = (decimal)crOptions.PageHeight;
				pageHeightChanged = true;
				PageWidthChanged = true;
				nmPageWidth.Value = (decimal)crOptions.PageWidth;
				nmPageHeight.Value = (decimal)crOptions.PageHeight;
				pageHeightChanged = false;
				PageWidthChanged = false;
			}
		}

		/// <summary>
		/// The explicit-value box is only editable while that option is checked.
		/// </summary>
		private void radioButton7_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdLogoUseExplicitValue.Checked)
				nmLogoExplicitValue.Enabled = true;
			else nmLogoExplicitValue.Enabled = false;
		}

		/// <summary>
		/// Switches the logo between image mode (file name and browse) and text mode (text, font,
		/// color). Exactly one of the two groups is enabled.
		/// </summary>
		private void radioButton4_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdLogoFromFile.Checked)
			{
				btnLogoBrowse.Enabled = true;
				txtLogoFileName.Enabled = true;
				txtLogoText.Enabled = false;
				btnLogoFont.Enabled = false;
				btnLogoColor.Enabled = false;
			}
			else 
			{
				btnLogoBrowse.Enabled = false;
				txtLogoFileName.Enabled = false;
				txtLogoText.Enabled = true;
				btnLogoFont.Enabled = true;
				btnLogoColor.Enabled = true;
			}
		}

		/// <summary>
		/// Does the same image-or-text switch for the watermark controls.
		/// </summary>
		private void rdWatermarkFromFile_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rdWatermarkFromFile.Checked)
			{
				btnWatermarkBrowse.Enabled = true;
				txtWatermarkFileName.Enabled = true;
				txtWatermarkText.Enabled = false;
				btnWatermarkFont.Enabled = false;
				btnWatermarkColor.Enabled = false;
			}
			else 
			{
				btnWatermarkBrowse.Enabled = false;
				txtWatermarkFileName.Enabled = false;
				txtWatermarkText.Enabled = true;
				btnWatermarkFont.Enabled = true;
				btnWatermarkColor.Enabled = true;
			}
		}

		private void button16_Click(object sender, System.EventArgs e)
		{
			if (fontDialog5.ShowDialog() == DialogResult.OK)
			{
				logoFont = fontDialog5.Font;
				// The logo charset is taken from the chosen font, like the body and header
				// charsets.
				logoCharset = (Charset)logoFont.GdiCharSet;
				lblLogoFont.Text = "Font name: " + logoFont.Name + " size: " + logoFont.Size.ToString() + " style: " + logoFont.Style.ToString();
			}	
		}

		private void btnWatermarkFont_Click(object sender, System.EventArgs e)
		{
			if (fontDialog6.ShowDialog() == DialogResult.OK)
			{
				// Only the font name is kept for the watermark. The size and style chosen in the
				// dialog are dropped.
				WatermarkFontName = fontDialog6.Font.Name;
				lblWatermarkFont.Text = "Font name: " + WatermarkFontName;
			}	
		}

		private void button17_Click(object sender, System.EventArgs e)
		{
			if (colorDialog5.ShowDialog() == DialogResult.OK)
			{
				logoColor = colorDialog5.Color;
				lblLogoColor.Text = "Font color: " + logoColor.ToString(); 
			}
		}

		private void btnWatermarkColor_Click(object sender, System.EventArgs e)
		{
			if (colorDialog6.ShowDialog() == DialogResult.OK)
			{
				WatermarkColor = colorDialog6.Color;
				lblWatermarkColor.Text = "Font color: " + WatermarkColor.ToString(); 
			}
		}

		private void button18_Click(object sender, System.EventArgs e)
		{
			if (openFileDialog4.ShowDialog() == DialogResult.OK)
			{
				logoPictureFile = openFileDialog4.FileName;
				txtLogoFileName.Text = logoPictureFile;
			}	
		}

		private void btnWatermarkBrowse_Click(object sender, System.EventArgs e)
		{
			if (openFileDialog5.ShowDialog() == DialogResult.OK)
			{
				WatermarkPictureFile = openFileDialog5.FileName;
				txtWatermarkFileName.Text = WatermarkPictureFile;
			}	
		}

		private void button14_Click(object sender, System.EventArgs e)
		{
			// Appends the selected field as a "<<name>>" token with spaces around it to the header
			// text. An item must be selected in comboBox1.
			this.TxtHeaderText.Text = TxtHeaderText.Text + " <<" + comboBox1.SelectedItem.ToString() + ">> ";
		}

		private void button19_Click(object sender, System.EventArgs e)
		{
			// Appends the same kind of token to the footer text. An item must be selected in
			// comboBox3.
			this.txtFooterText.Text = txtFooterText.Text + " <<" + comboBox3.SelectedItem.ToString() + ">> ";
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			if (fontDialog2.ShowDialog() == DialogResult.OK)
			{
				footerfont = fontDialog2.Font;
				// The footer charset follows the chosen font, like the other text areas.
				FooterCharset = (Charset)footerfont.GdiCharSet;
				lblFooterFont.Text = "Font name: " + footerfont.Name + " size: " + footerfont.Size.ToString() + " style: " + footerfont.Style.ToString();
			}	
		}

		private void button5_Click(object sender, System.EventArgs e)
		{
			if (colorDialog2.ShowDialog() == DialogResult.OK)
			{
				footercolor = colorDialog2.Color;
				lblFooterColor.Text = "Font color: " + footercolor.ToString(); 
			}
		}

		/// <summary>
		/// A width the user enters selects Custom first and then stores the width. Selecting Custom
		/// runs cmbPageSize_SelectedIndexChanged, whose Custom branch leaves the boxes unchanged.
		/// Skipped while PageWidthChanged is raised.
		/// </summary>
		private void nmPageWidth_ValueChanged(object sender, System.EventArgs e)
		{
			if (!PageWidthChanged)
			{
				cmbPageSize.SelectedItem = PDFPageSize.Custom;
				crOptions.PageWidth = (double)nmPageWidth.Value;
			}
		}

		/// <summary>
		/// Works like the width handler, but for height and guarded by pageHeightChanged.
		/// </summary>
		private void nmPageHeight_ValueChanged(object sender, System.EventArgs e)
		{
			if (!pageHeightChanged)
			{
				cmbPageSize.SelectedItem = PDFPageSize.Custom;
				crOptions.PageHeight = (double)nmPageHeight.Value;
			}
		}

		/// <summary>
		/// Stores the stamp border color and shows its name in the label.
		/// </summary>
		private void btnStampColor_Click(object sender, System.EventArgs e)
		{
			if (colorDialog7.ShowDialog() == DialogResult.OK)
			{
				stampBorderColor = colorDialog7.Color;
				lblStampColor.Text = "Border color: " + stampBorderColor.ToString(); 
			}
		}

	}
}
