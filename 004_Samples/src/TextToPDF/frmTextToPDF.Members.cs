/*
 * Gives the conversion code a typed view of the TextToPDF form's controls and holds the fields
 * that those controls do not cover. It also holds the load handler and several button handlers.
 * Each property reads its control at the moment it is called, so values reflect the form when
 * GeneratePDF runs, not when it loaded. frmTextToPDF_Load must run first: it creates crOptions,
 * the document, the fonts and colours, and it fills and selects the enum combo boxes that several
 * getters cast from. button1_Click then sets the remaining fields and converts only when Check
 * passes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using PDFTech;

namespace TextToPDF
{
	public partial class frmTextToPDF : System.Windows.Forms.Form
	{
		private PDFCreationOptions crOptions;
		private Hashtable data;

		public frmTextToPDF()
		{
			InitializeComponent();
		}

		#region Files and document info

		private string TextFileName { get { return txtTextFileName.Text; } }
		private string PDFFileName { get { return txtPDFfilename.Text; } }
		private bool AutoCreateURL { get { return chbAutoCreateURL.Checked; } }
		private bool AutoLaunch { get { return chbAutoLaunch.Checked; } }
		private string Author { get { return txtAuthor.Text; } }
		private string Title { get { return txtTitle.Text; } }
		private string Subject { get { return txtSubject.Text; } }
		private string Keywords { get { return txtKeywords.Text; } }
		private DateTime CreationDate { get { return dtCreation.Value; } }

		#endregion

		#region Security and compliance

		// The passwords apply while "Encrypt this document" is checked and PDF/A is not chosen.
		private bool Encrypting { get { return chbProtectionEnabled.Checked && ProtectionEnabled; } }
		/// <summary>
		/// Outside encryption both passwords are empty strings, whatever the text boxes hold.
		/// </summary>
		private string OwnerPassword { get { return Encrypting ? txtOwnerPass.Text : ""; } }
		private string UserPassword { get { return Encrypting ? txtUserPass.Text : ""; } }
		private EncryptionKeySize Keysize
		{
			// Any state other than rb128bit checked, including neither radio button checked, gives
			// the 40-bit key.
			get { return rb128bit.Checked ? EncryptionKeySize.Encryption128Bit : EncryptionKeySize.Encryption40Bit; }
		}
		/// <summary>
		/// Starts true, and Encrypting needs both this field and the check box.
		/// </summary>
		private bool ProtectionEnabled = true;
		private string TemplateFile
		{
			get { return textBox4.Text; }
			set { textBox4.Text = value; }
		}

		#endregion

		#region Page setup

		private UnitOfMeasure Measure;
		private double LeftMargin { get { return (double)nmMarginLeft.Value; } }
		private double TopMargin { get { return (double)nmMarginTop.Value; } }
		private double RightMargin { get { return (double)nmMarginRight.Value; } }
		private double BottomMargin { get { return (double)nmMarginBottom.Value; } }
		private PDFPageOrientation Orientation
		{
			get { return rbPortrait.Checked ? PDFPageOrientation.Portrait : PDFPageOrientation.Landscape; }
		}
		/// <summary>
		/// Unboxing a null SelectedItem to the enum throws a NullReferenceException; the load
		/// handler selects Letter so that a value is present.
		/// </summary>
		private PDFPageSize PageSize { get { return (PDFPageSize)cmbPageSize.SelectedItem; } }
		private double PageWidth { get { return (double)nmPageWidth.Value; } }
		private double PageHeight { get { return (double)nmPageHeight.Value; } }
		/// <summary>
		/// ConvertToPageMode receives the item text with its spaces removed, so an item reading
		/// "Full Screen" arrives as "FullScreen".
		/// </summary>
		private PageMode pageMode { get { return ConvertToPageMode(cmbPageMode.SelectedItem.ToString().Replace(" ", "")); } }
		private PageLayout pageLayout { get { return ConvertToPageLayout(cmbLayout.SelectedItem.ToString().Replace(" ", "")); } }
		private ViewerPreference viewerpreference
		{
			get
			{
				// Starts with no flags and ORs in one flag per checked item, so with nothing
				// checked the result is 0.
				ViewerPreference preference = 0;
				foreach (object item in clbViewerPreferences.CheckedItems)
					preference |= ConvertToViewerPreference(item.ToString().Replace(" ", ""));
				return preference;
			}
		}
		private bool pageHeightChanged;
		private bool PageWidthChanged;

		#endregion

		#region Header and footer

		private string HeaderFontName { get { return headerfont.Name; } }
		private float HeaderFontSize { get { return headerfont.Size; } }
		/// <summary>
		/// The FontStyle value is carried over as a number: Bold | Italic, which is 3, becomes
		/// PDFFontStyles value 3.
		/// </summary>
		private PDFFontStyles HeaderFontStyle { get { return (PDFFontStyles)headerfont.Style; } }
		private Color HeaderFontColor { get { return headercolor; } }
		/// <summary>
		/// The selected index is cast directly to TextAlign, which relies on the item order that
		/// FillEnum produces.
		/// </summary>
		private TextAlign HeaderAlign { get { return (TextAlign)cmbHeaderAlignment.SelectedIndex; } }
		/// <summary>
		/// CheckDate receives today's day, month and year on every read, so the date is taken at
		/// conversion time.
		/// </summary>
		private string HeaderText { get { return CheckDate(TxtHeaderText.Text, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year); } }

		private string FooterFontName { get { return footerfont.Name; } }
		private float FooterFontSize { get { return footerfont.Size; } }
		private PDFFontStyles FooterFontStyle { get { return (PDFFontStyles)footerfont.Style; } }
		private Color FooterFontColor { get { return footercolor; } }
		private TextAlign FooterAlign { get { return (TextAlign)cmbFooteralignment.SelectedIndex; } }
		private string FooterText { get { return CheckDate(txtFooterText.Text, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year); } }

		#endregion

		#region Page body

		private TextAlign BodyAlign { get { return (TextAlign)comboBox7.SelectedIndex; } }
		private bool BodyBreaklongwords { get { return checkBox6.Checked; } }
		private float BodyFirstLineIndent { get { return (float)numericUpDown10.Value; } }
		private float BodyLineSpacing { get { return (float)numericUpDown9.Value; } }
		/// <summary>
		/// Index 0 means one column and index 2 means three.
		/// </summary>
		private int Column { get { return cmbColumn.SelectedIndex + 1; } }
		private string BodyFontName { get { return bodyfont.Name; } }
		private float BodyFontSize { get { return bodyfont.Size; } }
		private PDFFontStyles BodyFontStyle { get { return (PDFFontStyles)bodyfont.Style; } }
		private Color BodyFontColor { get { return bodycolor; } }
		public Charset BodyCharset;

		#endregion

		#region Page numbering

		/// <summary>
		/// The load handler gives this box a Minimum of 1, so the first numbered page index is at
		/// least 1.
		/// </summary>
		private int numberingStartPageIndex { get { return (int)numericUpDown14.Value; } }
		private int numberingStartPageNumber { get { return (int)numericUpDown13.Value; } }
		private string numberingPrefix { get { return textBox10.Text; } }
		private string numberingSuffix { get { return textBox9.Text; } }
		private NumberingStyle numberingStyle { get { return ConvertToStyle(comboBox8.SelectedItem.ToString().Replace(" ", "")); } }
		private VertJust numberingVertAlign { get { return (VertJust)comboBox10.SelectedIndex; } }
		private HorJust numberingHorAlign { get { return (HorJust)comboBox9.SelectedIndex; } }
		/// <summary>
		/// The setter writes through decimal; after the load, a value outside -1000 to 1000 makes
		/// the NumericUpDown throw ArgumentOutOfRangeException.
		/// </summary>
		private double numberingVertOffset
		{
			get { return (double)numericUpDown12.Value; }
			set { numericUpDown12.Value = (decimal)value; }
		}
		private double numberingHorOffset
		{
			get { return (double)numericUpDown11.Value; }
			set { numericUpDown11.Value = (decimal)value; }
		}
		private string numberingFontName { get { return numberingfont.Name; } }
		private float numberingFontSize { get { return numberingfont.Size; } }
		private Color numberingFontColor { get { return numberingcolor; } }

		#endregion

		#region Signature

		/// <summary>
		/// Filled by button12_Click with the chosen certificate's simple subject name.
		/// </summary>
		private string certificateFile { get { return textBox13.Text; } }
		private string Reason { get { return textBox15.Text; } }
		private string ContactInfo { get { return textBox16.Text; } }
		private string location { get { return textBox17.Text; } }
		private string CertCaption { get { return textBox18.Text; } }

		#endregion

		#region Logo

		private string LogoFontName { get { return logoFont.Name; } }
		private float LogoFontSize { get { return logoFont.Size; } }
		private PDFFontStyles logoStyle { get { return (PDFFontStyles)logoFont.Style; } }
		private Color LogoFontColor { get { return logoColor; } }
		private string logoPictureFile
		{
			get { return txtLogoFileName.Text; }
			set { txtLogoFileName.Text = value; }
		}
		/// <summary>
		/// The cast to int truncates, so 99.6 becomes 99.
		/// </summary>
		private int logoOpacity { get { return (int)nmLogoOpacity.Value; } }
		private double logoRotation { get { return (double)nmLogoRotation.Value; } }
		private double logoExplicitValue { get { return (double)nmLogoExplicitValue.Value; } }
		private VertJust logoVerticalAlignment { get { return (VertJust)cmbLogoVerticalAl.SelectedIndex; } }
		private HorJust logoHorizontalAlignment { get { return (HorJust)cmbLogoHorAl.SelectedIndex; } }
		// The screen's pixels per inch, counted as the form's maths counts document pixels (72d / PixelsPerInch,
		// ConvertToPixel(unit, 72, ...)): 72 to the inch, where the document's pixel is 1/96 inch. So a picture logo
		// comes out at its size on the screen.
		private float PixelsPerInch
		{
			get
			{
				// At 96 dpi this returns 72, and at 144 dpi it returns 108; the Graphics is
				// disposed when the using ends.
				using (Graphics g = CreateGraphics())
					return g.DpiX * 72 / 96;
			}
		}

		#endregion

		#region Stamp and watermark

		private RubberStampAnnotationIcon stampIcon { get { return (RubberStampAnnotationIcon)cmbStampIcon.SelectedIndex; } }
		private string stampCaption { get { return txtStampCaption.Text; } }
		private string stampText { get { return txtStampText.Text; } }
		private string stampSubject { get { return txtStampSubject.Text; } }
		private DateTime stampDate { get { return dtStampdate.Value; } }
		private VertJust stampVerticalAlignment { get { return (VertJust)cmbStampVertAl.SelectedIndex; } }
		private HorJust stampHorizontalAlignment { get { return (HorJust)cmbStampHorAl.SelectedIndex; } }
		private decimal stampOpacity { get { return nmStampOpacity.Value; } }
		private Color stampBorderColor;
		private string WatermarkFontName;
		private Color WatermarkFontColor { get { return WatermarkColor; } }
		private string WatermarkPictureFile
		{
			get { return txtWatermarkFileName.Text; }
			set { txtWatermarkFileName.Text = value; }
		}

		#endregion

		// Sets up what the handlers rely on; crOptions first, as selecting anything fires them.
		private void frmTextToPDF_Load(object sender, EventArgs e)
		{
			crOptions = new PDFCreationOptions();
			// An empty name is passed; the document uses the options object created just above.
			doc = new PDFDocument("", crOptions);
			range = null;
			data = new Hashtable();

			headerfont = new Font("Arial", 10);
			footerfont = new Font("Arial", 10);
			bodyfont = new Font("Arial", 12);
			numberingfont = new Font("Arial", 10);
			logoFont = new Font("Arial", 36, FontStyle.Bold);
			// A font made without a charset argument reports GDI charset 1, so each charset starts
			// as that value cast to Charset.
			HeaderCharset = (Charset)headerfont.GdiCharSet;
			FooterCharset = (Charset)footerfont.GdiCharSet;
			BodyCharset = (Charset)bodyfont.GdiCharSet;
			logoCharset = (Charset)logoFont.GdiCharSet;
			WatermarkFontName = "Arial";
			headercolor = footercolor = bodycolor = numberingcolor = Color.Black;
			logoColor = Color.Gray;
			WatermarkColor = Color.LightGray;
			stampBorderColor = Color.Red;
			// Each dialog starts on the current choice, so opening it shows what is in use.
			fontDialog1.Font = headerfont;
			fontDialog2.Font = footerfont;
			fontDialog3.Font = bodyfont;
			fontDialog4.Font = numberingfont;
			fontDialog5.Font = logoFont;
			fontDialog6.Font = new Font(WatermarkFontName, 10);
			colorDialog1.Color = headercolor;
			colorDialog2.Color = footercolor;
			colorDialog3.Color = bodycolor;
			colorDialog4.Color = numberingcolor;
			colorDialog5.Color = logoColor;
			colorDialog6.Color = WatermarkColor;
			colorDialog7.Color = stampBorderColor;
			ShowFontsAndColors();
			// Loading settings sets the fonts and colours, not their labels.
			button16.Click += delegate { ShowFontsAndColors(); };

			// The enum lists must be filled before the selections below, which look their values
			// up among the items.
			FillEnum(cmbMeasure, typeof(UnitOfMeasure));
			FillEnum(cmbPageSize, typeof(PDFPageSize));
			FillEnum(cmbHeaderAlignment, typeof(TextAlign));
			FillEnum(cmbFooteralignment, typeof(TextAlign));
			FillEnum(comboBox7, typeof(TextAlign));
			FillEnum(comboBox8, typeof(NumberingStyle));
			FillEnum(comboBox10, typeof(VertJust));
			FillEnum(comboBox9, typeof(HorJust));
			FillEnum(cmbLogoVerticalAl, typeof(VertJust));
			FillEnum(cmbLogoHorAl, typeof(HorJust));
			FillEnum(cmbStampVertAl, typeof(VertJust));
			FillEnum(cmbStampHorAl, typeof(HorJust));
			FillEnum(cmbStampIcon, typeof(RubberStampAnnotationIcon));
			// button1_Click strips the spaces from these texts and passes them to ConvertToCripto.
			clbCriptoOptions.Items.AddRange(new object[] { "Allow Printing", "Allow Modify Contents", "Allow Copy",
				"Allow Modify Annotations", "Allow Fill In", "Allow Screen Readers", "Allow Assembly", "Allow Degraded Printing" });
			// The order of these items fixes the flag bits that button1_Click builds from them.
			clbStampFlags.Items.AddRange(new object[] { "Invisible", "Hidden", "Print", "No Zoom", "No Rotate", "No View", "Read Only" });

			cmbMeasure.SelectedItem = UnitOfMeasure.Inch;
			cmbPageSize.SelectedItem = PDFPageSize.Letter;
			cmbLayout.SelectedIndex = 0;
			cmbPageMode.SelectedIndex = 0;
			comboBox1.SelectedIndex = 0;
			comboBox3.SelectedIndex = 0;
			cmbColumn.SelectedIndex = 0;
			// comboBox2 holds store names as strings, so the enum's name "My" is what matches;
			// button12_Click parses it back.
			comboBox2.SelectedItem = StoreName.My.ToString();
			cmbHeaderAlignment.SelectedItem = TextAlign.Center;
			cmbFooteralignment.SelectedItem = TextAlign.Center;
			comboBox7.SelectedItem = TextAlign.Left;
			comboBox8.SelectedIndex = 0;
			comboBox10.SelectedItem = VertJust.vjtBottom;
			comboBox9.SelectedItem = HorJust.hjtMiddle;
			cmbLogoVerticalAl.SelectedItem = VertJust.vjtCenter;
			cmbLogoHorAl.SelectedItem = HorJust.hjtMiddle;
			cmbStampVertAl.SelectedItem = VertJust.vjtTop;
			cmbStampHorAl.SelectedItem = HorJust.hjtRight;
			cmbStampIcon.SelectedItem = RubberStampAnnotationIcon.rsaiNone;

			// Minimum is set before Value, and each range below is widened before any value is
			// written to it.
			numericUpDown14.Minimum = 1;
			numericUpDown14.Value = 1;
			numericUpDown13.Maximum = 10000;
			numericUpDown13.Value = 1;
			// After this, numberingVertOffset and numberingHorOffset can hold negative offsets
			// down to -1000.
			numericUpDown11.Minimum = numericUpDown12.Minimum = -1000;
			numericUpDown11.Maximum = numericUpDown12.Maximum = 1000;
			nmLogoOpacity.Value = 100;
			nmStampOpacity.Value = 100;
			nmLogoExplicitValue.Value = 100;
			nmStampWidth.Value = 2;
			nmStampHeight.Value = 1;

			radioButton1.Checked = true;
			rbPortrait.Checked = true;
			rb128bit.Checked = true;
			rdLogoFromText.Checked = true;
			rdLogoFittoPage.Checked = true;
			rdWatermarkfromText.Checked = true;
			rdStampFirstPage.Checked = true;
			// Assigning Checked fires CheckedChanged only when the state changes, so these
			// handlers are called directly to bring the dependent controls in line with the
			// defaults in every case.
			chbProtectionEnabled_CheckedChanged(this, EventArgs.Empty);
			checkBox7_CheckedChanged(this, EventArgs.Empty);
			radioButton4_CheckedChanged(this, EventArgs.Empty);
			rdWatermarkFromFile_CheckedChanged(this, EventArgs.Empty);
			radioButton7_CheckedChanged(this, EventArgs.Empty);
			button3.Enabled = false;
			button10.Enabled = false;
		}

		// One item per value of the enum, in value order: the settings loader sets SelectedIndex to the value.
		private static void FillEnum(ComboBox combo, Type type)
		{
			// Enum.GetValues returns aliases next to each other in value order; comparing each
			// value with the last item added drops a repeat, so for A=0, B=1, C=1 the combo gets A
			// and B.
			foreach (object value in Enum.GetValues(type))
				if (combo.Items.Count == 0 || Convert.ToInt32(combo.Items[combo.Items.Count - 1]) != Convert.ToInt32(value))
					combo.Items.Add(value);
		}

		private void ShowFontsAndColors()
		{
			lblHeaderFont.Text = FontText(headerfont);
			lblFooterFont.Text = FontText(footerfont);
			lblBodyFont.Text = FontText(bodyfont);
			lblNumberingFont.Text = FontText(numberingfont);
			lblLogoFont.Text = FontText(logoFont);
			lblWatermarkFont.Text = "Font name: " + WatermarkFontName;
			lblHeaderColor.Text = "Font color: " + headercolor.ToString();
			lblFooterColor.Text = "Font color: " + footercolor.ToString();
			lblBodyColor.Text = "Font color: " + bodycolor.ToString();
			lblNumberingColor.Text = "Font color: " + numberingcolor.ToString();
			lblLogoColor.Text = "Font color: " + logoColor.ToString();
			lblWatermarkColor.Text = "Font color: " + WatermarkColor.ToString();
			lblStampColor.Text = "Border color: " + stampBorderColor.ToString();
		}

		private static string FontText(Font font)
		{
			// For Arial 10 regular this gives "Font name: Arial size: 10 style: Regular".
			return "Font name: " + font.Name + " size: " + font.Size.ToString() + " style: " + font.Style.ToString();
		}

		private void frmTextToPDF_FormClosed(object sender, FormClosedEventArgs e)
		{
			// progress may never have been created or may already be disposed, and calling Close
			// on either would fail.
			if (progress != null && !progress.IsDisposed)
				progress.Close();
		}

		// Generate PDF: fills the fields GeneratePDF reads that no handler fills, then checks and converts.
		private void button1_Click(object sender, EventArgs e)
		{
			// Reset on every click so that permissions from an earlier run do not carry over;
			// without encryption it stays 0.
			CriptoOptions = 0;
			if (Encrypting)
				foreach (object item in clbCriptoOptions.CheckedItems)
					CriptoOptions |= ConvertToCripto(item.ToString().Replace(" ", ""));
			// The stamp flags are the PDF annotation flag bits 1 to 7, in the list's order.
			stampFlag = 0;
			// Checking only Print, which is index 2, gives 1 << 2 = 4, and Read Only at index 6
			// gives 64.
			foreach (int index in clbStampFlags.CheckedIndices)
				stampFlag |= (AnnotationFlag)(1 << index);
			// Stamp width and height are read only here, at generation time.
			stampWidth = (double)nmStampWidth.Value;
			stampHeight = (double)nmStampHeight.Value;
			// A watermark of an earlier conversion is not kept: ImplementWatermark sets one only when its source is filled in.
			crOptions.Watermark.SetText(null, null, Color.Empty, false, false);
			crOptions.Watermark.SetPicture(null, false, false);
			// The fields above are set whether or not Check passes.
			if (Check())
				GeneratePDF();
		}

		// "..." beside Certificate subject name: chooses a certificate of the current user's store named in
		// comboBox2 and puts its subject name where GeneratePDF passes it to AddSignature.
		private void button12_Click(object sender, EventArgs e)
		{
			// Enum.Parse throws if the selected text is not a StoreName name; the load handler
			// selects My.
			StoreName storeName = (StoreName)Enum.Parse(typeof(StoreName), comboBox2.SelectedItem.ToString());
			X509Store store = new X509Store(storeName, StoreLocation.CurrentUser);
			store.Open(OpenFlags.ReadOnly);
			X509Certificate2Collection certificates = new X509Certificate2Collection(store.Certificates);
			store.Close();
			using (Form dialog = new Form())
			{
				ListBox list = new ListBox();
				list.Dock = DockStyle.Fill;
				// Items are added in the collection's order, so the list's selected index indexes
				// certificates directly.
				foreach (X509Certificate2 certificate in certificates)
					list.Items.Add(certificate.GetNameInfo(X509NameType.SimpleName, false) + "  (issued by " +
						certificate.GetNameInfo(X509NameType.SimpleName, true) + ", valid to " + certificate.NotAfter.ToShortDateString() + ")");
				Button ok = new Button();
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.Dock = DockStyle.Bottom;
				// A double-click also closes the dialog as OK; with nothing selected, the index
				// check below leaves textBox13 unchanged.
				list.DoubleClick += delegate { dialog.DialogResult = DialogResult.OK; };
				dialog.Text = "Certificates in " + storeName.ToString();
				dialog.StartPosition = FormStartPosition.CenterParent;
				dialog.ClientSize = new Size(420, 200);
				dialog.Controls.Add(list);
				dialog.Controls.Add(ok);
				dialog.AcceptButton = ok;
				if (dialog.ShowDialog(this) == DialogResult.OK && list.SelectedIndex >= 0)
					textBox13.Text = certificates[list.SelectedIndex].GetNameInfo(X509NameType.SimpleName, false);
			}
		}

		private void button17_Click_1(object sender, EventArgs e)
		{
			// Ask the vendor's site about the loaded PDFTechLib, as the installer does (001_CustomChecks).
			// N: a newer one exists; it is downloaded beside TextToPDF.exe and DoJobs swaps it in once TextToPDF has exited.
			System.Reflection.Assembly lib = typeof(PDFDocument).Assembly;
			// The file version comes from the library file's version resource and the assembly
			// version from its assembly name; both go into the query.
			string CoreLibFileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(lib.Location).FileVersion;
			string CoreLibraryAssemblyVersion = lib.GetName().Version.ToString();
			string downloadUrl = @"http://www.vendor.example/CheckMaintenanceRelease.aspx?CoreLibFileVersion=" + CoreLibFileVersion + "&CoreLibraryAssemblyVersion=" + CoreLibraryAssemblyVersion + "&RoyaltyFree&b";
			try
			{
				using (System.Net.WebClient Webclient = new System.Net.WebClient())
				{
					// The reply is compared as a whole, so anything other than exactly "Y" or "N",
					// such as "Y" with a trailing newline, falls through to the failure message.
					string upToDate = Webclient.DownloadString(downloadUrl);
					if (upToDate == "Y")
					{
						MessageBox.Show("Your software is up to date.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					if (upToDate == "N")
					{
						// Saved as PDFTechLib.dll_ so the library file already loaded is not
						// overwritten, and the registry value marks that a replacement is waiting.
						Webclient.DownloadFile(@"http://www.vendor.example/PDFTechLib.dll", System.IO.Path.Combine(Application.StartupPath, "PDFTechLib.dll_"));
						using (Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("Software\\RaldaTro\\TextToPDF"))
							rk.SetValue("NewVersionAvailable", 1);
						System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo(System.IO.Path.Combine(Application.StartupPath, "DoJobs.exe"));
						info.WorkingDirectory = Application.StartupPath;
						System.Diagnostics.Process.Start(info);
						MessageBox.Show("An updated version of this software has been downloaded.\r\nClose TextToPDF to complete the update.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
				}
			}
			catch
			{
			}
			// Reached after any exception above, which the empty catch swallows, and after a reply
			// that is neither "Y" nor "N".
			MessageBox.Show("The software version check cannot be completed.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		// PDF/A allows no transparency: the check is refused while PDF/A is chosen.
		private void chbSemitransparent_CheckedChanged(object sender, EventArgs e)
		{
			// Clearing the box fires this handler again, and that second call finds the box clear
			// and stops.
			if (radioButton2.Checked && chbSemitransparent.Checked)
				chbSemitransparent.Checked = false;
		}
	}
}
