using System;
using System.Drawing;
using System.Collections;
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

		private string OwnerPassword { get { return txtOwnerPass.Text; } }
		private string UserPassword { get { return txtUserPass.Text; } }
		private EncryptionKeySize Keysize
		{
			get { return rb128bit.Checked ? EncryptionKeySize.Encryption128Bit : EncryptionKeySize.Encryption40Bit; }
		}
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
		private PDFPageSize PageSize { get { return (PDFPageSize)cmbPageSize.SelectedItem; } }
		private double PageWidth { get { return (double)nmPageWidth.Value; } }
		private double PageHeight { get { return (double)nmPageHeight.Value; } }
		private PageMode pageMode { get { return ConvertToPageMode(cmbPageMode.SelectedItem.ToString().Replace(" ", "")); } }
		private PageLayout pageLayout { get { return ConvertToPageLayout(cmbLayout.SelectedItem.ToString().Replace(" ", "")); } }
		private ViewerPreference viewerpreference
		{
			get
			{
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
		private PDFFontStyles HeaderFontStyle { get { return (PDFFontStyles)headerfont.Style; } }
		private Color HeaderFontColor { get { return headercolor; } }
		private TextAlign HeaderAlign { get { return (TextAlign)cmbHeaderAlignment.SelectedIndex; } }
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
		private int Column { get { return cmbColumn.SelectedIndex + 1; } }
		private string BodyFontName { get { return bodyfont.Name; } }
		private float BodyFontSize { get { return bodyfont.Size; } }
		private PDFFontStyles BodyFontStyle { get { return (PDFFontStyles)bodyfont.Style; } }
		private Color BodyFontColor { get { return bodycolor; } }
		public Charset BodyCharset;

		#endregion

		#region Page numbering

		private int numberingStartPageIndex { get { return (int)numericUpDown14.Value; } }
		private int numberingStartPageNumber { get { return (int)numericUpDown13.Value; } }
		private string numberingPrefix { get { return textBox10.Text; } }
		private string numberingSuffix { get { return textBox9.Text; } }
		private NumberingStyle numberingStyle { get { return ConvertToStyle(comboBox8.SelectedItem.ToString().Replace(" ", "")); } }
		private VertJust numberingVertAlign { get { return (VertJust)comboBox10.SelectedIndex; } }
		private HorJust numberingHorAlign { get { return (HorJust)comboBox9.SelectedIndex; } }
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

		private string certicatefile { get { return textBox13.Text; } }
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
		private int logoOpacity { get { return (int)nmLogoOpacity.Value; } }
		private double logoRotation { get { return (double)nmLogoRotation.Value; } }
		private double logoExplicitValue { get { return (double)nmLogoExplicitValue.Value; } }
		private VertJust logoVerticalAlignment { get { return (VertJust)cmbLogoVerticalAl.SelectedIndex; } }
		private HorJust logoHorizontalAlignment { get { return (HorJust)cmbLogoHorAl.SelectedIndex; } }
		private float PixelsPerInch
		{
			get
			{
				using (Graphics g = CreateGraphics())
					return g.DpiX;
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

		private void frmTextToPDF_Load(object sender, EventArgs e)
		{
			crOptions = new PDFCreationOptions();
			doc = new PDFDocument("", crOptions);
			data = new Hashtable();
		}

		private void frmTextToPDF_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		private void button1_Click(object sender, EventArgs e)
		{
		}

		private void button12_Click(object sender, EventArgs e)
		{
		}

		private void button17_Click_1(object sender, EventArgs e)
		{
			// Ask the vendor's site about the loaded PDFTechLib, as the installer does (001_CustomChecks).
			// N: a newer one exists; it is downloaded beside TextToPDF.exe and DoJobs swaps it in once TextToPDF has exited.
			System.Reflection.Assembly lib = typeof(PDFDocument).Assembly;
			string CoreLibFileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(lib.Location).FileVersion;
			string CoreLibraryAssemblyVersion = lib.GetName().Version.ToString();
			string downloadUrl = @"http://www.vendor.example/CheckMaintenanceRelease.aspx?CoreLibFileVersion=" + CoreLibFileVersion + "&CoreLibraryAssemblyVersion=" + CoreLibraryAssemblyVersion + "&RoyaltyFree&b";
			try
			{
				System.Net.WebClient Webclient = new System.Net.WebClient();
				string updatedAvailable = Webclient.DownloadString(downloadUrl);
				if (updatedAvailable == "Y")
				{
					MessageBox.Show("Your software is up to date.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				if (updatedAvailable == "N")
				{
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
			catch
			{
			}
			MessageBox.Show("The software version check cannot be completed.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void chbSemitransparent_CheckedChanged(object sender, EventArgs e)
		{
		}
	}
}
