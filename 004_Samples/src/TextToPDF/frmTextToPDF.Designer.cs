using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
namespace TextToPDF
{
 partial class frmTextToPDF
{
    private void InitializeComponent() 
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTextToPDF));
        this.tbcMainTab = new System.Windows.Forms.TabControl();
        this.tbOpenFile = new System.Windows.Forms.TabPage();
        this.label72 = new System.Windows.Forms.Label();
        this.textBox4 = new System.Windows.Forms.TextBox();
        this.button2 = new System.Windows.Forms.Button();
        this.button16 = new System.Windows.Forms.Button();
        this.button15 = new System.Windows.Forms.Button();
        this.groupBox4 = new System.Windows.Forms.GroupBox();
        this.radioButton2 = new System.Windows.Forms.RadioButton();
        this.radioButton1 = new System.Windows.Forms.RadioButton();
        this.label7 = new System.Windows.Forms.Label();
        this.label20 = new System.Windows.Forms.Label();
        this.chbAutoLaunch = new System.Windows.Forms.CheckBox();
        this.btnSavePDFFile = new System.Windows.Forms.Button();
        this.txtPDFfilename = new System.Windows.Forms.TextBox();
        this.label47 = new System.Windows.Forms.Label();
        this.btnOpenTextFile = new System.Windows.Forms.Button();
        this.txtTextFileName = new System.Windows.Forms.TextBox();
        this.label46 = new System.Windows.Forms.Label();
        this.tbDocumentProperties = new System.Windows.Forms.TabPage();
        this.label19 = new System.Windows.Forms.Label();
        this.pnlDocumentProperties = new System.Windows.Forms.Panel();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.listView1 = new System.Windows.Forms.ListView();
        this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.button10 = new System.Windows.Forms.Button();
        this.button3 = new System.Windows.Forms.Button();
        this.textBox5 = new System.Windows.Forms.TextBox();
        this.label28 = new System.Windows.Forms.Label();
        this.textBox6 = new System.Windows.Forms.TextBox();
        this.label73 = new System.Windows.Forms.Label();
        this.txtKeywords = new System.Windows.Forms.TextBox();
        this.label6 = new System.Windows.Forms.Label();
        this.chbAutoCreateURL = new System.Windows.Forms.CheckBox();
        this.txtSubject = new System.Windows.Forms.TextBox();
        this.label5 = new System.Windows.Forms.Label();
        this.txtTitle = new System.Windows.Forms.TextBox();
        this.label2 = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.txtAuthor = new System.Windows.Forms.TextBox();
        this.label3 = new System.Windows.Forms.Label();
        this.dtCreation = new System.Windows.Forms.DateTimePicker();
        this.label1 = new System.Windows.Forms.Label();
        this.tbPageSetup = new System.Windows.Forms.TabPage();
        this.label54 = new System.Windows.Forms.Label();
        this.pnlPageSetup = new System.Windows.Forms.Panel();
        this.cmbMeasure = new System.Windows.Forms.ComboBox();
        this.label23 = new System.Windows.Forms.Label();
        this.groupBox6 = new System.Windows.Forms.GroupBox();
        this.lblPageHeight = new System.Windows.Forms.Label();
        this.lblPageWidth = new System.Windows.Forms.Label();
        this.nmPageHeight = new System.Windows.Forms.NumericUpDown();
        this.label8 = new System.Windows.Forms.Label();
        this.nmPageWidth = new System.Windows.Forms.NumericUpDown();
        this.cmbPageSize = new System.Windows.Forms.ComboBox();
        this.label66 = new System.Windows.Forms.Label();
        this.groupBox16 = new System.Windows.Forms.GroupBox();
        this.label18 = new System.Windows.Forms.Label();
        this.label69 = new System.Windows.Forms.Label();
        this.cmbLayout = new System.Windows.Forms.ComboBox();
        this.groupBox15 = new System.Windows.Forms.GroupBox();
        this.clbViewerPreferences = new System.Windows.Forms.CheckedListBox();
        this.cmbPageMode = new System.Windows.Forms.ComboBox();
        this.grbOrientation = new System.Windows.Forms.GroupBox();
        this.rbPortrait = new System.Windows.Forms.RadioButton();
        this.rbLandscape = new System.Windows.Forms.RadioButton();
        this.grbMargins = new System.Windows.Forms.GroupBox();
        this.lblMarginBottom = new System.Windows.Forms.Label();
        this.lblMarginRight = new System.Windows.Forms.Label();
        this.lblMarginTop = new System.Windows.Forms.Label();
        this.lblMarginLeft = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.label10 = new System.Windows.Forms.Label();
        this.label11 = new System.Windows.Forms.Label();
        this.label12 = new System.Windows.Forms.Label();
        this.nmMarginBottom = new System.Windows.Forms.NumericUpDown();
        this.nmMarginRight = new System.Windows.Forms.NumericUpDown();
        this.nmMarginTop = new System.Windows.Forms.NumericUpDown();
        this.nmMarginLeft = new System.Windows.Forms.NumericUpDown();
        this.label55 = new System.Windows.Forms.Label();
        this.tbSecurity = new System.Windows.Forms.TabPage();
        this.grbEncryptionKeysize = new System.Windows.Forms.GroupBox();
        this.rb40bit = new System.Windows.Forms.RadioButton();
        this.rb128bit = new System.Windows.Forms.RadioButton();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.label68 = new System.Windows.Forms.Label();
        this.clbCriptoOptions = new System.Windows.Forms.CheckedListBox();
        this.label16 = new System.Windows.Forms.Label();
        this.textBox2 = new System.Windows.Forms.TextBox();
        this.txtOwnerPass = new System.Windows.Forms.TextBox();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.label15 = new System.Windows.Forms.Label();
        this.txtUserPass = new System.Windows.Forms.TextBox();
        this.label14 = new System.Windows.Forms.Label();
        this.textBox1 = new System.Windows.Forms.TextBox();
        this.label13 = new System.Windows.Forms.Label();
        this.chbProtectionEnabled = new System.Windows.Forms.CheckBox();
        this.label56 = new System.Windows.Forms.Label();
        this.tbHeader = new System.Windows.Forms.TabPage();
        this.label64 = new System.Windows.Forms.Label();
        this.label65 = new System.Windows.Forms.Label();
        this.pnlHeader = new System.Windows.Forms.Panel();
        this.groupBox18 = new System.Windows.Forms.GroupBox();
        this.cmbFooteralignment = new System.Windows.Forms.ComboBox();
        this.label63 = new System.Windows.Forms.Label();
        this.groupBox10 = new System.Windows.Forms.GroupBox();
        this.lblFooterColor = new System.Windows.Forms.Label();
        this.lblFooterFont = new System.Windows.Forms.Label();
        this.button4 = new System.Windows.Forms.Button();
        this.button5 = new System.Windows.Forms.Button();
        this.txtFooterText = new System.Windows.Forms.TextBox();
        this.groupBox20 = new System.Windows.Forms.GroupBox();
        this.button19 = new System.Windows.Forms.Button();
        this.comboBox3 = new System.Windows.Forms.ComboBox();
        this.label95 = new System.Windows.Forms.Label();
        this.groupBox17 = new System.Windows.Forms.GroupBox();
        this.cmbHeaderAlignment = new System.Windows.Forms.ComboBox();
        this.label62 = new System.Windows.Forms.Label();
        this.TxtHeaderText = new System.Windows.Forms.TextBox();
        this.groupBox9 = new System.Windows.Forms.GroupBox();
        this.button14 = new System.Windows.Forms.Button();
        this.comboBox1 = new System.Windows.Forms.ComboBox();
        this.label75 = new System.Windows.Forms.Label();
        this.groupBox8 = new System.Windows.Forms.GroupBox();
        this.lblHeaderColor = new System.Windows.Forms.Label();
        this.lblHeaderFont = new System.Windows.Forms.Label();
        this.button11 = new System.Windows.Forms.Button();
        this.button13 = new System.Windows.Forms.Button();
        this.tbBody = new System.Windows.Forms.TabPage();
        this.label17 = new System.Windows.Forms.Label();
        this.label21 = new System.Windows.Forms.Label();
        this.pnlBody = new System.Windows.Forms.Panel();
        this.groupBox11 = new System.Windows.Forms.GroupBox();
        this.lblNumberingColor = new System.Windows.Forms.Label();
        this.lblNumberingFont = new System.Windows.Forms.Label();
        this.label61 = new System.Windows.Forms.Label();
        this.label60 = new System.Windows.Forms.Label();
        this.checkBox7 = new System.Windows.Forms.CheckBox();
        this.button8 = new System.Windows.Forms.Button();
        this.button9 = new System.Windows.Forms.Button();
        this.comboBox8 = new System.Windows.Forms.ComboBox();
        this.label36 = new System.Windows.Forms.Label();
        this.numericUpDown11 = new System.Windows.Forms.NumericUpDown();
        this.label37 = new System.Windows.Forms.Label();
        this.numericUpDown12 = new System.Windows.Forms.NumericUpDown();
        this.label38 = new System.Windows.Forms.Label();
        this.comboBox9 = new System.Windows.Forms.ComboBox();
        this.label39 = new System.Windows.Forms.Label();
        this.comboBox10 = new System.Windows.Forms.ComboBox();
        this.label40 = new System.Windows.Forms.Label();
        this.textBox9 = new System.Windows.Forms.TextBox();
        this.label41 = new System.Windows.Forms.Label();
        this.textBox10 = new System.Windows.Forms.TextBox();
        this.label42 = new System.Windows.Forms.Label();
        this.numericUpDown13 = new System.Windows.Forms.NumericUpDown();
        this.label43 = new System.Windows.Forms.Label();
        this.numericUpDown14 = new System.Windows.Forms.NumericUpDown();
        this.label44 = new System.Windows.Forms.Label();
        this.groupBox7 = new System.Windows.Forms.GroupBox();
        this.cmbColumn = new System.Windows.Forms.ComboBox();
        this.label101 = new System.Windows.Forms.Label();
        this.lblBodyColor = new System.Windows.Forms.Label();
        this.lblBodyFont = new System.Windows.Forms.Label();
        this.label59 = new System.Windows.Forms.Label();
        this.label58 = new System.Windows.Forms.Label();
        this.button6 = new System.Windows.Forms.Button();
        this.button7 = new System.Windows.Forms.Button();
        this.numericUpDown9 = new System.Windows.Forms.NumericUpDown();
        this.label32 = new System.Windows.Forms.Label();
        this.label33 = new System.Windows.Forms.Label();
        this.numericUpDown10 = new System.Windows.Forms.NumericUpDown();
        this.checkBox6 = new System.Windows.Forms.CheckBox();
        this.comboBox7 = new System.Windows.Forms.ComboBox();
        this.label34 = new System.Windows.Forms.Label();
        this.tbSignature = new System.Windows.Forms.TabPage();
        this.label35 = new System.Windows.Forms.Label();
        this.label45 = new System.Windows.Forms.Label();
        this.pnlSignature = new System.Windows.Forms.Panel();
        this.comboBox2 = new System.Windows.Forms.ComboBox();
        this.label49 = new System.Windows.Forms.Label();
        this.button12 = new System.Windows.Forms.Button();
        this.textBox18 = new System.Windows.Forms.TextBox();
        this.label53 = new System.Windows.Forms.Label();
        this.textBox17 = new System.Windows.Forms.TextBox();
        this.label52 = new System.Windows.Forms.Label();
        this.textBox16 = new System.Windows.Forms.TextBox();
        this.label51 = new System.Windows.Forms.Label();
        this.textBox15 = new System.Windows.Forms.TextBox();
        this.label50 = new System.Windows.Forms.Label();
        this.textBox13 = new System.Windows.Forms.TextBox();
        this.label48 = new System.Windows.Forms.Label();
        this.tbLogo = new System.Windows.Forms.TabPage();
        this.panel5 = new System.Windows.Forms.Panel();
        this.groupBox13 = new System.Windows.Forms.GroupBox();
        this.label90 = new System.Windows.Forms.Label();
        this.groupBox14 = new System.Windows.Forms.GroupBox();
        this.label89 = new System.Windows.Forms.Label();
        this.nmLogoExplicitValue = new System.Windows.Forms.NumericUpDown();
        this.rdLogoFittoPage = new System.Windows.Forms.RadioButton();
        this.rdLogoUseExplicitValue = new System.Windows.Forms.RadioButton();
        this.nmLogoCustomX = new System.Windows.Forms.NumericUpDown();
        this.label87 = new System.Windows.Forms.Label();
        this.label86 = new System.Windows.Forms.Label();
        this.label85 = new System.Windows.Forms.Label();
        this.label84 = new System.Windows.Forms.Label();
        this.nmLogoOpacity = new System.Windows.Forms.NumericUpDown();
        this.label82 = new System.Windows.Forms.Label();
        this.nmLogoRotation = new System.Windows.Forms.NumericUpDown();
        this.label81 = new System.Windows.Forms.Label();
        this.nmLogoCustomY = new System.Windows.Forms.NumericUpDown();
        this.cmbLogoHorAl = new System.Windows.Forms.ComboBox();
        this.label57 = new System.Windows.Forms.Label();
        this.cmbLogoVerticalAl = new System.Windows.Forms.ComboBox();
        this.label30 = new System.Windows.Forms.Label();
        this.groupBox12 = new System.Windows.Forms.GroupBox();
        this.lblLogoColor = new System.Windows.Forms.Label();
        this.lblLogoFont = new System.Windows.Forms.Label();
        this.txtLogoFileName = new System.Windows.Forms.TextBox();
        this.btnLogoColor = new System.Windows.Forms.Button();
        this.btnLogoFont = new System.Windows.Forms.Button();
        this.btnLogoBrowse = new System.Windows.Forms.Button();
        this.txtLogoText = new System.Windows.Forms.TextBox();
        this.rdLogoFromText = new System.Windows.Forms.RadioButton();
        this.rdLogoFromFile = new System.Windows.Forms.RadioButton();
        this.label27 = new System.Windows.Forms.Label();
        this.label29 = new System.Windows.Forms.Label();
        this.tbWatermark = new System.Windows.Forms.TabPage();
        this.panel1 = new System.Windows.Forms.Panel();
        this.groupBox23 = new System.Windows.Forms.GroupBox();
        this.chbDiagonal = new System.Windows.Forms.CheckBox();
        this.chbSemitransparent = new System.Windows.Forms.CheckBox();
        this.lblWatermarkColor = new System.Windows.Forms.Label();
        this.lblWatermarkFont = new System.Windows.Forms.Label();
        this.txtWatermarkFileName = new System.Windows.Forms.TextBox();
        this.btnWatermarkColor = new System.Windows.Forms.Button();
        this.btnWatermarkFont = new System.Windows.Forms.Button();
        this.btnWatermarkBrowse = new System.Windows.Forms.Button();
        this.txtWatermarkText = new System.Windows.Forms.TextBox();
        this.rdWatermarkfromText = new System.Windows.Forms.RadioButton();
        this.rdWatermarkFromFile = new System.Windows.Forms.RadioButton();
        this.label97 = new System.Windows.Forms.Label();
        this.label98 = new System.Windows.Forms.Label();
        this.tbStamp = new System.Windows.Forms.TabPage();
        this.panel3 = new System.Windows.Forms.Panel();
        this.clbStampFlags = new System.Windows.Forms.CheckedListBox();
        this.groupBox26 = new System.Windows.Forms.GroupBox();
        this.rdStampAllPages = new System.Windows.Forms.RadioButton();
        this.rdStampFirstPage = new System.Windows.Forms.RadioButton();
        this.label120 = new System.Windows.Forms.Label();
        this.dtStampdate = new System.Windows.Forms.DateTimePicker();
        this.label119 = new System.Windows.Forms.Label();
        this.txtStampText = new System.Windows.Forms.TextBox();
        this.label118 = new System.Windows.Forms.Label();
        this.txtStampSubject = new System.Windows.Forms.TextBox();
        this.label117 = new System.Windows.Forms.Label();
        this.txtStampCaption = new System.Windows.Forms.TextBox();
        this.label116 = new System.Windows.Forms.Label();
        this.cmbStampIcon = new System.Windows.Forms.ComboBox();
        this.label115 = new System.Windows.Forms.Label();
        this.groupBox24 = new System.Windows.Forms.GroupBox();
        this.lblStampColor = new System.Windows.Forms.Label();
        this.btnStampColor = new System.Windows.Forms.Button();
        this.lblStampHeight = new System.Windows.Forms.Label();
        this.nmStampHeight = new System.Windows.Forms.NumericUpDown();
        this.label110 = new System.Windows.Forms.Label();
        this.lblStampWidth = new System.Windows.Forms.Label();
        this.nmStampWidth = new System.Windows.Forms.NumericUpDown();
        this.label100 = new System.Windows.Forms.Label();
        this.label99 = new System.Windows.Forms.Label();
        this.nmStampCustomX = new System.Windows.Forms.NumericUpDown();
        this.lblStampCustomY = new System.Windows.Forms.Label();
        this.lblstampCustomX = new System.Windows.Forms.Label();
        this.label103 = new System.Windows.Forms.Label();
        this.label104 = new System.Windows.Forms.Label();
        this.nmStampOpacity = new System.Windows.Forms.NumericUpDown();
        this.label105 = new System.Windows.Forms.Label();
        this.nmStampCustomY = new System.Windows.Forms.NumericUpDown();
        this.cmbStampHorAl = new System.Windows.Forms.ComboBox();
        this.label107 = new System.Windows.Forms.Label();
        this.cmbStampVertAl = new System.Windows.Forms.ComboBox();
        this.label108 = new System.Windows.Forms.Label();
        this.label92 = new System.Windows.Forms.Label();
        this.label96 = new System.Windows.Forms.Label();
        this.btnGenerate = new System.Windows.Forms.Button();
        this.colorDialog1 = new System.Windows.Forms.ColorDialog();
        this.fontDialog1 = new System.Windows.Forms.FontDialog();
        this.colorDialog2 = new System.Windows.Forms.ColorDialog();
        this.fontDialog2 = new System.Windows.Forms.FontDialog();
        this.colorDialog3 = new System.Windows.Forms.ColorDialog();
        this.fontDialog3 = new System.Windows.Forms.FontDialog();
        this.colorDialog4 = new System.Windows.Forms.ColorDialog();
        this.fontDialog4 = new System.Windows.Forms.FontDialog();
        this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
        this.btnClose = new System.Windows.Forms.Button();
        this.openFileDialog3 = new System.Windows.Forms.OpenFileDialog();
        this.openFileDialog4 = new System.Windows.Forms.OpenFileDialog();
        this.fontDialog5 = new System.Windows.Forms.FontDialog();
        this.colorDialog5 = new System.Windows.Forms.ColorDialog();
        this.openFileDialog5 = new System.Windows.Forms.OpenFileDialog();
        this.fontDialog6 = new System.Windows.Forms.FontDialog();
        this.colorDialog6 = new System.Windows.Forms.ColorDialog();
        this.colorDialog7 = new System.Windows.Forms.ColorDialog();
        this.openFileDialog6 = new System.Windows.Forms.OpenFileDialog();
        this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
        this.panel2 = new System.Windows.Forms.Panel();
        this.button17 = new System.Windows.Forms.Button();
        this.tbcMainTab.SuspendLayout();
        this.tbOpenFile.SuspendLayout();
        this.groupBox4.SuspendLayout();
        this.tbDocumentProperties.SuspendLayout();
        this.pnlDocumentProperties.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.tbPageSetup.SuspendLayout();
        this.pnlPageSetup.SuspendLayout();
        this.groupBox6.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nmPageHeight)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmPageWidth)).BeginInit();
        this.groupBox16.SuspendLayout();
        this.groupBox15.SuspendLayout();
        this.grbOrientation.SuspendLayout();
        this.grbMargins.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nmMarginBottom)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmMarginRight)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmMarginTop)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmMarginLeft)).BeginInit();
        this.tbSecurity.SuspendLayout();
        this.grbEncryptionKeysize.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.tbHeader.SuspendLayout();
        this.pnlHeader.SuspendLayout();
        this.groupBox18.SuspendLayout();
        this.groupBox10.SuspendLayout();
        this.groupBox20.SuspendLayout();
        this.groupBox17.SuspendLayout();
        this.groupBox9.SuspendLayout();
        this.groupBox8.SuspendLayout();
        this.tbBody.SuspendLayout();
        this.pnlBody.SuspendLayout();
        this.groupBox11.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown11)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown12)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown13)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown14)).BeginInit();
        this.groupBox7.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown9)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown10)).BeginInit();
        this.tbSignature.SuspendLayout();
        this.pnlSignature.SuspendLayout();
        this.tbLogo.SuspendLayout();
        this.panel5.SuspendLayout();
        this.groupBox13.SuspendLayout();
        this.groupBox14.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nmLogoExplicitValue)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmLogoCustomX)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmLogoOpacity)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmLogoRotation)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmLogoCustomY)).BeginInit();
        this.groupBox12.SuspendLayout();
        this.tbWatermark.SuspendLayout();
        this.panel1.SuspendLayout();
        this.groupBox23.SuspendLayout();
        this.tbStamp.SuspendLayout();
        this.panel3.SuspendLayout();
        this.groupBox26.SuspendLayout();
        this.groupBox24.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nmStampHeight)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmStampWidth)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmStampCustomX)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmStampOpacity)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmStampCustomY)).BeginInit();
        this.SuspendLayout();
        // 
        // tbcMainTab
        // 
        this.tbcMainTab.Controls.Add(this.tbOpenFile);
        this.tbcMainTab.Controls.Add(this.tbDocumentProperties);
        this.tbcMainTab.Controls.Add(this.tbPageSetup);
        this.tbcMainTab.Controls.Add(this.tbSecurity);
        this.tbcMainTab.Controls.Add(this.tbHeader);
        this.tbcMainTab.Controls.Add(this.tbBody);
        this.tbcMainTab.Controls.Add(this.tbSignature);
        this.tbcMainTab.Controls.Add(this.tbLogo);
        this.tbcMainTab.Controls.Add(this.tbWatermark);
        this.tbcMainTab.Controls.Add(this.tbStamp);
        this.tbcMainTab.Location = new System.Drawing.Point(8, 79);
        this.tbcMainTab.Multiline = true;
        this.tbcMainTab.Name = "tbcMainTab";
        this.tbcMainTab.SelectedIndex = 0;
        this.tbcMainTab.Size = new System.Drawing.Size(751, 424);
        this.tbcMainTab.TabIndex = 0;
        // 
        // tbOpenFile
        // 
        this.tbOpenFile.BackColor = System.Drawing.Color.Transparent;
        this.tbOpenFile.Controls.Add(this.label72);
        this.tbOpenFile.Controls.Add(this.textBox4);
        this.tbOpenFile.Controls.Add(this.button2);
        this.tbOpenFile.Controls.Add(this.button16);
        this.tbOpenFile.Controls.Add(this.button15);
        this.tbOpenFile.Controls.Add(this.groupBox4);
        this.tbOpenFile.Controls.Add(this.label7);
        this.tbOpenFile.Controls.Add(this.label20);
        this.tbOpenFile.Controls.Add(this.chbAutoLaunch);
        this.tbOpenFile.Controls.Add(this.btnSavePDFFile);
        this.tbOpenFile.Controls.Add(this.txtPDFfilename);
        this.tbOpenFile.Controls.Add(this.label47);
        this.tbOpenFile.Controls.Add(this.btnOpenTextFile);
        this.tbOpenFile.Controls.Add(this.txtTextFileName);
        this.tbOpenFile.Controls.Add(this.label46);
        this.tbOpenFile.Location = new System.Drawing.Point(4, 22);
        this.tbOpenFile.Name = "tbOpenFile";
        this.tbOpenFile.Padding = new System.Windows.Forms.Padding(3);
        this.tbOpenFile.Size = new System.Drawing.Size(743, 398);
        this.tbOpenFile.TabIndex = 0;
        this.tbOpenFile.Text = "Open file";
        this.tbOpenFile.UseVisualStyleBackColor = true;
        // 
        // label72
        // 
        this.label72.AutoSize = true;
        this.label72.Location = new System.Drawing.Point(17, 231);
        this.label72.Name = "label72";
        this.label72.Size = new System.Drawing.Size(89, 13);
        this.label72.TabIndex = 12;
        this.label72.Text = "&Page template";
        // 
        // textBox4
        // 
        this.textBox4.Location = new System.Drawing.Point(147, 228);
        this.textBox4.Name = "textBox4";
        this.textBox4.Size = new System.Drawing.Size(448, 21);
        this.textBox4.TabIndex = 13;
        // 
        // button2
        // 
        this.button2.Location = new System.Drawing.Point(601, 228);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(35, 23);
        this.button2.TabIndex = 14;
        this.button2.Text = "...";
        this.button2.UseVisualStyleBackColor = true;
        this.button2.Click += new System.EventHandler(this.button2_Click_1);
        // 
        // button16
        // 
        this.button16.Location = new System.Drawing.Point(20, 350);
        this.button16.Name = "button16";
        this.button16.Size = new System.Drawing.Size(141, 23);
        this.button16.TabIndex = 16;
        this.button16.Text = "&Load Config File";
        this.button16.UseVisualStyleBackColor = true;
        this.button16.Click += new System.EventHandler(this.button16_Click_1);
        // 
        // button15
        // 
        this.button15.Location = new System.Drawing.Point(189, 350);
        this.button15.Name = "button15";
        this.button15.Size = new System.Drawing.Size(141, 23);
        this.button15.TabIndex = 17;
        this.button15.Text = "Sa&ve config file";
        this.button15.UseVisualStyleBackColor = true;
        this.button15.Click += new System.EventHandler(this.button15_Click);
        // 
        // groupBox4
        // 
        this.groupBox4.Controls.Add(this.radioButton2);
        this.groupBox4.Controls.Add(this.radioButton1);
        this.groupBox4.Location = new System.Drawing.Point(20, 272);
        this.groupBox4.Name = "groupBox4";
        this.groupBox4.Size = new System.Drawing.Size(208, 63);
        this.groupBox4.TabIndex = 15;
        this.groupBox4.TabStop = false;
        this.groupBox4.Text = "C&ompliance standard";
        // 
        // radioButton2
        // 
        this.radioButton2.AutoSize = true;
        this.radioButton2.Location = new System.Drawing.Point(127, 27);
        this.radioButton2.Name = "radioButton2";
        this.radioButton2.Size = new System.Drawing.Size(79, 17);
        this.radioButton2.TabIndex = 1;
        this.radioButton2.TabStop = true;
        this.radioButton2.Text = "PDF/&A-1b";
        this.radioButton2.UseVisualStyleBackColor = true;
        this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
        // 
        // radioButton1
        // 
        this.radioButton1.AutoSize = true;
        this.radioButton1.Location = new System.Drawing.Point(6, 27);
        this.radioButton1.Name = "radioButton1";
        this.radioButton1.Size = new System.Drawing.Size(54, 17);
        this.radioButton1.TabIndex = 0;
        this.radioButton1.TabStop = true;
        this.radioButton1.Text = "&None";
        this.radioButton1.UseVisualStyleBackColor = true;
        // 
        // label7
        // 
        this.label7.BackColor = System.Drawing.Color.LightGray;
        this.label7.Location = new System.Drawing.Point(17, 32);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(760, 1);
        this.label7.TabIndex = 1;
        // 
        // label20
        // 
        this.label20.AutoSize = true;
        this.label20.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.label20.Location = new System.Drawing.Point(17, 14);
        this.label20.Name = "label20";
        this.label20.Size = new System.Drawing.Size(84, 18);
        this.label20.TabIndex = 0;
        this.label20.Text = "Open File";
        // 
        // chbAutoLaunch
        // 
        this.chbAutoLaunch.AutoSize = true;
        this.chbAutoLaunch.Location = new System.Drawing.Point(20, 171);
        this.chbAutoLaunch.Name = "chbAutoLaunch";
        this.chbAutoLaunch.Size = new System.Drawing.Size(168, 17);
        this.chbAutoLaunch.TabIndex = 8;
        this.chbAutoLaunch.Text = "&View PDF after exporting";
        this.chbAutoLaunch.UseVisualStyleBackColor = true;
        // 
        // btnSavePDFFile
        // 
        this.btnSavePDFFile.Location = new System.Drawing.Point(601, 117);
        this.btnSavePDFFile.Name = "btnSavePDFFile";
        this.btnSavePDFFile.Size = new System.Drawing.Size(35, 23);
        this.btnSavePDFFile.TabIndex = 7;
        this.btnSavePDFFile.Text = "...";
        this.btnSavePDFFile.UseVisualStyleBackColor = true;
        this.btnSavePDFFile.Click += new System.EventHandler(this.button11_Click);
        // 
        // txtPDFfilename
        // 
        this.txtPDFfilename.Location = new System.Drawing.Point(147, 120);
        this.txtPDFfilename.Name = "txtPDFfilename";
        this.txtPDFfilename.Size = new System.Drawing.Size(448, 21);
        this.txtPDFfilename.TabIndex = 6;
        // 
        // label47
        // 
        this.label47.AutoSize = true;
        this.label47.Location = new System.Drawing.Point(17, 127);
        this.label47.Name = "label47";
        this.label47.Size = new System.Drawing.Size(83, 13);
        this.label47.TabIndex = 5;
        this.label47.Text = "&Save PDF file";
        // 
        // btnOpenTextFile
        // 
        this.btnOpenTextFile.Location = new System.Drawing.Point(601, 75);
        this.btnOpenTextFile.Name = "btnOpenTextFile";
        this.btnOpenTextFile.Size = new System.Drawing.Size(35, 23);
        this.btnOpenTextFile.TabIndex = 4;
        this.btnOpenTextFile.Text = "...";
        this.btnOpenTextFile.UseVisualStyleBackColor = true;
        this.btnOpenTextFile.Click += new System.EventHandler(this.button10_Click);
        // 
        // txtTextFileName
        // 
        this.txtTextFileName.Location = new System.Drawing.Point(147, 75);
        this.txtTextFileName.Name = "txtTextFileName";
        this.txtTextFileName.Size = new System.Drawing.Size(448, 21);
        this.txtTextFileName.TabIndex = 3;
        // 
        // label46
        // 
        this.label46.AutoSize = true;
        this.label46.Location = new System.Drawing.Point(17, 82);
        this.label46.Name = "label46";
        this.label46.Size = new System.Drawing.Size(84, 13);
        this.label46.TabIndex = 2;
        this.label46.Text = "&Open text file";
        // 
        // tbDocumentProperties
        // 
        this.tbDocumentProperties.BackColor = System.Drawing.Color.Transparent;
        this.tbDocumentProperties.Controls.Add(this.label19);
        this.tbDocumentProperties.Controls.Add(this.pnlDocumentProperties);
        this.tbDocumentProperties.Controls.Add(this.label1);
        this.tbDocumentProperties.Location = new System.Drawing.Point(4, 22);
        this.tbDocumentProperties.Name = "tbDocumentProperties";
        this.tbDocumentProperties.Padding = new System.Windows.Forms.Padding(3);
        this.tbDocumentProperties.Size = new System.Drawing.Size(743, 398);
        this.tbDocumentProperties.TabIndex = 1;
        this.tbDocumentProperties.Text = "Properties";
        this.tbDocumentProperties.UseVisualStyleBackColor = true;
        // 
        // label19
        // 
        this.label19.BackColor = System.Drawing.Color.LightGray;
        this.label19.Location = new System.Drawing.Point(17, 35);
        this.label19.Name = "label19";
        this.label19.Size = new System.Drawing.Size(760, 1);
        this.label19.TabIndex = 1;
        // 
        // pnlDocumentProperties
        // 
        this.pnlDocumentProperties.Controls.Add(this.groupBox3);
        this.pnlDocumentProperties.Controls.Add(this.txtKeywords);
        this.pnlDocumentProperties.Controls.Add(this.label6);
        this.pnlDocumentProperties.Controls.Add(this.chbAutoCreateURL);
        this.pnlDocumentProperties.Controls.Add(this.txtSubject);
        this.pnlDocumentProperties.Controls.Add(this.label5);
        this.pnlDocumentProperties.Controls.Add(this.txtTitle);
        this.pnlDocumentProperties.Controls.Add(this.label2);
        this.pnlDocumentProperties.Controls.Add(this.label4);
        this.pnlDocumentProperties.Controls.Add(this.txtAuthor);
        this.pnlDocumentProperties.Controls.Add(this.label3);
        this.pnlDocumentProperties.Controls.Add(this.dtCreation);
        this.pnlDocumentProperties.Location = new System.Drawing.Point(20, 35);
        this.pnlDocumentProperties.Name = "pnlDocumentProperties";
        this.pnlDocumentProperties.Size = new System.Drawing.Size(712, 357);
        this.pnlDocumentProperties.TabIndex = 2;
        // 
        // groupBox3
        // 
        this.groupBox3.Controls.Add(this.listView1);
        this.groupBox3.Controls.Add(this.button10);
        this.groupBox3.Controls.Add(this.button3);
        this.groupBox3.Controls.Add(this.textBox5);
        this.groupBox3.Controls.Add(this.label28);
        this.groupBox3.Controls.Add(this.textBox6);
        this.groupBox3.Controls.Add(this.label73);
        this.groupBox3.Location = new System.Drawing.Point(346, 12);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new System.Drawing.Size(349, 308);
        this.groupBox3.TabIndex = 12;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = "C&ustom properties";
        // 
        // listView1
        // 
        this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
        this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.listView1.Location = new System.Drawing.Point(9, 93);
        this.listView1.MultiSelect = false;
        this.listView1.Name = "listView1";
        this.listView1.Size = new System.Drawing.Size(334, 209);
        this.listView1.TabIndex = 6;
        this.listView1.UseCompatibleStateImageBehavior = false;
        this.listView1.View = System.Windows.Forms.View.Details;
        this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
        this.listView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDown);
        // 
        // columnHeader1
        // 
        this.columnHeader1.Text = "Name";
        this.columnHeader1.Width = 103;
        // 
        // columnHeader2
        // 
        this.columnHeader2.Text = "Value";
        this.columnHeader2.Width = 157;
        // 
        // button10
        // 
        this.button10.Enabled = false;
        this.button10.Location = new System.Drawing.Point(279, 42);
        this.button10.Name = "button10";
        this.button10.Size = new System.Drawing.Size(64, 23);
        this.button10.TabIndex = 5;
        this.button10.Text = "&Delete";
        this.button10.UseVisualStyleBackColor = true;
        this.button10.Click += new System.EventHandler(this.button10_Click_1);
        // 
        // button3
        // 
        this.button3.Enabled = false;
        this.button3.Location = new System.Drawing.Point(279, 16);
        this.button3.Name = "button3";
        this.button3.Size = new System.Drawing.Size(64, 23);
        this.button3.TabIndex = 2;
        this.button3.Text = "&Add";
        this.button3.UseVisualStyleBackColor = true;
        this.button3.Click += new System.EventHandler(this.button3_Click_1);
        // 
        // textBox5
        // 
        this.textBox5.Location = new System.Drawing.Point(63, 43);
        this.textBox5.Name = "textBox5";
        this.textBox5.Size = new System.Drawing.Size(210, 21);
        this.textBox5.TabIndex = 4;
        this.textBox5.TextChanged += new System.EventHandler(this.textBox5_TextChanged);
        // 
        // label28
        // 
        this.label28.AutoSize = true;
        this.label28.Location = new System.Drawing.Point(7, 43);
        this.label28.Name = "label28";
        this.label28.Size = new System.Drawing.Size(44, 13);
        this.label28.TabIndex = 3;
        this.label28.Text = "&Value:";
        // 
        // textBox6
        // 
        this.textBox6.Location = new System.Drawing.Point(63, 17);
        this.textBox6.Name = "textBox6";
        this.textBox6.Size = new System.Drawing.Size(210, 21);
        this.textBox6.TabIndex = 1;
        this.textBox6.TextChanged += new System.EventHandler(this.textBox6_TextChanged);
        // 
        // label73
        // 
        this.label73.AutoSize = true;
        this.label73.Location = new System.Drawing.Point(6, 16);
        this.label73.Name = "label73";
        this.label73.Size = new System.Drawing.Size(45, 13);
        this.label73.TabIndex = 0;
        this.label73.Text = "Na&me:";
        // 
        // txtKeywords
        // 
        this.txtKeywords.Location = new System.Drawing.Point(114, 137);
        this.txtKeywords.Name = "txtKeywords";
        this.txtKeywords.Size = new System.Drawing.Size(226, 21);
        this.txtKeywords.TabIndex = 9;
        // 
        // label6
        // 
        this.label6.AutoSize = true;
        this.label6.Location = new System.Drawing.Point(23, 137);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(63, 13);
        this.label6.TabIndex = 8;
        this.label6.Text = "&Keywords";
        // 
        // chbAutoCreateURL
        // 
        this.chbAutoCreateURL.AutoSize = true;
        this.chbAutoCreateURL.Location = new System.Drawing.Point(26, 173);
        this.chbAutoCreateURL.Name = "chbAutoCreateURL";
        this.chbAutoCreateURL.Size = new System.Drawing.Size(131, 17);
        this.chbAutoCreateURL.TabIndex = 10;
        this.chbAutoCreateURL.Text = "&Include hyperlinks";
        this.chbAutoCreateURL.UseVisualStyleBackColor = true;
        // 
        // txtSubject
        // 
        this.txtSubject.Location = new System.Drawing.Point(114, 110);
        this.txtSubject.Name = "txtSubject";
        this.txtSubject.Size = new System.Drawing.Size(226, 21);
        this.txtSubject.TabIndex = 7;
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(23, 110);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(50, 13);
        this.label5.TabIndex = 6;
        this.label5.Text = "&Subject";
        // 
        // txtTitle
        // 
        this.txtTitle.Location = new System.Drawing.Point(114, 83);
        this.txtTitle.Name = "txtTitle";
        this.txtTitle.Size = new System.Drawing.Size(226, 21);
        this.txtTitle.TabIndex = 5;
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(23, 29);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(45, 13);
        this.label2.TabIndex = 0;
        this.label2.Text = "&Author";
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(23, 83);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(31, 13);
        this.label4.TabIndex = 4;
        this.label4.Text = "&Title";
        // 
        // txtAuthor
        // 
        this.txtAuthor.Location = new System.Drawing.Point(114, 28);
        this.txtAuthor.Name = "txtAuthor";
        this.txtAuthor.Size = new System.Drawing.Size(226, 21);
        this.txtAuthor.TabIndex = 1;
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(23, 56);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(85, 13);
        this.label3.TabIndex = 2;
        this.label3.Text = "C&reation date";
        // 
        // dtCreation
        // 
        this.dtCreation.Location = new System.Drawing.Point(114, 56);
        this.dtCreation.Name = "dtCreation";
        this.dtCreation.Size = new System.Drawing.Size(226, 21);
        this.dtCreation.TabIndex = 3;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.label1.Location = new System.Drawing.Point(17, 14);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(180, 18);
        this.label1.TabIndex = 0;
        this.label1.Text = "Document properties";
        // 
        // tbPageSetup
        // 
        this.tbPageSetup.BackColor = System.Drawing.Color.Transparent;
        this.tbPageSetup.Controls.Add(this.label54);
        this.tbPageSetup.Controls.Add(this.pnlPageSetup);
        this.tbPageSetup.Controls.Add(this.label55);
        this.tbPageSetup.Location = new System.Drawing.Point(4, 22);
        this.tbPageSetup.Name = "tbPageSetup";
        this.tbPageSetup.Padding = new System.Windows.Forms.Padding(3);
        this.tbPageSetup.Size = new System.Drawing.Size(743, 398);
        this.tbPageSetup.TabIndex = 3;
        this.tbPageSetup.Text = "Page setup";
        this.tbPageSetup.UseVisualStyleBackColor = true;
        // 
        // label54
        // 
        this.label54.BackColor = System.Drawing.Color.LightGray;
        this.label54.Location = new System.Drawing.Point(17, 32);
        this.label54.Name = "label54";
        this.label54.Size = new System.Drawing.Size(760, 1);
        this.label54.TabIndex = 1;
        // 
        // pnlPageSetup
        // 
        this.pnlPageSetup.Controls.Add(this.cmbMeasure);
        this.pnlPageSetup.Controls.Add(this.label23);
        this.pnlPageSetup.Controls.Add(this.groupBox6);
        this.pnlPageSetup.Controls.Add(this.groupBox16);
        this.pnlPageSetup.Controls.Add(this.grbOrientation);
        this.pnlPageSetup.Controls.Add(this.grbMargins);
        this.pnlPageSetup.Location = new System.Drawing.Point(20, 35);
        this.pnlPageSetup.Name = "pnlPageSetup";
        this.pnlPageSetup.Size = new System.Drawing.Size(696, 333);
        this.pnlPageSetup.TabIndex = 2;
        // 
        // cmbMeasure
        // 
        this.cmbMeasure.FormattingEnabled = true;
        this.cmbMeasure.Location = new System.Drawing.Point(25, 32);
        this.cmbMeasure.Name = "cmbMeasure";
        this.cmbMeasure.Size = new System.Drawing.Size(140, 21);
        this.cmbMeasure.TabIndex = 1;
        this.cmbMeasure.SelectedIndexChanged += new System.EventHandler(this.comboBox11_SelectedIndexChanged);
        // 
        // label23
        // 
        this.label23.AutoSize = true;
        this.label23.Location = new System.Drawing.Point(22, 16);
        this.label23.Name = "label23";
        this.label23.Size = new System.Drawing.Size(98, 13);
        this.label23.TabIndex = 0;
        this.label23.Text = "&Unit of measure";
        // 
        // groupBox6
        // 
        this.groupBox6.Controls.Add(this.lblPageHeight);
        this.groupBox6.Controls.Add(this.lblPageWidth);
        this.groupBox6.Controls.Add(this.nmPageHeight);
        this.groupBox6.Controls.Add(this.label8);
        this.groupBox6.Controls.Add(this.nmPageWidth);
        this.groupBox6.Controls.Add(this.cmbPageSize);
        this.groupBox6.Controls.Add(this.label66);
        this.groupBox6.Location = new System.Drawing.Point(422, 16);
        this.groupBox6.Name = "groupBox6";
        this.groupBox6.Size = new System.Drawing.Size(189, 120);
        this.groupBox6.TabIndex = 4;
        this.groupBox6.TabStop = false;
        this.groupBox6.Text = "Page &Size";
        // 
        // lblPageHeight
        // 
        this.lblPageHeight.AutoSize = true;
        this.lblPageHeight.Location = new System.Drawing.Point(152, 81);
        this.lblPageHeight.Name = "lblPageHeight";
        this.lblPageHeight.Size = new System.Drawing.Size(20, 13);
        this.lblPageHeight.TabIndex = 6;
        this.lblPageHeight.Text = "lbl";
        // 
        // lblPageWidth
        // 
        this.lblPageWidth.AutoSize = true;
        this.lblPageWidth.Location = new System.Drawing.Point(151, 54);
        this.lblPageWidth.Name = "lblPageWidth";
        this.lblPageWidth.Size = new System.Drawing.Size(20, 13);
        this.lblPageWidth.TabIndex = 3;
        this.lblPageWidth.Text = "lbl";
        // 
        // nmPageHeight
        // 
        this.nmPageHeight.Location = new System.Drawing.Point(57, 79);
        this.nmPageHeight.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
        this.nmPageHeight.Name = "nmPageHeight";
        this.nmPageHeight.Size = new System.Drawing.Size(89, 21);
        this.nmPageHeight.TabIndex = 5;
        this.nmPageHeight.ValueChanged += new System.EventHandler(this.nmPageHeight_ValueChanged);
        // 
        // label8
        // 
        this.label8.AutoSize = true;
        this.label8.Location = new System.Drawing.Point(3, 81);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(43, 13);
        this.label8.TabIndex = 4;
        this.label8.Text = "&Height";
        // 
        // nmPageWidth
        // 
        this.nmPageWidth.Location = new System.Drawing.Point(57, 50);
        this.nmPageWidth.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
        this.nmPageWidth.Name = "nmPageWidth";
        this.nmPageWidth.Size = new System.Drawing.Size(89, 21);
        this.nmPageWidth.TabIndex = 2;
        this.nmPageWidth.ValueChanged += new System.EventHandler(this.nmPageWidth_ValueChanged);
        // 
        // cmbPageSize
        // 
        this.cmbPageSize.FormattingEnabled = true;
        this.cmbPageSize.Location = new System.Drawing.Point(6, 19);
        this.cmbPageSize.Name = "cmbPageSize";
        this.cmbPageSize.Size = new System.Drawing.Size(140, 21);
        this.cmbPageSize.TabIndex = 0;
        this.cmbPageSize.SelectedIndexChanged += new System.EventHandler(this.cmbPageSize_SelectedIndexChanged);
        // 
        // label66
        // 
        this.label66.AutoSize = true;
        this.label66.Location = new System.Drawing.Point(3, 52);
        this.label66.Name = "label66";
        this.label66.Size = new System.Drawing.Size(39, 13);
        this.label66.TabIndex = 1;
        this.label66.Text = "&Width";
        // 
        // groupBox16
        // 
        this.groupBox16.Controls.Add(this.label18);
        this.groupBox16.Controls.Add(this.label69);
        this.groupBox16.Controls.Add(this.cmbLayout);
        this.groupBox16.Controls.Add(this.groupBox15);
        this.groupBox16.Controls.Add(this.cmbPageMode);
        this.groupBox16.Location = new System.Drawing.Point(25, 163);
        this.groupBox16.Name = "groupBox16";
        this.groupBox16.Size = new System.Drawing.Size(330, 132);
        this.groupBox16.TabIndex = 3;
        this.groupBox16.TabStop = false;
        this.groupBox16.Text = "Viewer pre&ferences";
        // 
        // label18
        // 
        this.label18.AutoSize = true;
        this.label18.Location = new System.Drawing.Point(6, 23);
        this.label18.Name = "label18";
        this.label18.Size = new System.Drawing.Size(77, 13);
        this.label18.TabIndex = 0;
        this.label18.Text = "P&age Layout";
        // 
        // label69
        // 
        this.label69.AutoSize = true;
        this.label69.Location = new System.Drawing.Point(6, 89);
        this.label69.Name = "label69";
        this.label69.Size = new System.Drawing.Size(69, 13);
        this.label69.TabIndex = 2;
        this.label69.Text = "Page &Mode";
        // 
        // cmbLayout
        // 
        this.cmbLayout.FormattingEnabled = true;
        this.cmbLayout.Items.AddRange(new object[] {
            "Single Page",
            "One Column",
            "Two Column Left",
            "Two Column Right"});
        this.cmbLayout.Location = new System.Drawing.Point(9, 39);
        this.cmbLayout.Name = "cmbLayout";
        this.cmbLayout.Size = new System.Drawing.Size(121, 21);
        this.cmbLayout.TabIndex = 1;
        // 
        // groupBox15
        // 
        this.groupBox15.Controls.Add(this.clbViewerPreferences);
        this.groupBox15.Location = new System.Drawing.Point(164, 12);
        this.groupBox15.Name = "groupBox15";
        this.groupBox15.Size = new System.Drawing.Size(160, 114);
        this.groupBox15.TabIndex = 4;
        this.groupBox15.TabStop = false;
        this.groupBox15.Text = "Viewer preferences";
        // 
        // clbViewerPreferences
        // 
        this.clbViewerPreferences.FormattingEnabled = true;
        this.clbViewerPreferences.Items.AddRange(new object[] {
            "Hide Tool Bar",
            "Hide Menu Bar",
            "Hide Window UI",
            "Fit Window",
            "Center Window"});
        this.clbViewerPreferences.Location = new System.Drawing.Point(6, 20);
        this.clbViewerPreferences.Name = "clbViewerPreferences";
        this.clbViewerPreferences.Size = new System.Drawing.Size(136, 84);
        this.clbViewerPreferences.TabIndex = 0;
        // 
        // cmbPageMode
        // 
        this.cmbPageMode.FormattingEnabled = true;
        this.cmbPageMode.Items.AddRange(new object[] {
            "Use None",
            "Use Outlines",
            "Use Thumbs",
            "Full Screen",
            "Use Attachments",
            "Use OC"});
        this.cmbPageMode.Location = new System.Drawing.Point(9, 105);
        this.cmbPageMode.Name = "cmbPageMode";
        this.cmbPageMode.Size = new System.Drawing.Size(121, 21);
        this.cmbPageMode.TabIndex = 3;
        // 
        // grbOrientation
        // 
        this.grbOrientation.Controls.Add(this.rbPortrait);
        this.grbOrientation.Controls.Add(this.rbLandscape);
        this.grbOrientation.Location = new System.Drawing.Point(214, 16);
        this.grbOrientation.Name = "grbOrientation";
        this.grbOrientation.Size = new System.Drawing.Size(141, 72);
        this.grbOrientation.TabIndex = 2;
        this.grbOrientation.TabStop = false;
        this.grbOrientation.Text = "Page &orientation";
        // 
        // rbPortrait
        // 
        this.rbPortrait.AutoSize = true;
        this.rbPortrait.Location = new System.Drawing.Point(7, 48);
        this.rbPortrait.Name = "rbPortrait";
        this.rbPortrait.Size = new System.Drawing.Size(67, 17);
        this.rbPortrait.TabIndex = 1;
        this.rbPortrait.TabStop = true;
        this.rbPortrait.Text = "&Portrait";
        this.rbPortrait.UseVisualStyleBackColor = true;
        // 
        // rbLandscape
        // 
        this.rbLandscape.AutoSize = true;
        this.rbLandscape.Location = new System.Drawing.Point(7, 19);
        this.rbLandscape.Name = "rbLandscape";
        this.rbLandscape.Size = new System.Drawing.Size(85, 17);
        this.rbLandscape.TabIndex = 0;
        this.rbLandscape.TabStop = true;
        this.rbLandscape.Text = "&Landscape";
        this.rbLandscape.UseVisualStyleBackColor = true;
        // 
        // grbMargins
        // 
        this.grbMargins.Controls.Add(this.lblMarginBottom);
        this.grbMargins.Controls.Add(this.lblMarginRight);
        this.grbMargins.Controls.Add(this.lblMarginTop);
        this.grbMargins.Controls.Add(this.lblMarginLeft);
        this.grbMargins.Controls.Add(this.label9);
        this.grbMargins.Controls.Add(this.label10);
        this.grbMargins.Controls.Add(this.label11);
        this.grbMargins.Controls.Add(this.label12);
        this.grbMargins.Controls.Add(this.nmMarginBottom);
        this.grbMargins.Controls.Add(this.nmMarginRight);
        this.grbMargins.Controls.Add(this.nmMarginTop);
        this.grbMargins.Controls.Add(this.nmMarginLeft);
        this.grbMargins.Location = new System.Drawing.Point(422, 163);
        this.grbMargins.Name = "grbMargins";
        this.grbMargins.Size = new System.Drawing.Size(189, 132);
        this.grbMargins.TabIndex = 5;
        this.grbMargins.TabStop = false;
        this.grbMargins.Text = "Mar&gins";
        // 
        // lblMarginBottom
        // 
        this.lblMarginBottom.AutoSize = true;
        this.lblMarginBottom.Location = new System.Drawing.Point(151, 107);
        this.lblMarginBottom.Name = "lblMarginBottom";
        this.lblMarginBottom.Size = new System.Drawing.Size(20, 13);
        this.lblMarginBottom.TabIndex = 11;
        this.lblMarginBottom.Text = "lbl";
        // 
        // lblMarginRight
        // 
        this.lblMarginRight.AutoSize = true;
        this.lblMarginRight.Location = new System.Drawing.Point(152, 81);
        this.lblMarginRight.Name = "lblMarginRight";
        this.lblMarginRight.Size = new System.Drawing.Size(20, 13);
        this.lblMarginRight.TabIndex = 8;
        this.lblMarginRight.Text = "lbl";
        // 
        // lblMarginTop
        // 
        this.lblMarginTop.AutoSize = true;
        this.lblMarginTop.Location = new System.Drawing.Point(151, 54);
        this.lblMarginTop.Name = "lblMarginTop";
        this.lblMarginTop.Size = new System.Drawing.Size(20, 13);
        this.lblMarginTop.TabIndex = 5;
        this.lblMarginTop.Text = "lbl";
        // 
        // lblMarginLeft
        // 
        this.lblMarginLeft.AutoSize = true;
        this.lblMarginLeft.Location = new System.Drawing.Point(151, 24);
        this.lblMarginLeft.Name = "lblMarginLeft";
        this.lblMarginLeft.Size = new System.Drawing.Size(20, 13);
        this.lblMarginLeft.TabIndex = 2;
        this.lblMarginLeft.Text = "lbl";
        // 
        // label9
        // 
        this.label9.AutoSize = true;
        this.label9.Location = new System.Drawing.Point(3, 107);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(48, 13);
        this.label9.TabIndex = 9;
        this.label9.Text = "&Bottom";
        // 
        // label10
        // 
        this.label10.AutoSize = true;
        this.label10.Location = new System.Drawing.Point(3, 81);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(36, 13);
        this.label10.TabIndex = 6;
        this.label10.Text = "&Right";
        // 
        // label11
        // 
        this.label11.AutoSize = true;
        this.label11.Location = new System.Drawing.Point(3, 54);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(28, 13);
        this.label11.TabIndex = 3;
        this.label11.Text = "&Top";
        // 
        // label12
        // 
        this.label12.AutoSize = true;
        this.label12.Location = new System.Drawing.Point(3, 28);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(28, 13);
        this.label12.TabIndex = 0;
        this.label12.Text = "L&eft";
        // 
        // nmMarginBottom
        // 
        this.nmMarginBottom.DecimalPlaces = 2;
        this.nmMarginBottom.Location = new System.Drawing.Point(57, 105);
        this.nmMarginBottom.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
        this.nmMarginBottom.Name = "nmMarginBottom";
        this.nmMarginBottom.Size = new System.Drawing.Size(89, 21);
        this.nmMarginBottom.TabIndex = 10;
        this.nmMarginBottom.ValueChanged += new System.EventHandler(this.numericUpDown4_ValueChanged);
        // 
        // nmMarginRight
        // 
        this.nmMarginRight.DecimalPlaces = 2;
        this.nmMarginRight.Location = new System.Drawing.Point(57, 79);
        this.nmMarginRight.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
        this.nmMarginRight.Name = "nmMarginRight";
        this.nmMarginRight.Size = new System.Drawing.Size(89, 21);
        this.nmMarginRight.TabIndex = 7;
        this.nmMarginRight.ValueChanged += new System.EventHandler(this.numericUpDown3_ValueChanged);
        // 
        // nmMarginTop
        // 
        this.nmMarginTop.DecimalPlaces = 2;
        this.nmMarginTop.Location = new System.Drawing.Point(57, 52);
        this.nmMarginTop.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
        this.nmMarginTop.Name = "nmMarginTop";
        this.nmMarginTop.Size = new System.Drawing.Size(89, 21);
        this.nmMarginTop.TabIndex = 4;
        this.nmMarginTop.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
        // 
        // nmMarginLeft
        // 
        this.nmMarginLeft.DecimalPlaces = 2;
        this.nmMarginLeft.Location = new System.Drawing.Point(57, 26);
        this.nmMarginLeft.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
        this.nmMarginLeft.Name = "nmMarginLeft";
        this.nmMarginLeft.Size = new System.Drawing.Size(89, 21);
        this.nmMarginLeft.TabIndex = 1;
        this.nmMarginLeft.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
        // 
        // label55
        // 
        this.label55.AutoSize = true;
        this.label55.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.label55.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.label55.Location = new System.Drawing.Point(17, 14);
        this.label55.Name = "label55";
        this.label55.Size = new System.Drawing.Size(100, 18);
        this.label55.TabIndex = 0;
        this.label55.Text = "Page setup";
        // 
        // tbSecurity
        // 
        this.tbSecurity.BackColor = System.Drawing.Color.Transparent;
        this.tbSecurity.Controls.Add(this.grbEncryptionKeysize);
        this.tbSecurity.Controls.Add(this.groupBox1);
        this.tbSecurity.Controls.Add(this.groupBox2);
        this.tbSecurity.Controls.Add(this.label13);
        this.tbSecurity.Controls.Add(this.chbProtectionEnabled);
        this.tbSecurity.Controls.Add(this.label56);
        this.tbSecurity.Location = new System.Drawing.Point(4, 22);
        this.tbSecurity.Name = "tbSecurity";
        this.tbSecurity.Padding = new System.Windows.Forms.Padding(3);
        this.tbSecurity.Size = new System.Drawing.Size(743, 398);
        this.tbSecurity.TabIndex = 4;
        this.tbSecurity.Text = "Security";
        this.tbSecurity.UseVisualStyleBackColor = true;
        // 
        // grbEncryptionKeysize
        // 
        this.grbEncryptionKeysize.BackColor = System.Drawing.Color.Transparent;
        this.grbEncryptionKeysize.Controls.Add(this.rb40bit);
        this.grbEncryptionKeysize.Controls.Add(this.rb128bit);
        this.grbEncryptionKeysize.Location = new System.Drawing.Point(176, 48);
        this.grbEncryptionKeysize.Name = "grbEncryptionKeysize";
        this.grbEncryptionKeysize.Size = new System.Drawing.Size(556, 43);
        this.grbEncryptionKeysize.TabIndex = 3;
        this.grbEncryptionKeysize.TabStop = false;
        this.grbEncryptionKeysize.Text = "Encr&yption key size";
        // 
        // rb40bit
        // 
        this.rb40bit.AutoSize = true;
        this.rb40bit.Location = new System.Drawing.Point(30, 20);
        this.rb40bit.Name = "rb40bit";
        this.rb40bit.Size = new System.Drawing.Size(57, 17);
        this.rb40bit.TabIndex = 0;
        this.rb40bit.TabStop = true;
        this.rb40bit.Text = "&40 bit";
        this.rb40bit.UseVisualStyleBackColor = true;
        // 
        // rb128bit
        // 
        this.rb128bit.AutoSize = true;
        this.rb128bit.Location = new System.Drawing.Point(100, 20);
        this.rb128bit.Name = "rb128bit";
        this.rb128bit.Size = new System.Drawing.Size(64, 17);
        this.rb128bit.TabIndex = 1;
        this.rb128bit.TabStop = true;
        this.rb128bit.Text = "&128 bit";
        this.rb128bit.UseVisualStyleBackColor = true;
        // 
        // groupBox1
        // 
        this.groupBox1.BackColor = System.Drawing.Color.Transparent;
        this.groupBox1.Controls.Add(this.label68);
        this.groupBox1.Controls.Add(this.clbCriptoOptions);
        this.groupBox1.Controls.Add(this.label16);
        this.groupBox1.Controls.Add(this.textBox2);
        this.groupBox1.Controls.Add(this.txtOwnerPass);
        this.groupBox1.Location = new System.Drawing.Point(408, 97);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(324, 246);
        this.groupBox1.TabIndex = 5;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Re&strict editing and printing of the document";
        // 
        // label68
        // 
        this.label68.AutoSize = true;
        this.label68.Location = new System.Drawing.Point(72, 57);
        this.label68.Name = "label68";
        this.label68.Size = new System.Drawing.Size(111, 13);
        this.label68.TabIndex = 2;
        this.label68.Text = "C&onfirm password";
        // 
        // clbCriptoOptions
        // 
        this.clbCriptoOptions.BackColor = System.Drawing.SystemColors.Control;
        this.clbCriptoOptions.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.clbCriptoOptions.CheckOnClick = true;
        this.clbCriptoOptions.FormattingEnabled = true;
        this.clbCriptoOptions.Location = new System.Drawing.Point(10, 107);
        this.clbCriptoOptions.Name = "clbCriptoOptions";
        this.clbCriptoOptions.Size = new System.Drawing.Size(294, 128);
        this.clbCriptoOptions.TabIndex = 4;
        this.clbCriptoOptions.ThreeDCheckBoxes = true;
        // 
        // label16
        // 
        this.label16.AutoSize = true;
        this.label16.Location = new System.Drawing.Point(2, 36);
        this.label16.Name = "label16";
        this.label16.Size = new System.Drawing.Size(181, 13);
        this.label16.TabIndex = 0;
        this.label16.Text = "Change &permissions password";
        // 
        // textBox2
        // 
        this.textBox2.Location = new System.Drawing.Point(185, 59);
        this.textBox2.Name = "textBox2";
        this.textBox2.Size = new System.Drawing.Size(119, 21);
        this.textBox2.TabIndex = 3;
        this.textBox2.UseSystemPasswordChar = true;
        // 
        // txtOwnerPass
        // 
        this.txtOwnerPass.Location = new System.Drawing.Point(185, 33);
        this.txtOwnerPass.Name = "txtOwnerPass";
        this.txtOwnerPass.Size = new System.Drawing.Size(119, 21);
        this.txtOwnerPass.TabIndex = 1;
        this.txtOwnerPass.UseSystemPasswordChar = true;
        // 
        // groupBox2
        // 
        this.groupBox2.BackColor = System.Drawing.Color.Transparent;
        this.groupBox2.Controls.Add(this.label15);
        this.groupBox2.Controls.Add(this.txtUserPass);
        this.groupBox2.Controls.Add(this.label14);
        this.groupBox2.Controls.Add(this.textBox1);
        this.groupBox2.Location = new System.Drawing.Point(39, 97);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(321, 246);
        this.groupBox2.TabIndex = 4;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Re&quire a password to open the document.";
        // 
        // label15
        // 
        this.label15.AutoSize = true;
        this.label15.Location = new System.Drawing.Point(6, 33);
        this.label15.Name = "label15";
        this.label15.Size = new System.Drawing.Size(155, 13);
        this.label15.TabIndex = 0;
        this.label15.Text = "Document &open password";
        // 
        // txtUserPass
        // 
        this.txtUserPass.Location = new System.Drawing.Point(167, 30);
        this.txtUserPass.Name = "txtUserPass";
        this.txtUserPass.Size = new System.Drawing.Size(127, 21);
        this.txtUserPass.TabIndex = 2;
        this.txtUserPass.UseSystemPasswordChar = true;
        // 
        // label14
        // 
        this.label14.AutoSize = true;
        this.label14.Location = new System.Drawing.Point(50, 57);
        this.label14.Name = "label14";
        this.label14.Size = new System.Drawing.Size(111, 13);
        this.label14.TabIndex = 1;
        this.label14.Text = "Con&firm password";
        // 
        // textBox1
        // 
        this.textBox1.Location = new System.Drawing.Point(167, 57);
        this.textBox1.Name = "textBox1";
        this.textBox1.Size = new System.Drawing.Size(127, 21);
        this.textBox1.TabIndex = 3;
        this.textBox1.UseSystemPasswordChar = true;
        // 
        // label13
        // 
        this.label13.BackColor = System.Drawing.Color.LightGray;
        this.label13.Location = new System.Drawing.Point(17, 32);
        this.label13.Name = "label13";
        this.label13.Size = new System.Drawing.Size(760, 1);
        this.label13.TabIndex = 1;
        // 
        // chbProtectionEnabled
        // 
        this.chbProtectionEnabled.AutoSize = true;
        this.chbProtectionEnabled.BackColor = System.Drawing.Color.Transparent;
        this.chbProtectionEnabled.Location = new System.Drawing.Point(20, 58);
        this.chbProtectionEnabled.Name = "chbProtectionEnabled";
        this.chbProtectionEnabled.Size = new System.Drawing.Size(153, 17);
        this.chbProtectionEnabled.TabIndex = 2;
        this.chbProtectionEnabled.Text = "&Encrypt this document";
        this.chbProtectionEnabled.UseVisualStyleBackColor = false;
        this.chbProtectionEnabled.CheckedChanged += new System.EventHandler(this.chbProtectionEnabled_CheckedChanged);
        // 
        // label56
        // 
        this.label56.AutoSize = true;
        this.label56.BackColor = System.Drawing.Color.Transparent;
        this.label56.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.label56.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.label56.Location = new System.Drawing.Point(17, 14);
        this.label56.Name = "label56";
        this.label56.Size = new System.Drawing.Size(75, 18);
        this.label56.TabIndex = 0;
        this.label56.Text = "Security";
        // 
        // tbHeader
        // 
        this.tbHeader.BackColor = System.Drawing.Color.Transparent;
        this.tbHeader.Controls.Add(this.label64);
        this.tbHeader.Controls.Add(this.label65);
        this.tbHeader.Controls.Add(this.pnlHeader);
        this.tbHeader.Location = new System.Drawing.Point(4, 22);
        this.tbHeader.Name = "tbHeader";
        this.tbHeader.Padding = new System.Windows.Forms.Padding(3);
        this.tbHeader.Size = new System.Drawing.Size(743, 398);
        this.tbHeader.TabIndex = 6;
        this.tbHeader.Text = "Header & Footer";
        this.tbHeader.UseVisualStyleBackColor = true;
        // 
        // label64
        // 
        this.label64.BackColor = System.Drawing.Color.LightGray;
        this.label64.Location = new System.Drawing.Point(17, 32);
        this.label64.Name = "label64";
        this.label64.Size = new System.Drawing.Size(760, 1);
        this.label64.TabIndex = 0;
        // 
        // label65
        // 
        this.label65.AutoSize = true;
        this.label65.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.label65.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.label65.Location = new System.Drawing.Point(17, 14);
        this.label65.Name = "label65";
        this.label65.Size = new System.Drawing.Size(144, 18);
        this.label65.TabIndex = 0;
        this.label65.Text = "Header & Footer";
        this.label65.UseMnemonic = false;
        // 
        // pnlHeader
        // 
        this.pnlHeader.Controls.Add(this.groupBox18);
        this.pnlHeader.Controls.Add(this.groupBox17);
        this.pnlHeader.Location = new System.Drawing.Point(20, 35);
        this.pnlHeader.Name = "pnlHeader";
        this.pnlHeader.Size = new System.Drawing.Size(712, 345);
        this.pnlHeader.TabIndex = 2;
        // 
        // groupBox18
        // 
        this.groupBox18.Controls.Add(this.cmbFooteralignment);
        this.groupBox18.Controls.Add(this.label63);
        this.groupBox18.Controls.Add(this.groupBox10);
        this.groupBox18.Controls.Add(this.txtFooterText);
        this.groupBox18.Controls.Add(this.groupBox20);
        this.groupBox18.Location = new System.Drawing.Point(356, 3);
        this.groupBox18.Name = "groupBox18";
        this.groupBox18.Size = new System.Drawing.Size(353, 339);
        this.groupBox18.TabIndex = 1;
        this.groupBox18.TabStop = false;
        this.groupBox18.Text = "&Footer";
        // 
        // cmbFooteralignment
        // 
        this.cmbFooteralignment.FormattingEnabled = true;
        this.cmbFooteralignment.Location = new System.Drawing.Point(79, 131);
        this.cmbFooteralignment.Name = "cmbFooteralignment";
        this.cmbFooteralignment.Size = new System.Drawing.Size(140, 21);
        this.cmbFooteralignment.TabIndex = 2;
        // 
        // label63
        // 
        this.label63.AutoSize = true;
        this.label63.Location = new System.Drawing.Point(5, 131);
        this.label63.Name = "label63";
        this.label63.Size = new System.Drawing.Size(64, 13);
        this.label63.TabIndex = 1;
        this.label63.Text = "&Alignment";
        // 
        // groupBox10
        // 
        this.groupBox10.Controls.Add(this.lblFooterColor);
        this.groupBox10.Controls.Add(this.lblFooterFont);
        this.groupBox10.Controls.Add(this.button4);
        this.groupBox10.Controls.Add(this.button5);
        this.groupBox10.Location = new System.Drawing.Point(6, 241);
        this.groupBox10.Name = "groupBox10";
        this.groupBox10.Size = new System.Drawing.Size(341, 80);
        this.groupBox10.TabIndex = 4;
        this.groupBox10.TabStop = false;
        this.groupBox10.Text = "Font properties";
        // 
        // lblFooterColor
        // 
        this.lblFooterColor.AutoSize = true;
        this.lblFooterColor.Location = new System.Drawing.Point(6, 65);
        this.lblFooterColor.Name = "lblFooterColor";
        this.lblFooterColor.Size = new System.Drawing.Size(48, 13);
        this.lblFooterColor.TabIndex = 3;
        this.lblFooterColor.Text = "label77";
        // 
        // lblFooterFont
        // 
        this.lblFooterFont.AutoSize = true;
        this.lblFooterFont.Location = new System.Drawing.Point(6, 43);
        this.lblFooterFont.Name = "lblFooterFont";
        this.lblFooterFont.Size = new System.Drawing.Size(48, 13);
        this.lblFooterFont.TabIndex = 2;
        this.lblFooterFont.Text = "label76";
        // 
        // button4
        // 
        this.button4.Location = new System.Drawing.Point(43, 16);
        this.button4.Name = "button4";
        this.button4.Size = new System.Drawing.Size(87, 23);
        this.button4.TabIndex = 0;
        this.button4.Text = "&Font";
        this.button4.UseVisualStyleBackColor = true;
        this.button4.Click += new System.EventHandler(this.button4_Click);
        // 
        // button5
        // 
        this.button5.Location = new System.Drawing.Point(193, 16);
        this.button5.Name = "button5";
        this.button5.Size = new System.Drawing.Size(87, 23);
        this.button5.TabIndex = 1;
        this.button5.Text = "Fo&nt color";
        this.button5.UseVisualStyleBackColor = true;
        this.button5.Click += new System.EventHandler(this.button5_Click);
        // 
        // txtFooterText
        // 
        this.txtFooterText.Location = new System.Drawing.Point(6, 20);
        this.txtFooterText.Multiline = true;
        this.txtFooterText.Name = "txtFooterText";
        this.txtFooterText.Size = new System.Drawing.Size(341, 89);
        this.txtFooterText.TabIndex = 0;
        // 
        // groupBox20
        // 
        this.groupBox20.Controls.Add(this.button19);
        this.groupBox20.Controls.Add(this.comboBox3);
        this.groupBox20.Controls.Add(this.label95);
        this.groupBox20.Location = new System.Drawing.Point(6, 182);
        this.groupBox20.Name = "groupBox20";
        this.groupBox20.Size = new System.Drawing.Size(341, 46);
        this.groupBox20.TabIndex = 3;
        this.groupBox20.TabStop = false;
        this.groupBox20.Text = "Insert date";
        // 
        // button19
        // 
        this.button19.Location = new System.Drawing.Point(235, 16);
        this.button19.Name = "button19";
        this.button19.Size = new System.Drawing.Size(75, 23);
        this.button19.TabIndex = 2;
        this.button19.Text = "&Insert";
        this.button19.UseVisualStyleBackColor = true;
        this.button19.Click += new System.EventHandler(this.button19_Click);
        // 
        // comboBox3
        // 
        this.comboBox3.FormattingEnabled = true;
        this.comboBox3.Items.AddRange(new object[] {
            "m/d",
            "m/d/yy",
            "m/d/yyyy",
            "mm/dd/yy",
            "mm/dd/yyyy",
            "d/m/yy",
            "d/m/yyyy",
            "dd/mm/yy",
            "dd/mm/yyyy",
            "mm/yy",
            "mm/yyyy",
            "m.d.yy",
            "m.d.yyyy",
            "mm.dd.yy",
            "mm.dd.yyyy",
            "mm.yy",
            "mm.yyyy",
            "d.m.yy",
            "d.m.yyyy",
            "dd.mm.yy",
            "dd.mm.yyyy",
            "yy-mm-dd",
            "yyyy-mm-dd"});
        this.comboBox3.Location = new System.Drawing.Point(51, 16);
        this.comboBox3.Name = "comboBox3";
        this.comboBox3.Size = new System.Drawing.Size(166, 21);
        this.comboBox3.TabIndex = 1;
        // 
        // label95
        // 
        this.label95.AutoSize = true;
        this.label95.Location = new System.Drawing.Point(15, 19);
        this.label95.Name = "label95";
        this.label95.Size = new System.Drawing.Size(36, 13);
        this.label95.TabIndex = 0;
        this.label95.Text = "&Style";
        // 
        // groupBox17
        // 
        this.groupBox17.Controls.Add(this.cmbHeaderAlignment);
        this.groupBox17.Controls.Add(this.label62);
        this.groupBox17.Controls.Add(this.TxtHeaderText);
        this.groupBox17.Controls.Add(this.groupBox9);
        this.groupBox17.Controls.Add(this.groupBox8);
        this.groupBox17.Location = new System.Drawing.Point(3, 3);
        this.groupBox17.Name = "groupBox17";
        this.groupBox17.Size = new System.Drawing.Size(347, 339);
        this.groupBox17.TabIndex = 0;
        this.groupBox17.TabStop = false;
        this.groupBox17.Text = "&Header";
        // 
        // cmbHeaderAlignment
        // 
        this.cmbHeaderAlignment.FormattingEnabled = true;
        this.cmbHeaderAlignment.Location = new System.Drawing.Point(86, 131);
        this.cmbHeaderAlignment.Name = "cmbHeaderAlignment";
        this.cmbHeaderAlignment.Size = new System.Drawing.Size(140, 21);
        this.cmbHeaderAlignment.TabIndex = 2;
        // 
        // label62
        // 
        this.label62.AutoSize = true;
        this.label62.Location = new System.Drawing.Point(12, 131);
        this.label62.Name = "label62";
        this.label62.Size = new System.Drawing.Size(64, 13);
        this.label62.TabIndex = 1;
        this.label62.Text = "&Alignment";
        // 
        // TxtHeaderText
        // 
        this.TxtHeaderText.Location = new System.Drawing.Point(6, 20);
        this.TxtHeaderText.Multiline = true;
        this.TxtHeaderText.Name = "TxtHeaderText";
        this.TxtHeaderText.Size = new System.Drawing.Size(335, 89);
        this.TxtHeaderText.TabIndex = 0;
        // 
        // groupBox9
        // 
        this.groupBox9.Controls.Add(this.button14);
        this.groupBox9.Controls.Add(this.comboBox1);
        this.groupBox9.Controls.Add(this.label75);
        this.groupBox9.Location = new System.Drawing.Point(6, 182);
        this.groupBox9.Name = "groupBox9";
        this.groupBox9.Size = new System.Drawing.Size(335, 46);
        this.groupBox9.TabIndex = 3;
        this.groupBox9.TabStop = false;
        this.groupBox9.Text = "Insert date";
        // 
        // button14
        // 
        this.button14.Location = new System.Drawing.Point(235, 16);
        this.button14.Name = "button14";
        this.button14.Size = new System.Drawing.Size(75, 23);
        this.button14.TabIndex = 2;
        this.button14.Text = "&Insert";
        this.button14.UseVisualStyleBackColor = true;
        this.button14.Click += new System.EventHandler(this.button14_Click);
        // 
        // comboBox1
        // 
        this.comboBox1.FormattingEnabled = true;
        this.comboBox1.Items.AddRange(new object[] {
            "m/d",
            "m/d/yy",
            "m/d/yyyy",
            "mm/dd/yy",
            "mm/dd/yyyy",
            "d/m/yy",
            "d/m/yyyy",
            "dd/mm/yy",
            "dd/mm/yyyy",
            "mm/yy",
            "mm/yyyy",
            "m.d.yy",
            "m.d.yyyy",
            "mm.dd.yy",
            "mm.dd.yyyy",
            "mm.yy",
            "mm.yyyy",
            "d.m.yy",
            "d.m.yyyy",
            "dd.mm.yy",
            "dd.mm.yyyy",
            "yy-mm-dd",
            "yyyy-mm-dd"});
        this.comboBox1.Location = new System.Drawing.Point(51, 16);
        this.comboBox1.Name = "comboBox1";
        this.comboBox1.Size = new System.Drawing.Size(166, 21);
        this.comboBox1.TabIndex = 1;
        // 
        // label75
        // 
        this.label75.AutoSize = true;
        this.label75.Location = new System.Drawing.Point(15, 19);
        this.label75.Name = "label75";
        this.label75.Size = new System.Drawing.Size(36, 13);
        this.label75.TabIndex = 0;
        this.label75.Text = "&Style";
        // 
        // groupBox8
        // 
        this.groupBox8.Controls.Add(this.lblHeaderColor);
        this.groupBox8.Controls.Add(this.lblHeaderFont);
        this.groupBox8.Controls.Add(this.button11);
        this.groupBox8.Controls.Add(this.button13);
        this.groupBox8.Location = new System.Drawing.Point(6, 241);
        this.groupBox8.Name = "groupBox8";
        this.groupBox8.Size = new System.Drawing.Size(335, 80);
        this.groupBox8.TabIndex = 4;
        this.groupBox8.TabStop = false;
        this.groupBox8.Text = "Font properties";
        // 
        // lblHeaderColor
        // 
        this.lblHeaderColor.AutoSize = true;
        this.lblHeaderColor.Location = new System.Drawing.Point(6, 65);
        this.lblHeaderColor.Name = "lblHeaderColor";
        this.lblHeaderColor.Size = new System.Drawing.Size(48, 13);
        this.lblHeaderColor.TabIndex = 3;
        this.lblHeaderColor.Text = "label77";
        // 
        // lblHeaderFont
        // 
        this.lblHeaderFont.AutoSize = true;
        this.lblHeaderFont.Location = new System.Drawing.Point(6, 43);
        this.lblHeaderFont.Name = "lblHeaderFont";
        this.lblHeaderFont.Size = new System.Drawing.Size(48, 13);
        this.lblHeaderFont.TabIndex = 2;
        this.lblHeaderFont.Text = "label76";
        // 
        // button11
        // 
        this.button11.Location = new System.Drawing.Point(41, 17);
        this.button11.Name = "button11";
        this.button11.Size = new System.Drawing.Size(87, 23);
        this.button11.TabIndex = 0;
        this.button11.Text = "&Font";
        this.button11.UseVisualStyleBackColor = true;
        this.button11.Click += new System.EventHandler(this.button11_Click_1);
        // 
        // button13
        // 
        this.button13.Location = new System.Drawing.Point(187, 17);
        this.button13.Name = "button13";
        this.button13.Size = new System.Drawing.Size(87, 23);
        this.button13.TabIndex = 1;
        this.button13.Text = "Fo&nt color";
        this.button13.UseVisualStyleBackColor = true;
        this.button13.Click += new System.EventHandler(this.button13_Click);
        // 
        // tbBody
        // 
        this.tbBody.BackColor = System.Drawing.Color.Transparent;
        this.tbBody.Controls.Add(this.label17);
        this.tbBody.Controls.Add(this.label21);
        this.tbBody.Controls.Add(this.pnlBody);
        this.tbBody.Location = new System.Drawing.Point(4, 22);
        this.tbBody.Name = "tbBody";
        this.tbBody.Padding = new System.Windows.Forms.Padding(3);
        this.tbBody.Size = new System.Drawing.Size(743, 398);
        this.tbBody.TabIndex = 8;
        this.tbBody.Text = "Page body";
        this.tbBody.UseVisualStyleBackColor = true;
        // 
        // label17
        // 
        this.label17.BackColor = System.Drawing.Color.LightGray;
        this.label17.Location = new System.Drawing.Point(17, 32);
        this.label17.Name = "label17";
        this.label17.Size = new System.Drawing.Size(760, 1);
        this.label17.TabIndex = 2;
        // 
        // label21
        // 
        this.label21.AutoSize = true;
        this.label21.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.label21.Location = new System.Drawing.Point(17, 14);
        this.label21.Name = "label21";
        this.label21.Size = new System.Drawing.Size(94, 18);
        this.label21.TabIndex = 0;
        this.label21.Text = "Page body";
        // 
        // pnlBody
        // 
        this.pnlBody.Controls.Add(this.groupBox11);
        this.pnlBody.Controls.Add(this.groupBox7);
        this.pnlBody.Location = new System.Drawing.Point(20, 35);
        this.pnlBody.Name = "pnlBody";
        this.pnlBody.Size = new System.Drawing.Size(717, 357);
        this.pnlBody.TabIndex = 1;
        // 
        // groupBox11
        // 
        this.groupBox11.Controls.Add(this.lblNumberingColor);
        this.groupBox11.Controls.Add(this.lblNumberingFont);
        this.groupBox11.Controls.Add(this.label61);
        this.groupBox11.Controls.Add(this.label60);
        this.groupBox11.Controls.Add(this.checkBox7);
        this.groupBox11.Controls.Add(this.button8);
        this.groupBox11.Controls.Add(this.button9);
        this.groupBox11.Controls.Add(this.comboBox8);
        this.groupBox11.Controls.Add(this.label36);
        this.groupBox11.Controls.Add(this.numericUpDown11);
        this.groupBox11.Controls.Add(this.label37);
        this.groupBox11.Controls.Add(this.numericUpDown12);
        this.groupBox11.Controls.Add(this.label38);
        this.groupBox11.Controls.Add(this.comboBox9);
        this.groupBox11.Controls.Add(this.label39);
        this.groupBox11.Controls.Add(this.comboBox10);
        this.groupBox11.Controls.Add(this.label40);
        this.groupBox11.Controls.Add(this.textBox9);
        this.groupBox11.Controls.Add(this.label41);
        this.groupBox11.Controls.Add(this.textBox10);
        this.groupBox11.Controls.Add(this.label42);
        this.groupBox11.Controls.Add(this.numericUpDown13);
        this.groupBox11.Controls.Add(this.label43);
        this.groupBox11.Controls.Add(this.numericUpDown14);
        this.groupBox11.Controls.Add(this.label44);
        this.groupBox11.Location = new System.Drawing.Point(3, 143);
        this.groupBox11.Name = "groupBox11";
        this.groupBox11.Size = new System.Drawing.Size(711, 201);
        this.groupBox11.TabIndex = 1;
        this.groupBox11.TabStop = false;
        this.groupBox11.Text = "Page numbering";
        // 
        // lblNumberingColor
        // 
        this.lblNumberingColor.AutoSize = true;
        this.lblNumberingColor.Location = new System.Drawing.Point(395, 164);
        this.lblNumberingColor.Name = "lblNumberingColor";
        this.lblNumberingColor.Size = new System.Drawing.Size(48, 13);
        this.lblNumberingColor.TabIndex = 24;
        this.lblNumberingColor.Text = "label70";
        // 
        // lblNumberingFont
        // 
        this.lblNumberingFont.AutoSize = true;
        this.lblNumberingFont.Location = new System.Drawing.Point(395, 142);
        this.lblNumberingFont.Name = "lblNumberingFont";
        this.lblNumberingFont.Size = new System.Drawing.Size(48, 13);
        this.lblNumberingFont.TabIndex = 22;
        this.lblNumberingFont.Text = "label67";
        // 
        // label61
        // 
        this.label61.AutoSize = true;
        this.label61.Location = new System.Drawing.Point(579, 119);
        this.label61.Name = "label61";
        this.label61.Size = new System.Drawing.Size(48, 13);
        this.label61.TabIndex = 20;
        this.label61.Text = "label61";
        // 
        // label60
        // 
        this.label60.AutoSize = true;
        this.label60.Location = new System.Drawing.Point(579, 92);
        this.label60.Name = "label60";
        this.label60.Size = new System.Drawing.Size(48, 13);
        this.label60.TabIndex = 17;
        this.label60.Text = "label60";
        // 
        // checkBox7
        // 
        this.checkBox7.AutoSize = true;
        this.checkBox7.Location = new System.Drawing.Point(9, 20);
        this.checkBox7.Name = "checkBox7";
        this.checkBox7.Size = new System.Drawing.Size(161, 17);
        this.checkBox7.TabIndex = 0;
        this.checkBox7.Text = "&Enable page numbering";
        this.checkBox7.UseVisualStyleBackColor = true;
        this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
        // 
        // button8
        // 
        this.button8.Location = new System.Drawing.Point(294, 164);
        this.button8.Name = "button8";
        this.button8.Size = new System.Drawing.Size(87, 23);
        this.button8.TabIndex = 23;
        this.button8.Text = "Fo&nt color";
        this.button8.UseVisualStyleBackColor = true;
        this.button8.Click += new System.EventHandler(this.button8_Click);
        // 
        // button9
        // 
        this.button9.Location = new System.Drawing.Point(294, 139);
        this.button9.Name = "button9";
        this.button9.Size = new System.Drawing.Size(87, 23);
        this.button9.TabIndex = 21;
        this.button9.Text = "&Font";
        this.button9.UseVisualStyleBackColor = true;
        this.button9.Click += new System.EventHandler(this.button9_Click);
        // 
        // comboBox8
        // 
        this.comboBox8.FormattingEnabled = true;
        this.comboBox8.Location = new System.Drawing.Point(128, 166);
        this.comboBox8.Name = "comboBox8";
        this.comboBox8.Size = new System.Drawing.Size(140, 21);
        this.comboBox8.TabIndex = 10;
        // 
        // label36
        // 
        this.label36.AutoSize = true;
        this.label36.Location = new System.Drawing.Point(22, 166);
        this.label36.Name = "label36";
        this.label36.Size = new System.Drawing.Size(100, 13);
        this.label36.TabIndex = 9;
        this.label36.Text = "&Numbering style";
        // 
        // numericUpDown11
        // 
        this.numericUpDown11.Location = new System.Drawing.Point(487, 119);
        this.numericUpDown11.Name = "numericUpDown11";
        this.numericUpDown11.Size = new System.Drawing.Size(79, 21);
        this.numericUpDown11.TabIndex = 19;
        // 
        // label37
        // 
        this.label37.AutoSize = true;
        this.label37.Location = new System.Drawing.Point(381, 119);
        this.label37.Name = "label37";
        this.label37.Size = new System.Drawing.Size(100, 13);
        this.label37.TabIndex = 18;
        this.label37.Text = "H&orizontal offset";
        // 
        // numericUpDown12
        // 
        this.numericUpDown12.Location = new System.Drawing.Point(487, 92);
        this.numericUpDown12.Name = "numericUpDown12";
        this.numericUpDown12.Size = new System.Drawing.Size(79, 21);
        this.numericUpDown12.TabIndex = 16;
        // 
        // label38
        // 
        this.label38.AutoSize = true;
        this.label38.Location = new System.Drawing.Point(395, 92);
        this.label38.Name = "label38";
        this.label38.Size = new System.Drawing.Size(86, 13);
        this.label38.TabIndex = 15;
        this.label38.Text = "V&ertical offset";
        // 
        // comboBox9
        // 
        this.comboBox9.FormattingEnabled = true;
        this.comboBox9.Location = new System.Drawing.Point(487, 65);
        this.comboBox9.Name = "comboBox9";
        this.comboBox9.Size = new System.Drawing.Size(140, 21);
        this.comboBox9.TabIndex = 14;
        // 
        // label39
        // 
        this.label39.AutoSize = true;
        this.label39.Location = new System.Drawing.Point(356, 65);
        this.label39.Name = "label39";
        this.label39.Size = new System.Drawing.Size(125, 13);
        this.label39.TabIndex = 13;
        this.label39.Text = "&Horizontal Alignment";
        // 
        // comboBox10
        // 
        this.comboBox10.FormattingEnabled = true;
        this.comboBox10.Location = new System.Drawing.Point(487, 38);
        this.comboBox10.Name = "comboBox10";
        this.comboBox10.Size = new System.Drawing.Size(140, 21);
        this.comboBox10.TabIndex = 12;
        // 
        // label40
        // 
        this.label40.AutoSize = true;
        this.label40.Location = new System.Drawing.Point(370, 38);
        this.label40.Name = "label40";
        this.label40.Size = new System.Drawing.Size(111, 13);
        this.label40.TabIndex = 11;
        this.label40.Text = "&Vertical Alignment";
        // 
        // textBox9
        // 
        this.textBox9.Location = new System.Drawing.Point(128, 139);
        this.textBox9.Name = "textBox9";
        this.textBox9.Size = new System.Drawing.Size(140, 21);
        this.textBox9.TabIndex = 8;
        // 
        // label41
        // 
        this.label41.AutoSize = true;
        this.label41.Location = new System.Drawing.Point(8, 139);
        this.label41.Name = "label41";
        this.label41.Size = new System.Drawing.Size(118, 13);
        this.label41.TabIndex = 7;
        this.label41.Text = "Page number &suffix";
        // 
        // textBox10
        // 
        this.textBox10.Location = new System.Drawing.Point(128, 112);
        this.textBox10.Name = "textBox10";
        this.textBox10.Size = new System.Drawing.Size(140, 21);
        this.textBox10.TabIndex = 6;
        // 
        // label42
        // 
        this.label42.AutoSize = true;
        this.label42.Location = new System.Drawing.Point(6, 112);
        this.label42.Name = "label42";
        this.label42.Size = new System.Drawing.Size(120, 13);
        this.label42.TabIndex = 5;
        this.label42.Text = "Page number &prefix";
        // 
        // numericUpDown13
        // 
        this.numericUpDown13.Location = new System.Drawing.Point(128, 85);
        this.numericUpDown13.Name = "numericUpDown13";
        this.numericUpDown13.Size = new System.Drawing.Size(64, 21);
        this.numericUpDown13.TabIndex = 4;
        // 
        // label43
        // 
        this.label43.AutoSize = true;
        this.label43.Location = new System.Drawing.Point(11, 85);
        this.label43.Name = "label43";
        this.label43.Size = new System.Drawing.Size(115, 13);
        this.label43.TabIndex = 3;
        this.label43.Text = "Start page n&umber";
        // 
        // numericUpDown14
        // 
        this.numericUpDown14.Location = new System.Drawing.Point(128, 56);
        this.numericUpDown14.Name = "numericUpDown14";
        this.numericUpDown14.Size = new System.Drawing.Size(64, 21);
        this.numericUpDown14.TabIndex = 2;
        // 
        // label44
        // 
        this.label44.AutoSize = true;
        this.label44.Location = new System.Drawing.Point(24, 56);
        this.label44.Name = "label44";
        this.label44.Size = new System.Drawing.Size(102, 13);
        this.label44.TabIndex = 1;
        this.label44.Text = "Start page &index";
        // 
        // groupBox7
        // 
        this.groupBox7.Controls.Add(this.cmbColumn);
        this.groupBox7.Controls.Add(this.label101);
        this.groupBox7.Controls.Add(this.lblBodyColor);
        this.groupBox7.Controls.Add(this.lblBodyFont);
        this.groupBox7.Controls.Add(this.label59);
        this.groupBox7.Controls.Add(this.label58);
        this.groupBox7.Controls.Add(this.button6);
        this.groupBox7.Controls.Add(this.button7);
        this.groupBox7.Controls.Add(this.numericUpDown9);
        this.groupBox7.Controls.Add(this.label32);
        this.groupBox7.Controls.Add(this.label33);
        this.groupBox7.Controls.Add(this.numericUpDown10);
        this.groupBox7.Controls.Add(this.checkBox6);
        this.groupBox7.Controls.Add(this.comboBox7);
        this.groupBox7.Controls.Add(this.label34);
        this.groupBox7.Location = new System.Drawing.Point(3, 12);
        this.groupBox7.Name = "groupBox7";
        this.groupBox7.Size = new System.Drawing.Size(711, 125);
        this.groupBox7.TabIndex = 0;
        this.groupBox7.TabStop = false;
        this.groupBox7.Text = "Page Body";
        // 
        // cmbColumn
        // 
        this.cmbColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbColumn.FormattingEnabled = true;
        this.cmbColumn.Items.AddRange(new object[] {
            "One Column",
            "Two Column",
            "Three Column"});
        this.cmbColumn.Location = new System.Drawing.Point(111, 75);
        this.cmbColumn.Name = "cmbColumn";
        this.cmbColumn.Size = new System.Drawing.Size(140, 21);
        this.cmbColumn.TabIndex = 4;
        // 
        // label101
        // 
        this.label101.AutoSize = true;
        this.label101.Location = new System.Drawing.Point(18, 75);
        this.label101.Name = "label101";
        this.label101.Size = new System.Drawing.Size(57, 13);
        this.label101.TabIndex = 3;
        this.label101.Text = "Columns";
        // 
        // lblBodyColor
        // 
        this.lblBodyColor.AutoSize = true;
        this.lblBodyColor.Location = new System.Drawing.Point(384, 99);
        this.lblBodyColor.Name = "lblBodyColor";
        this.lblBodyColor.Size = new System.Drawing.Size(80, 13);
        this.lblBodyColor.TabIndex = 14;
        this.lblBodyColor.Text = "lblBodyColor";
        // 
        // lblBodyFont
        // 
        this.lblBodyFont.AutoSize = true;
        this.lblBodyFont.Location = new System.Drawing.Point(384, 75);
        this.lblBodyFont.Name = "lblBodyFont";
        this.lblBodyFont.Size = new System.Drawing.Size(73, 13);
        this.lblBodyFont.TabIndex = 12;
        this.lblBodyFont.Text = "lblBodyFont";
        // 
        // label59
        // 
        this.label59.AutoSize = true;
        this.label59.Location = new System.Drawing.Point(497, 46);
        this.label59.Name = "label59";
        this.label59.Size = new System.Drawing.Size(48, 13);
        this.label59.TabIndex = 10;
        this.label59.Text = "label59";
        // 
        // label58
        // 
        this.label58.AutoSize = true;
        this.label58.Location = new System.Drawing.Point(497, 20);
        this.label58.Name = "label58";
        this.label58.Size = new System.Drawing.Size(48, 13);
        this.label58.TabIndex = 7;
        this.label58.Text = "label58";
        // 
        // button6
        // 
        this.button6.Location = new System.Drawing.Point(290, 99);
        this.button6.Name = "button6";
        this.button6.Size = new System.Drawing.Size(87, 23);
        this.button6.TabIndex = 13;
        this.button6.Text = "Fo&nt color";
        this.button6.UseVisualStyleBackColor = true;
        this.button6.Click += new System.EventHandler(this.button6_Click);
        // 
        // button7
        // 
        this.button7.Location = new System.Drawing.Point(290, 70);
        this.button7.Name = "button7";
        this.button7.Size = new System.Drawing.Size(87, 23);
        this.button7.TabIndex = 11;
        this.button7.Text = "&Font";
        this.button7.UseVisualStyleBackColor = true;
        this.button7.Click += new System.EventHandler(this.button7_Click);
        // 
        // numericUpDown9
        // 
        this.numericUpDown9.DecimalPlaces = 2;
        this.numericUpDown9.Location = new System.Drawing.Point(387, 45);
        this.numericUpDown9.Name = "numericUpDown9";
        this.numericUpDown9.Size = new System.Drawing.Size(104, 21);
        this.numericUpDown9.TabIndex = 9;
        // 
        // label32
        // 
        this.label32.AutoSize = true;
        this.label32.Location = new System.Drawing.Point(304, 46);
        this.label32.Name = "label32";
        this.label32.Size = new System.Drawing.Size(77, 13);
        this.label32.TabIndex = 8;
        this.label32.Text = "Line &spacing";
        // 
        // label33
        // 
        this.label33.AutoSize = true;
        this.label33.Location = new System.Drawing.Point(287, 20);
        this.label33.Name = "label33";
        this.label33.Size = new System.Drawing.Size(94, 13);
        this.label33.TabIndex = 5;
        this.label33.Text = "First &line indent";
        // 
        // numericUpDown10
        // 
        this.numericUpDown10.DecimalPlaces = 2;
        this.numericUpDown10.Location = new System.Drawing.Point(387, 20);
        this.numericUpDown10.Name = "numericUpDown10";
        this.numericUpDown10.Size = new System.Drawing.Size(104, 21);
        this.numericUpDown10.TabIndex = 6;
        // 
        // checkBox6
        // 
        this.checkBox6.AutoSize = true;
        this.checkBox6.Location = new System.Drawing.Point(14, 45);
        this.checkBox6.Name = "checkBox6";
        this.checkBox6.Size = new System.Drawing.Size(126, 17);
        this.checkBox6.TabIndex = 2;
        this.checkBox6.Text = "&Break long words";
        this.checkBox6.UseVisualStyleBackColor = true;
        // 
        // comboBox7
        // 
        this.comboBox7.FormattingEnabled = true;
        this.comboBox7.Location = new System.Drawing.Point(111, 20);
        this.comboBox7.Name = "comboBox7";
        this.comboBox7.Size = new System.Drawing.Size(140, 21);
        this.comboBox7.TabIndex = 1;
        // 
        // label34
        // 
        this.label34.AutoSize = true;
        this.label34.Location = new System.Drawing.Point(11, 20);
        this.label34.Name = "label34";
        this.label34.Size = new System.Drawing.Size(64, 13);
        this.label34.TabIndex = 0;
        this.label34.Text = "&Alignment";
        // 
        // tbSignature
        // 
        this.tbSignature.BackColor = System.Drawing.Color.Transparent;
        this.tbSignature.Controls.Add(this.label35);
        this.tbSignature.Controls.Add(this.label45);
        this.tbSignature.Controls.Add(this.pnlSignature);
        this.tbSignature.Location = new System.Drawing.Point(4, 22);
        this.tbSignature.Name = "tbSignature";
        this.tbSignature.Padding = new System.Windows.Forms.Padding(3);
        this.tbSignature.Size = new System.Drawing.Size(743, 398);
        this.tbSignature.TabIndex = 10;
        this.tbSignature.Text = "Signature";
        this.tbSignature.UseVisualStyleBackColor = true;
        // 
        // label35
        // 
        this.label35.BackColor = System.Drawing.Color.LightGray;
        this.label35.Location = new System.Drawing.Point(17, 32);
        this.label35.Name = "label35";
        this.label35.Size = new System.Drawing.Size(760, 1);
        this.label35.TabIndex = 0;
        // 
        // label45
        // 
        this.label45.AutoSize = true;
        this.label45.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.label45.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.label45.Location = new System.Drawing.Point(17, 14);
        this.label45.Name = "label45";
        this.label45.Size = new System.Drawing.Size(87, 18);
        this.label45.TabIndex = 0;
        this.label45.Text = "Signature";
        // 
        // pnlSignature
        // 
        this.pnlSignature.Controls.Add(this.comboBox2);
        this.pnlSignature.Controls.Add(this.label49);
        this.pnlSignature.Controls.Add(this.button12);
        this.pnlSignature.Controls.Add(this.textBox18);
        this.pnlSignature.Controls.Add(this.label53);
        this.pnlSignature.Controls.Add(this.textBox17);
        this.pnlSignature.Controls.Add(this.label52);
        this.pnlSignature.Controls.Add(this.textBox16);
        this.pnlSignature.Controls.Add(this.label51);
        this.pnlSignature.Controls.Add(this.textBox15);
        this.pnlSignature.Controls.Add(this.label50);
        this.pnlSignature.Controls.Add(this.textBox13);
        this.pnlSignature.Controls.Add(this.label48);
        this.pnlSignature.Location = new System.Drawing.Point(20, 36);
        this.pnlSignature.Name = "pnlSignature";
        this.pnlSignature.Size = new System.Drawing.Size(533, 197);
        this.pnlSignature.TabIndex = 0;
        // 
        // comboBox2
        // 
        this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox2.FormattingEnabled = true;
        this.comboBox2.Items.AddRange(new object[] {
            "AddressBook",
            "AuthRoot",
            "CertificateAuthority",
            "Disallowed",
            "My",
            "Root",
            "TrustedPeople",
            "TrustedPublisher"});
        this.comboBox2.Location = new System.Drawing.Point(156, 15);
        this.comboBox2.Name = "comboBox2";
        this.comboBox2.Size = new System.Drawing.Size(164, 21);
        this.comboBox2.TabIndex = 16;
        // 
        // label49
        // 
        this.label49.AutoSize = true;
        this.label49.Location = new System.Drawing.Point(3, 15);
        this.label49.Name = "label49";
        this.label49.Size = new System.Drawing.Size(75, 13);
        this.label49.TabIndex = 14;
        this.label49.Text = "Store Name";
        // 
        // button12
        // 
        this.button12.Location = new System.Drawing.Point(449, 42);
        this.button12.Name = "button12";
        this.button12.Size = new System.Drawing.Size(35, 23);
        this.button12.TabIndex = 13;
        this.button12.Text = "...";
        this.button12.UseVisualStyleBackColor = true;
        this.button12.Click += new System.EventHandler(this.button12_Click);
        // 
        // textBox18
        // 
        this.textBox18.Location = new System.Drawing.Point(156, 154);
        this.textBox18.Name = "textBox18";
        this.textBox18.Size = new System.Drawing.Size(328, 21);
        this.textBox18.TabIndex = 12;
        // 
        // label53
        // 
        this.label53.AutoSize = true;
        this.label53.Location = new System.Drawing.Point(3, 154);
        this.label53.Name = "label53";
        this.label53.Size = new System.Drawing.Size(51, 13);
        this.label53.TabIndex = 11;
        this.label53.Text = "C&aption";
        // 
        // textBox17
        // 
        this.textBox17.Location = new System.Drawing.Point(156, 126);
        this.textBox17.Name = "textBox17";
        this.textBox17.Size = new System.Drawing.Size(328, 21);
        this.textBox17.TabIndex = 10;
        // 
        // label52
        // 
        this.label52.AutoSize = true;
        this.label52.Location = new System.Drawing.Point(3, 126);
        this.label52.Name = "label52";
        this.label52.Size = new System.Drawing.Size(54, 13);
        this.label52.TabIndex = 9;
        this.label52.Text = "&Location";
        // 
        // textBox16
        // 
        this.textBox16.Location = new System.Drawing.Point(156, 98);
        this.textBox16.Name = "textBox16";
        this.textBox16.Size = new System.Drawing.Size(328, 21);
        this.textBox16.TabIndex = 8;
        // 
        // label51
        // 
        this.label51.AutoSize = true;
        this.label51.Location = new System.Drawing.Point(3, 98);
        this.label51.Name = "label51";
        this.label51.Size = new System.Drawing.Size(76, 13);
        this.label51.TabIndex = 7;
        this.label51.Text = "C&ontact info";
        // 
        // textBox15
        // 
        this.textBox15.Location = new System.Drawing.Point(156, 70);
        this.textBox15.Name = "textBox15";
        this.textBox15.Size = new System.Drawing.Size(328, 21);
        this.textBox15.TabIndex = 6;
        // 
        // label50
        // 
        this.label50.AutoSize = true;
        this.label50.Location = new System.Drawing.Point(3, 70);
        this.label50.Name = "label50";
        this.label50.Size = new System.Drawing.Size(49, 13);
        this.label50.TabIndex = 5;
        this.label50.Text = "&Reason";
        // 
        // textBox13
        // 
        this.textBox13.Location = new System.Drawing.Point(156, 42);
        this.textBox13.Name = "textBox13";
        this.textBox13.Size = new System.Drawing.Size(288, 21);
        this.textBox13.TabIndex = 1;
        // 
        // label48
        // 
        this.label48.AutoSize = true;
        this.label48.Location = new System.Drawing.Point(3, 42);
        this.label48.Name = "label48";
        this.label48.Size = new System.Drawing.Size(147, 13);
        this.label48.TabIndex = 0;
        this.label48.Text = "Certificate &subject name";
        // 
        // tbLogo
        // 
        this.tbLogo.Controls.Add(this.panel5);
        this.tbLogo.Controls.Add(this.label27);
        this.tbLogo.Controls.Add(this.label29);
        this.tbLogo.Location = new System.Drawing.Point(4, 22);
        this.tbLogo.Name = "tbLogo";
        this.tbLogo.Padding = new System.Windows.Forms.Padding(3);
        this.tbLogo.Size = new System.Drawing.Size(743, 398);
        this.tbLogo.TabIndex = 11;
        this.tbLogo.Text = "Logo";
        this.tbLogo.UseVisualStyleBackColor = true;
        // 
        // panel5
        // 
        this.panel5.Controls.Add(this.groupBox13);
        this.panel5.Controls.Add(this.groupBox12);
        this.panel5.Location = new System.Drawing.Point(20, 35);
        this.panel5.Name = "panel5";
        this.panel5.Size = new System.Drawing.Size(723, 308);
        this.panel5.TabIndex = 1;
        // 
        // groupBox13
        // 
        this.groupBox13.Controls.Add(this.label90);
        this.groupBox13.Controls.Add(this.groupBox14);
        this.groupBox13.Controls.Add(this.nmLogoCustomX);
        this.groupBox13.Controls.Add(this.label87);
        this.groupBox13.Controls.Add(this.label86);
        this.groupBox13.Controls.Add(this.label85);
        this.groupBox13.Controls.Add(this.label84);
        this.groupBox13.Controls.Add(this.nmLogoOpacity);
        this.groupBox13.Controls.Add(this.label82);
        this.groupBox13.Controls.Add(this.nmLogoRotation);
        this.groupBox13.Controls.Add(this.label81);
        this.groupBox13.Controls.Add(this.nmLogoCustomY);
        this.groupBox13.Controls.Add(this.cmbLogoHorAl);
        this.groupBox13.Controls.Add(this.label57);
        this.groupBox13.Controls.Add(this.cmbLogoVerticalAl);
        this.groupBox13.Controls.Add(this.label30);
        this.groupBox13.Location = new System.Drawing.Point(334, 26);
        this.groupBox13.Name = "groupBox13";
        this.groupBox13.Size = new System.Drawing.Size(386, 257);
        this.groupBox13.TabIndex = 1;
        this.groupBox13.TabStop = false;
        this.groupBox13.Text = "&Position and appearance";
        // 
        // label90
        // 
        this.label90.AutoSize = true;
        this.label90.Location = new System.Drawing.Point(157, 212);
        this.label90.Name = "label90";
        this.label90.Size = new System.Drawing.Size(19, 13);
        this.label90.TabIndex = 15;
        this.label90.Text = "%";
        // 
        // groupBox14
        // 
        this.groupBox14.Controls.Add(this.label89);
        this.groupBox14.Controls.Add(this.nmLogoExplicitValue);
        this.groupBox14.Controls.Add(this.rdLogoFittoPage);
        this.groupBox14.Controls.Add(this.rdLogoUseExplicitValue);
        this.groupBox14.Location = new System.Drawing.Point(11, 94);
        this.groupBox14.Name = "groupBox14";
        this.groupBox14.Size = new System.Drawing.Size(346, 66);
        this.groupBox14.TabIndex = 10;
        this.groupBox14.TabStop = false;
        this.groupBox14.Text = "Scale";
        // 
        // label89
        // 
        this.label89.AutoSize = true;
        this.label89.Location = new System.Drawing.Point(198, 19);
        this.label89.Name = "label89";
        this.label89.Size = new System.Drawing.Size(19, 13);
        this.label89.TabIndex = 2;
        this.label89.Text = "%";
        // 
        // nmLogoExplicitValue
        // 
        this.nmLogoExplicitValue.Location = new System.Drawing.Point(147, 17);
        this.nmLogoExplicitValue.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
        this.nmLogoExplicitValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.nmLogoExplicitValue.Name = "nmLogoExplicitValue";
        this.nmLogoExplicitValue.Size = new System.Drawing.Size(48, 21);
        this.nmLogoExplicitValue.TabIndex = 1;
        this.nmLogoExplicitValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
        // 
        // rdLogoFittoPage
        // 
        this.rdLogoFittoPage.AutoSize = true;
        this.rdLogoFittoPage.Location = new System.Drawing.Point(6, 43);
        this.rdLogoFittoPage.Name = "rdLogoFittoPage";
        this.rdLogoFittoPage.Size = new System.Drawing.Size(85, 17);
        this.rdLogoFittoPage.TabIndex = 3;
        this.rdLogoFittoPage.TabStop = true;
        this.rdLogoFittoPage.Text = "F&it to page";
        this.rdLogoFittoPage.UseVisualStyleBackColor = true;
        // 
        // rdLogoUseExplicitValue
        // 
        this.rdLogoUseExplicitValue.AutoSize = true;
        this.rdLogoUseExplicitValue.Location = new System.Drawing.Point(6, 17);
        this.rdLogoUseExplicitValue.Name = "rdLogoUseExplicitValue";
        this.rdLogoUseExplicitValue.Size = new System.Drawing.Size(125, 17);
        this.rdLogoUseExplicitValue.TabIndex = 0;
        this.rdLogoUseExplicitValue.TabStop = true;
        this.rdLogoUseExplicitValue.Text = "&Use explicit value";
        this.rdLogoUseExplicitValue.UseVisualStyleBackColor = true;
        this.rdLogoUseExplicitValue.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
        // 
        // nmLogoCustomX
        // 
        this.nmLogoCustomX.DecimalPlaces = 2;
        this.nmLogoCustomX.Location = new System.Drawing.Point(142, 43);
        this.nmLogoCustomX.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
        this.nmLogoCustomX.Name = "nmLogoCustomX";
        this.nmLogoCustomX.Size = new System.Drawing.Size(50, 21);
        this.nmLogoCustomX.TabIndex = 6;
        // 
        // label87
        // 
        this.label87.AutoSize = true;
        this.label87.Location = new System.Drawing.Point(195, 45);
        this.label87.Name = "label87";
        this.label87.Size = new System.Drawing.Size(32, 13);
        this.label87.TabIndex = 7;
        this.label87.Text = "Inch";
        // 
        // label86
        // 
        this.label86.AutoSize = true;
        this.label86.Location = new System.Drawing.Point(195, 18);
        this.label86.Name = "label86";
        this.label86.Size = new System.Drawing.Size(32, 13);
        this.label86.TabIndex = 2;
        this.label86.Text = "Inch";
        // 
        // label85
        // 
        this.label85.AutoSize = true;
        this.label85.Location = new System.Drawing.Point(233, 45);
        this.label85.Name = "label85";
        this.label85.Size = new System.Drawing.Size(34, 13);
        this.label85.TabIndex = 8;
        this.label85.Text = "fro&m";
        // 
        // label84
        // 
        this.label84.AutoSize = true;
        this.label84.Location = new System.Drawing.Point(233, 18);
        this.label84.Name = "label84";
        this.label84.Size = new System.Drawing.Size(34, 13);
        this.label84.TabIndex = 3;
        this.label84.Text = "&from";
        // 
        // nmLogoOpacity
        // 
        this.nmLogoOpacity.Location = new System.Drawing.Point(94, 212);
        this.nmLogoOpacity.Name = "nmLogoOpacity";
        this.nmLogoOpacity.Size = new System.Drawing.Size(60, 21);
        this.nmLogoOpacity.TabIndex = 14;
        // 
        // label82
        // 
        this.label82.AutoSize = true;
        this.label82.Location = new System.Drawing.Point(14, 212);
        this.label82.Name = "label82";
        this.label82.Size = new System.Drawing.Size(50, 13);
        this.label82.TabIndex = 13;
        this.label82.Text = "&Opacity";
        // 
        // nmLogoRotation
        // 
        this.nmLogoRotation.Location = new System.Drawing.Point(94, 185);
        this.nmLogoRotation.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
        this.nmLogoRotation.Name = "nmLogoRotation";
        this.nmLogoRotation.Size = new System.Drawing.Size(60, 21);
        this.nmLogoRotation.TabIndex = 12;
        // 
        // label81
        // 
        this.label81.AutoSize = true;
        this.label81.Location = new System.Drawing.Point(14, 187);
        this.label81.Name = "label81";
        this.label81.Size = new System.Drawing.Size(54, 13);
        this.label81.TabIndex = 11;
        this.label81.Text = "&Rotation";
        // 
        // nmLogoCustomY
        // 
        this.nmLogoCustomY.DecimalPlaces = 2;
        this.nmLogoCustomY.Location = new System.Drawing.Point(142, 18);
        this.nmLogoCustomY.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
        this.nmLogoCustomY.Name = "nmLogoCustomY";
        this.nmLogoCustomY.Size = new System.Drawing.Size(50, 21);
        this.nmLogoCustomY.TabIndex = 1;
        // 
        // cmbLogoHorAl
        // 
        this.cmbLogoHorAl.FormattingEnabled = true;
        this.cmbLogoHorAl.Location = new System.Drawing.Point(269, 45);
        this.cmbLogoHorAl.Name = "cmbLogoHorAl";
        this.cmbLogoHorAl.Size = new System.Drawing.Size(95, 21);
        this.cmbLogoHorAl.TabIndex = 9;
        // 
        // label57
        // 
        this.label57.AutoSize = true;
        this.label57.Location = new System.Drawing.Point(14, 46);
        this.label57.Name = "label57";
        this.label57.Size = new System.Drawing.Size(124, 13);
        this.label57.TabIndex = 5;
        this.label57.Text = "&Horizontal alignment";
        // 
        // cmbLogoVerticalAl
        // 
        this.cmbLogoVerticalAl.FormattingEnabled = true;
        this.cmbLogoVerticalAl.Location = new System.Drawing.Point(269, 18);
        this.cmbLogoVerticalAl.Name = "cmbLogoVerticalAl";
        this.cmbLogoVerticalAl.Size = new System.Drawing.Size(95, 21);
        this.cmbLogoVerticalAl.TabIndex = 4;
        // 
        // label30
        // 
        this.label30.AutoSize = true;
        this.label30.Location = new System.Drawing.Point(14, 20);
        this.label30.Name = "label30";
        this.label30.Size = new System.Drawing.Size(110, 13);
        this.label30.TabIndex = 0;
        this.label30.Text = "&Vertical alignment";
        // 
        // groupBox12
        // 
        this.groupBox12.Controls.Add(this.lblLogoColor);
        this.groupBox12.Controls.Add(this.lblLogoFont);
        this.groupBox12.Controls.Add(this.txtLogoFileName);
        this.groupBox12.Controls.Add(this.btnLogoColor);
        this.groupBox12.Controls.Add(this.btnLogoFont);
        this.groupBox12.Controls.Add(this.btnLogoBrowse);
        this.groupBox12.Controls.Add(this.txtLogoText);
        this.groupBox12.Controls.Add(this.rdLogoFromText);
        this.groupBox12.Controls.Add(this.rdLogoFromFile);
        this.groupBox12.Location = new System.Drawing.Point(3, 26);
        this.groupBox12.Name = "groupBox12";
        this.groupBox12.Size = new System.Drawing.Size(325, 257);
        this.groupBox12.TabIndex = 0;
        this.groupBox12.TabStop = false;
        this.groupBox12.Text = "&Source";
        // 
        // lblLogoColor
        // 
        this.lblLogoColor.AutoSize = true;
        this.lblLogoColor.Location = new System.Drawing.Point(6, 229);
        this.lblLogoColor.Name = "lblLogoColor";
        this.lblLogoColor.Size = new System.Drawing.Size(48, 13);
        this.lblLogoColor.TabIndex = 8;
        this.lblLogoColor.Text = "label77";
        // 
        // lblLogoFont
        // 
        this.lblLogoFont.AutoSize = true;
        this.lblLogoFont.Location = new System.Drawing.Point(6, 207);
        this.lblLogoFont.Name = "lblLogoFont";
        this.lblLogoFont.Size = new System.Drawing.Size(48, 13);
        this.lblLogoFont.TabIndex = 7;
        this.lblLogoFont.Text = "label76";
        // 
        // txtLogoFileName
        // 
        this.txtLogoFileName.Location = new System.Drawing.Point(30, 64);
        this.txtLogoFileName.Name = "txtLogoFileName";
        this.txtLogoFileName.Size = new System.Drawing.Size(207, 21);
        this.txtLogoFileName.TabIndex = 2;
        // 
        // btnLogoColor
        // 
        this.btnLogoColor.Location = new System.Drawing.Point(162, 182);
        this.btnLogoColor.Name = "btnLogoColor";
        this.btnLogoColor.Size = new System.Drawing.Size(75, 23);
        this.btnLogoColor.TabIndex = 6;
        this.btnLogoColor.Text = "Co&lor";
        this.btnLogoColor.UseVisualStyleBackColor = true;
        this.btnLogoColor.Click += new System.EventHandler(this.button17_Click);
        // 
        // btnLogoFont
        // 
        this.btnLogoFont.Location = new System.Drawing.Point(64, 182);
        this.btnLogoFont.Name = "btnLogoFont";
        this.btnLogoFont.Size = new System.Drawing.Size(75, 23);
        this.btnLogoFont.TabIndex = 5;
        this.btnLogoFont.Text = "F&ont";
        this.btnLogoFont.UseVisualStyleBackColor = true;
        this.btnLogoFont.Click += new System.EventHandler(this.button16_Click);
        // 
        // btnLogoBrowse
        // 
        this.btnLogoBrowse.Location = new System.Drawing.Point(98, 35);
        this.btnLogoBrowse.Name = "btnLogoBrowse";
        this.btnLogoBrowse.Size = new System.Drawing.Size(75, 23);
        this.btnLogoBrowse.TabIndex = 1;
        this.btnLogoBrowse.Text = "&Browse...";
        this.btnLogoBrowse.UseVisualStyleBackColor = true;
        this.btnLogoBrowse.Click += new System.EventHandler(this.button18_Click);
        // 
        // txtLogoText
        // 
        this.txtLogoText.Location = new System.Drawing.Point(121, 110);
        this.txtLogoText.Multiline = true;
        this.txtLogoText.Name = "txtLogoText";
        this.txtLogoText.Size = new System.Drawing.Size(116, 66);
        this.txtLogoText.TabIndex = 4;
        // 
        // rdLogoFromText
        // 
        this.rdLogoFromText.AutoSize = true;
        this.rdLogoFromText.Location = new System.Drawing.Point(6, 143);
        this.rdLogoFromText.Name = "rdLogoFromText";
        this.rdLogoFromText.Size = new System.Drawing.Size(80, 17);
        this.rdLogoFromText.TabIndex = 3;
        this.rdLogoFromText.TabStop = true;
        this.rdLogoFromText.Text = "From &text";
        this.rdLogoFromText.UseVisualStyleBackColor = true;
        // 
        // rdLogoFromFile
        // 
        this.rdLogoFromFile.AutoSize = true;
        this.rdLogoFromFile.Location = new System.Drawing.Point(6, 35);
        this.rdLogoFromFile.Name = "rdLogoFromFile";
        this.rdLogoFromFile.Size = new System.Drawing.Size(75, 17);
        this.rdLogoFromFile.TabIndex = 0;
        this.rdLogoFromFile.TabStop = true;
        this.rdLogoFromFile.Text = "From &file";
        this.rdLogoFromFile.UseVisualStyleBackColor = true;
        this.rdLogoFromFile.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
        // 
        // label27
        // 
        this.label27.BackColor = System.Drawing.Color.LightGray;
        this.label27.Location = new System.Drawing.Point(17, 32);
        this.label27.Name = "label27";
        this.label27.Size = new System.Drawing.Size(760, 1);
        this.label27.TabIndex = 16;
        // 
        // label29
        // 
        this.label29.AutoSize = true;
        this.label29.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.label29.Location = new System.Drawing.Point(17, 14);
        this.label29.Name = "label29";
        this.label29.Size = new System.Drawing.Size(48, 18);
        this.label29.TabIndex = 0;
        this.label29.Text = "Logo";
        // 
        // tbWatermark
        // 
        this.tbWatermark.Controls.Add(this.panel1);
        this.tbWatermark.Controls.Add(this.label97);
        this.tbWatermark.Controls.Add(this.label98);
        this.tbWatermark.Location = new System.Drawing.Point(4, 22);
        this.tbWatermark.Name = "tbWatermark";
        this.tbWatermark.Padding = new System.Windows.Forms.Padding(3);
        this.tbWatermark.Size = new System.Drawing.Size(743, 398);
        this.tbWatermark.TabIndex = 12;
        this.tbWatermark.Text = "Watermark";
        this.tbWatermark.UseVisualStyleBackColor = true;
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.groupBox23);
        this.panel1.Location = new System.Drawing.Point(20, 35);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(717, 308);
        this.panel1.TabIndex = 0;
        // 
        // groupBox23
        // 
        this.groupBox23.Controls.Add(this.chbDiagonal);
        this.groupBox23.Controls.Add(this.chbSemitransparent);
        this.groupBox23.Controls.Add(this.lblWatermarkColor);
        this.groupBox23.Controls.Add(this.lblWatermarkFont);
        this.groupBox23.Controls.Add(this.txtWatermarkFileName);
        this.groupBox23.Controls.Add(this.btnWatermarkColor);
        this.groupBox23.Controls.Add(this.btnWatermarkFont);
        this.groupBox23.Controls.Add(this.btnWatermarkBrowse);
        this.groupBox23.Controls.Add(this.txtWatermarkText);
        this.groupBox23.Controls.Add(this.rdWatermarkfromText);
        this.groupBox23.Controls.Add(this.rdWatermarkFromFile);
        this.groupBox23.Location = new System.Drawing.Point(3, 26);
        this.groupBox23.Name = "groupBox23";
        this.groupBox23.Size = new System.Drawing.Size(680, 257);
        this.groupBox23.TabIndex = 0;
        this.groupBox23.TabStop = false;
        this.groupBox23.Text = "&Source";
        // 
        // chbDiagonal
        // 
        this.chbDiagonal.AutoSize = true;
        this.chbDiagonal.Checked = true;
        this.chbDiagonal.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chbDiagonal.Location = new System.Drawing.Point(30, 216);
        this.chbDiagonal.Name = "chbDiagonal";
        this.chbDiagonal.Size = new System.Drawing.Size(76, 17);
        this.chbDiagonal.TabIndex = 10;
        this.chbDiagonal.Text = "Diagonal";
        this.chbDiagonal.UseVisualStyleBackColor = true;
        // 
        // chbSemitransparent
        // 
        this.chbSemitransparent.AutoSize = true;
        this.chbSemitransparent.Checked = true;
        this.chbSemitransparent.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chbSemitransparent.Location = new System.Drawing.Point(30, 184);
        this.chbSemitransparent.Name = "chbSemitransparent";
        this.chbSemitransparent.Size = new System.Drawing.Size(121, 17);
        this.chbSemitransparent.TabIndex = 9;
        this.chbSemitransparent.Text = "Semitransparent";
        this.chbSemitransparent.UseVisualStyleBackColor = true;
        this.chbSemitransparent.CheckedChanged += new System.EventHandler(this.chbSemitransparent_CheckedChanged);
        // 
        // lblWatermarkColor
        // 
        this.lblWatermarkColor.AutoSize = true;
        this.lblWatermarkColor.Location = new System.Drawing.Point(295, 173);
        this.lblWatermarkColor.Name = "lblWatermarkColor";
        this.lblWatermarkColor.Size = new System.Drawing.Size(48, 13);
        this.lblWatermarkColor.TabIndex = 8;
        this.lblWatermarkColor.Text = "label77";
        // 
        // lblWatermarkFont
        // 
        this.lblWatermarkFont.AutoSize = true;
        this.lblWatermarkFont.Location = new System.Drawing.Point(295, 151);
        this.lblWatermarkFont.Name = "lblWatermarkFont";
        this.lblWatermarkFont.Size = new System.Drawing.Size(108, 13);
        this.lblWatermarkFont.TabIndex = 7;
        this.lblWatermarkFont.Text = "lblWatermarkFont";
        // 
        // txtWatermarkFileName
        // 
        this.txtWatermarkFileName.Location = new System.Drawing.Point(30, 64);
        this.txtWatermarkFileName.Name = "txtWatermarkFileName";
        this.txtWatermarkFileName.Size = new System.Drawing.Size(207, 21);
        this.txtWatermarkFileName.TabIndex = 2;
        // 
        // btnWatermarkColor
        // 
        this.btnWatermarkColor.Location = new System.Drawing.Point(572, 109);
        this.btnWatermarkColor.Name = "btnWatermarkColor";
        this.btnWatermarkColor.Size = new System.Drawing.Size(75, 23);
        this.btnWatermarkColor.TabIndex = 6;
        this.btnWatermarkColor.Text = "Co&lor";
        this.btnWatermarkColor.UseVisualStyleBackColor = true;
        this.btnWatermarkColor.Click += new System.EventHandler(this.btnWatermarkColor_Click);
        // 
        // btnWatermarkFont
        // 
        this.btnWatermarkFont.Location = new System.Drawing.Point(491, 109);
        this.btnWatermarkFont.Name = "btnWatermarkFont";
        this.btnWatermarkFont.Size = new System.Drawing.Size(75, 23);
        this.btnWatermarkFont.TabIndex = 5;
        this.btnWatermarkFont.Text = "F&ont";
        this.btnWatermarkFont.UseVisualStyleBackColor = true;
        this.btnWatermarkFont.Click += new System.EventHandler(this.btnWatermarkFont_Click);
        // 
        // btnWatermarkBrowse
        // 
        this.btnWatermarkBrowse.Location = new System.Drawing.Point(98, 35);
        this.btnWatermarkBrowse.Name = "btnWatermarkBrowse";
        this.btnWatermarkBrowse.Size = new System.Drawing.Size(75, 23);
        this.btnWatermarkBrowse.TabIndex = 1;
        this.btnWatermarkBrowse.Text = "&Browse...";
        this.btnWatermarkBrowse.UseVisualStyleBackColor = true;
        this.btnWatermarkBrowse.Click += new System.EventHandler(this.btnWatermarkBrowse_Click);
        // 
        // txtWatermarkText
        // 
        this.txtWatermarkText.Location = new System.Drawing.Point(406, 37);
        this.txtWatermarkText.Multiline = true;
        this.txtWatermarkText.Name = "txtWatermarkText";
        this.txtWatermarkText.Size = new System.Drawing.Size(241, 66);
        this.txtWatermarkText.TabIndex = 4;
        // 
        // rdWatermarkfromText
        // 
        this.rdWatermarkfromText.AutoSize = true;
        this.rdWatermarkfromText.Location = new System.Drawing.Point(298, 35);
        this.rdWatermarkfromText.Name = "rdWatermarkfromText";
        this.rdWatermarkfromText.Size = new System.Drawing.Size(80, 17);
        this.rdWatermarkfromText.TabIndex = 3;
        this.rdWatermarkfromText.TabStop = true;
        this.rdWatermarkfromText.Text = "From &text";
        this.rdWatermarkfromText.UseVisualStyleBackColor = true;
        // 
        // rdWatermarkFromFile
        // 
        this.rdWatermarkFromFile.AutoSize = true;
        this.rdWatermarkFromFile.Location = new System.Drawing.Point(6, 35);
        this.rdWatermarkFromFile.Name = "rdWatermarkFromFile";
        this.rdWatermarkFromFile.Size = new System.Drawing.Size(75, 17);
        this.rdWatermarkFromFile.TabIndex = 0;
        this.rdWatermarkFromFile.TabStop = true;
        this.rdWatermarkFromFile.Text = "From &file";
        this.rdWatermarkFromFile.UseVisualStyleBackColor = true;
        this.rdWatermarkFromFile.CheckedChanged += new System.EventHandler(this.rdWatermarkFromFile_CheckedChanged);
        // 
        // label97
        // 
        this.label97.BackColor = System.Drawing.Color.LightGray;
        this.label97.Location = new System.Drawing.Point(16, 32);
        this.label97.Name = "label97";
        this.label97.Size = new System.Drawing.Size(760, 1);
        this.label97.TabIndex = 19;
        // 
        // label98
        // 
        this.label98.AutoSize = true;
        this.label98.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.label98.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.label98.Location = new System.Drawing.Point(17, 14);
        this.label98.Name = "label98";
        this.label98.Size = new System.Drawing.Size(101, 18);
        this.label98.TabIndex = 0;
        this.label98.Text = "Watermark";
        // 
        // tbStamp
        // 
        this.tbStamp.Controls.Add(this.panel3);
        this.tbStamp.Controls.Add(this.label92);
        this.tbStamp.Controls.Add(this.label96);
        this.tbStamp.Location = new System.Drawing.Point(4, 22);
        this.tbStamp.Name = "tbStamp";
        this.tbStamp.Size = new System.Drawing.Size(743, 398);
        this.tbStamp.TabIndex = 13;
        this.tbStamp.Text = "Stamp";
        this.tbStamp.UseVisualStyleBackColor = true;
        // 
        // panel3
        // 
        this.panel3.Controls.Add(this.clbStampFlags);
        this.panel3.Controls.Add(this.groupBox26);
        this.panel3.Controls.Add(this.label120);
        this.panel3.Controls.Add(this.dtStampdate);
        this.panel3.Controls.Add(this.label119);
        this.panel3.Controls.Add(this.txtStampText);
        this.panel3.Controls.Add(this.label118);
        this.panel3.Controls.Add(this.txtStampSubject);
        this.panel3.Controls.Add(this.label117);
        this.panel3.Controls.Add(this.txtStampCaption);
        this.panel3.Controls.Add(this.label116);
        this.panel3.Controls.Add(this.cmbStampIcon);
        this.panel3.Controls.Add(this.label115);
        this.panel3.Controls.Add(this.groupBox24);
        this.panel3.Location = new System.Drawing.Point(20, 35);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(712, 349);
        this.panel3.TabIndex = 1;
        // 
        // clbStampFlags
        // 
        this.clbStampFlags.FormattingEnabled = true;
        this.clbStampFlags.Location = new System.Drawing.Point(83, 169);
        this.clbStampFlags.Name = "clbStampFlags";
        this.clbStampFlags.Size = new System.Drawing.Size(122, 84);
        this.clbStampFlags.TabIndex = 11;
        // 
        // groupBox26
        // 
        this.groupBox26.Controls.Add(this.rdStampAllPages);
        this.groupBox26.Controls.Add(this.rdStampFirstPage);
        this.groupBox26.Location = new System.Drawing.Point(83, 260);
        this.groupBox26.Name = "groupBox26";
        this.groupBox26.Size = new System.Drawing.Size(231, 67);
        this.groupBox26.TabIndex = 12;
        this.groupBox26.TabStop = false;
        this.groupBox26.Text = "A&pply";
        // 
        // rdStampAllPages
        // 
        this.rdStampAllPages.AutoSize = true;
        this.rdStampAllPages.Location = new System.Drawing.Point(6, 39);
        this.rdStampAllPages.Name = "rdStampAllPages";
        this.rdStampAllPages.Size = new System.Drawing.Size(91, 17);
        this.rdStampAllPages.TabIndex = 1;
        this.rdStampAllPages.TabStop = true;
        this.rdStampAllPages.Text = "to all pag&es";
        this.rdStampAllPages.UseVisualStyleBackColor = true;
        // 
        // rdStampFirstPage
        // 
        this.rdStampFirstPage.AutoSize = true;
        this.rdStampFirstPage.Location = new System.Drawing.Point(6, 20);
        this.rdStampFirstPage.Name = "rdStampFirstPage";
        this.rdStampFirstPage.Size = new System.Drawing.Size(116, 17);
        this.rdStampFirstPage.TabIndex = 0;
        this.rdStampFirstPage.TabStop = true;
        this.rdStampFirstPage.Text = "to t&he first page";
        this.rdStampFirstPage.UseVisualStyleBackColor = true;
        // 
        // label120
        // 
        this.label120.AutoSize = true;
        this.label120.Location = new System.Drawing.Point(42, 169);
        this.label120.Name = "label120";
        this.label120.Size = new System.Drawing.Size(36, 13);
        this.label120.TabIndex = 10;
        this.label120.Text = "&Flags";
        // 
        // dtStampdate
        // 
        this.dtStampdate.Location = new System.Drawing.Point(83, 142);
        this.dtStampdate.Name = "dtStampdate";
        this.dtStampdate.Size = new System.Drawing.Size(231, 21);
        this.dtStampdate.TabIndex = 9;
        // 
        // label119
        // 
        this.label119.AutoSize = true;
        this.label119.Location = new System.Drawing.Point(-3, 146);
        this.label119.Name = "label119";
        this.label119.Size = new System.Drawing.Size(81, 13);
        this.label119.TabIndex = 8;
        this.label119.Text = "&Last Modified";
        // 
        // txtStampText
        // 
        this.txtStampText.Location = new System.Drawing.Point(83, 93);
        this.txtStampText.Multiline = true;
        this.txtStampText.Name = "txtStampText";
        this.txtStampText.Size = new System.Drawing.Size(231, 43);
        this.txtStampText.TabIndex = 7;
        // 
        // label118
        // 
        this.label118.AutoSize = true;
        this.label118.Location = new System.Drawing.Point(45, 96);
        this.label118.Name = "label118";
        this.label118.Size = new System.Drawing.Size(32, 13);
        this.label118.TabIndex = 6;
        this.label118.Text = "&Text";
        // 
        // txtStampSubject
        // 
        this.txtStampSubject.Location = new System.Drawing.Point(83, 66);
        this.txtStampSubject.Name = "txtStampSubject";
        this.txtStampSubject.Size = new System.Drawing.Size(231, 21);
        this.txtStampSubject.TabIndex = 5;
        // 
        // label117
        // 
        this.label117.AutoSize = true;
        this.label117.Location = new System.Drawing.Point(27, 69);
        this.label117.Name = "label117";
        this.label117.Size = new System.Drawing.Size(50, 13);
        this.label117.TabIndex = 4;
        this.label117.Text = "&Subject";
        // 
        // txtStampCaption
        // 
        this.txtStampCaption.Location = new System.Drawing.Point(83, 39);
        this.txtStampCaption.Name = "txtStampCaption";
        this.txtStampCaption.Size = new System.Drawing.Size(231, 21);
        this.txtStampCaption.TabIndex = 3;
        // 
        // label116
        // 
        this.label116.AutoSize = true;
        this.label116.Location = new System.Drawing.Point(27, 39);
        this.label116.Name = "label116";
        this.label116.Size = new System.Drawing.Size(51, 13);
        this.label116.TabIndex = 2;
        this.label116.Text = "C&aption";
        // 
        // cmbStampIcon
        // 
        this.cmbStampIcon.FormattingEnabled = true;
        this.cmbStampIcon.Location = new System.Drawing.Point(83, 12);
        this.cmbStampIcon.Name = "cmbStampIcon";
        this.cmbStampIcon.Size = new System.Drawing.Size(231, 21);
        this.cmbStampIcon.TabIndex = 1;
        // 
        // label115
        // 
        this.label115.AutoSize = true;
        this.label115.Location = new System.Drawing.Point(45, 12);
        this.label115.Name = "label115";
        this.label115.Size = new System.Drawing.Size(32, 13);
        this.label115.TabIndex = 0;
        this.label115.Text = "&Icon";
        // 
        // groupBox24
        // 
        this.groupBox24.Controls.Add(this.lblStampColor);
        this.groupBox24.Controls.Add(this.btnStampColor);
        this.groupBox24.Controls.Add(this.lblStampHeight);
        this.groupBox24.Controls.Add(this.nmStampHeight);
        this.groupBox24.Controls.Add(this.label110);
        this.groupBox24.Controls.Add(this.lblStampWidth);
        this.groupBox24.Controls.Add(this.nmStampWidth);
        this.groupBox24.Controls.Add(this.label100);
        this.groupBox24.Controls.Add(this.label99);
        this.groupBox24.Controls.Add(this.nmStampCustomX);
        this.groupBox24.Controls.Add(this.lblStampCustomY);
        this.groupBox24.Controls.Add(this.lblstampCustomX);
        this.groupBox24.Controls.Add(this.label103);
        this.groupBox24.Controls.Add(this.label104);
        this.groupBox24.Controls.Add(this.nmStampOpacity);
        this.groupBox24.Controls.Add(this.label105);
        this.groupBox24.Controls.Add(this.nmStampCustomY);
        this.groupBox24.Controls.Add(this.cmbStampHorAl);
        this.groupBox24.Controls.Add(this.label107);
        this.groupBox24.Controls.Add(this.cmbStampVertAl);
        this.groupBox24.Controls.Add(this.label108);
        this.groupBox24.Location = new System.Drawing.Point(320, 3);
        this.groupBox24.Name = "groupBox24";
        this.groupBox24.Size = new System.Drawing.Size(378, 324);
        this.groupBox24.TabIndex = 13;
        this.groupBox24.TabStop = false;
        this.groupBox24.Text = "&Position and appearance";
        // 
        // lblStampColor
        // 
        this.lblStampColor.AutoSize = true;
        this.lblStampColor.Location = new System.Drawing.Point(9, 228);
        this.lblStampColor.Name = "lblStampColor";
        this.lblStampColor.Size = new System.Drawing.Size(38, 13);
        this.lblStampColor.TabIndex = 20;
        this.lblStampColor.Text = "Color";
        // 
        // btnStampColor
        // 
        this.btnStampColor.Location = new System.Drawing.Point(9, 190);
        this.btnStampColor.Name = "btnStampColor";
        this.btnStampColor.Size = new System.Drawing.Size(121, 23);
        this.btnStampColor.TabIndex = 19;
        this.btnStampColor.Text = "&Border Color";
        this.btnStampColor.UseVisualStyleBackColor = true;
        this.btnStampColor.Click += new System.EventHandler(this.btnStampColor_Click);
        // 
        // lblStampHeight
        // 
        this.lblStampHeight.AutoSize = true;
        this.lblStampHeight.Location = new System.Drawing.Point(190, 100);
        this.lblStampHeight.Name = "lblStampHeight";
        this.lblStampHeight.Size = new System.Drawing.Size(32, 13);
        this.lblStampHeight.TabIndex = 15;
        this.lblStampHeight.Text = "Inch";
        // 
        // nmStampHeight
        // 
        this.nmStampHeight.Location = new System.Drawing.Point(136, 100);
        this.nmStampHeight.Name = "nmStampHeight";
        this.nmStampHeight.Size = new System.Drawing.Size(50, 21);
        this.nmStampHeight.TabIndex = 14;
        // 
        // label110
        // 
        this.label110.AutoSize = true;
        this.label110.Location = new System.Drawing.Point(87, 100);
        this.label110.Name = "label110";
        this.label110.Size = new System.Drawing.Size(43, 13);
        this.label110.TabIndex = 13;
        this.label110.Text = "H&eight";
        // 
        // lblStampWidth
        // 
        this.lblStampWidth.AutoSize = true;
        this.lblStampWidth.Location = new System.Drawing.Point(190, 73);
        this.lblStampWidth.Name = "lblStampWidth";
        this.lblStampWidth.Size = new System.Drawing.Size(32, 13);
        this.lblStampWidth.TabIndex = 12;
        this.lblStampWidth.Text = "Inch";
        // 
        // nmStampWidth
        // 
        this.nmStampWidth.Location = new System.Drawing.Point(136, 73);
        this.nmStampWidth.Name = "nmStampWidth";
        this.nmStampWidth.Size = new System.Drawing.Size(50, 21);
        this.nmStampWidth.TabIndex = 11;
        // 
        // label100
        // 
        this.label100.AutoSize = true;
        this.label100.Location = new System.Drawing.Point(91, 73);
        this.label100.Name = "label100";
        this.label100.Size = new System.Drawing.Size(39, 13);
        this.label100.TabIndex = 10;
        this.label100.Text = "&Width";
        // 
        // label99
        // 
        this.label99.AutoSize = true;
        this.label99.Location = new System.Drawing.Point(131, 140);
        this.label99.Name = "label99";
        this.label99.Size = new System.Drawing.Size(19, 13);
        this.label99.TabIndex = 18;
        this.label99.Text = "%";
        // 
        // nmStampCustomX
        // 
        this.nmStampCustomX.DecimalPlaces = 2;
        this.nmStampCustomX.Location = new System.Drawing.Point(136, 46);
        this.nmStampCustomX.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
        this.nmStampCustomX.Name = "nmStampCustomX";
        this.nmStampCustomX.Size = new System.Drawing.Size(48, 21);
        this.nmStampCustomX.TabIndex = 6;
        // 
        // lblStampCustomY
        // 
        this.lblStampCustomY.AutoSize = true;
        this.lblStampCustomY.Location = new System.Drawing.Point(190, 45);
        this.lblStampCustomY.Name = "lblStampCustomY";
        this.lblStampCustomY.Size = new System.Drawing.Size(32, 13);
        this.lblStampCustomY.TabIndex = 7;
        this.lblStampCustomY.Text = "Inch";
        // 
        // lblstampCustomX
        // 
        this.lblstampCustomX.AutoSize = true;
        this.lblstampCustomX.Location = new System.Drawing.Point(190, 18);
        this.lblstampCustomX.Name = "lblstampCustomX";
        this.lblstampCustomX.Size = new System.Drawing.Size(32, 13);
        this.lblstampCustomX.TabIndex = 2;
        this.lblstampCustomX.Text = "Inch";
        // 
        // label103
        // 
        this.label103.AutoSize = true;
        this.label103.Location = new System.Drawing.Point(233, 45);
        this.label103.Name = "label103";
        this.label103.Size = new System.Drawing.Size(34, 13);
        this.label103.TabIndex = 8;
        this.label103.Text = "fro&m";
        // 
        // label104
        // 
        this.label104.AutoSize = true;
        this.label104.Location = new System.Drawing.Point(233, 18);
        this.label104.Name = "label104";
        this.label104.Size = new System.Drawing.Size(34, 13);
        this.label104.TabIndex = 3;
        this.label104.Text = "&from";
        // 
        // nmStampOpacity
        // 
        this.nmStampOpacity.Location = new System.Drawing.Point(65, 140);
        this.nmStampOpacity.Name = "nmStampOpacity";
        this.nmStampOpacity.Size = new System.Drawing.Size(60, 21);
        this.nmStampOpacity.TabIndex = 17;
        // 
        // label105
        // 
        this.label105.AutoSize = true;
        this.label105.Location = new System.Drawing.Point(9, 140);
        this.label105.Name = "label105";
        this.label105.Size = new System.Drawing.Size(50, 13);
        this.label105.TabIndex = 16;
        this.label105.Text = "&Opacity";
        // 
        // nmStampCustomY
        // 
        this.nmStampCustomY.DecimalPlaces = 2;
        this.nmStampCustomY.Location = new System.Drawing.Point(136, 18);
        this.nmStampCustomY.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
        this.nmStampCustomY.Name = "nmStampCustomY";
        this.nmStampCustomY.Size = new System.Drawing.Size(50, 21);
        this.nmStampCustomY.TabIndex = 1;
        // 
        // cmbStampHorAl
        // 
        this.cmbStampHorAl.FormattingEnabled = true;
        this.cmbStampHorAl.Location = new System.Drawing.Point(274, 45);
        this.cmbStampHorAl.Name = "cmbStampHorAl";
        this.cmbStampHorAl.Size = new System.Drawing.Size(95, 21);
        this.cmbStampHorAl.TabIndex = 9;
        // 
        // label107
        // 
        this.label107.AutoSize = true;
        this.label107.Location = new System.Drawing.Point(6, 45);
        this.label107.Name = "label107";
        this.label107.Size = new System.Drawing.Size(124, 13);
        this.label107.TabIndex = 5;
        this.label107.Text = "&Horizontal alignment";
        // 
        // cmbStampVertAl
        // 
        this.cmbStampVertAl.FormattingEnabled = true;
        this.cmbStampVertAl.Location = new System.Drawing.Point(274, 18);
        this.cmbStampVertAl.Name = "cmbStampVertAl";
        this.cmbStampVertAl.Size = new System.Drawing.Size(95, 21);
        this.cmbStampVertAl.TabIndex = 4;
        // 
        // label108
        // 
        this.label108.AutoSize = true;
        this.label108.Location = new System.Drawing.Point(20, 20);
        this.label108.Name = "label108";
        this.label108.Size = new System.Drawing.Size(110, 13);
        this.label108.TabIndex = 0;
        this.label108.Text = "&Vertical alignment";
        // 
        // label92
        // 
        this.label92.BackColor = System.Drawing.Color.LightGray;
        this.label92.Location = new System.Drawing.Point(17, 32);
        this.label92.Name = "label92";
        this.label92.Size = new System.Drawing.Size(760, 1);
        this.label92.TabIndex = 2;
        // 
        // label96
        // 
        this.label96.AutoSize = true;
        this.label96.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.label96.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
        this.label96.Location = new System.Drawing.Point(17, 14);
        this.label96.Name = "label96";
        this.label96.Size = new System.Drawing.Size(157, 18);
        this.label96.TabIndex = 0;
        this.label96.Text = "Stamp Annotation";
        // 
        // btnGenerate
        // 
        this.btnGenerate.Location = new System.Drawing.Point(476, 509);
        this.btnGenerate.Name = "btnGenerate";
        this.btnGenerate.Size = new System.Drawing.Size(131, 23);
        this.btnGenerate.TabIndex = 1;
        this.btnGenerate.Text = "&Generate PDF";
        this.btnGenerate.UseVisualStyleBackColor = true;
        this.btnGenerate.Click += new System.EventHandler(this.button1_Click);
        // 
        // fontDialog1
        // 
        this.fontDialog1.FontMustExist = true;
        // 
        // fontDialog2
        // 
        this.fontDialog2.FontMustExist = true;
        // 
        // fontDialog3
        // 
        this.fontDialog3.FontMustExist = true;
        // 
        // fontDialog4
        // 
        this.fontDialog4.FontMustExist = true;
        // 
        // openFileDialog1
        // 
        this.openFileDialog1.Filter = "Text files|*.txt";
        // 
        // saveFileDialog1
        // 
        this.saveFileDialog1.Filter = "PDF files|*.pdf";
        // 
        // openFileDialog2
        // 
        this.openFileDialog2.Filter = "PFX files|*.pfx";
        // 
        // btnClose
        // 
        this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnClose.Location = new System.Drawing.Point(613, 509);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(131, 23);
        this.btnClose.TabIndex = 2;
        this.btnClose.Text = "&Close";
        this.btnClose.UseVisualStyleBackColor = true;
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // openFileDialog3
        // 
        this.openFileDialog3.Filter = "PDF files|*.pdf";
        // 
        // openFileDialog4
        // 
        this.openFileDialog4.Filter = resources.GetString("openFileDialog4.Filter");
        // 
        // openFileDialog5
        // 
        this.openFileDialog5.Filter = resources.GetString("openFileDialog5.Filter");
        // 
        // openFileDialog6
        // 
        this.openFileDialog6.Filter = "Config files|*.config";
        // 
        // saveFileDialog2
        // 
        this.saveFileDialog2.Filter = "Config files|*.config";
        // 
        // panel2
        // 
        this.panel2.BackColor = System.Drawing.Color.White;
        this.panel2.BackgroundImage = global::TextToPDF.Properties.Resources.TEXTtoPDF;
        this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel2.Location = new System.Drawing.Point(0, 0);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(765, 73);
        this.panel2.TabIndex = 2;
        // 
        // button17
        // 
        this.button17.Location = new System.Drawing.Point(8, 509);
        this.button17.Name = "button17";
        this.button17.Size = new System.Drawing.Size(131, 23);
        this.button17.TabIndex = 8;
        this.button17.Text = "Check for  &updates";
        this.button17.UseVisualStyleBackColor = true;
        this.button17.Click += new System.EventHandler(this.button17_Click_1);
        // 
        // frmTextToPDF
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(765, 544);
        this.Controls.Add(this.button17);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.btnGenerate);
        this.Controls.Add(this.tbcMainTab);
        this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmTextToPDF";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Northwind Text to PDF";
        this.Load += new System.EventHandler(this.frmTextToPDF_Load);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTextToPDF_FormClosed);
        this.tbcMainTab.ResumeLayout(false);
        this.tbOpenFile.ResumeLayout(false);
        this.tbOpenFile.PerformLayout();
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        this.tbDocumentProperties.ResumeLayout(false);
        this.tbDocumentProperties.PerformLayout();
        this.pnlDocumentProperties.ResumeLayout(false);
        this.pnlDocumentProperties.PerformLayout();
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.tbPageSetup.ResumeLayout(false);
        this.tbPageSetup.PerformLayout();
        this.pnlPageSetup.ResumeLayout(false);
        this.pnlPageSetup.PerformLayout();
        this.groupBox6.ResumeLayout(false);
        this.groupBox6.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nmPageHeight)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmPageWidth)).EndInit();
        this.groupBox16.ResumeLayout(false);
        this.groupBox16.PerformLayout();
        this.groupBox15.ResumeLayout(false);
        this.grbOrientation.ResumeLayout(false);
        this.grbOrientation.PerformLayout();
        this.grbMargins.ResumeLayout(false);
        this.grbMargins.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nmMarginBottom)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmMarginRight)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmMarginTop)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmMarginLeft)).EndInit();
        this.tbSecurity.ResumeLayout(false);
        this.tbSecurity.PerformLayout();
        this.grbEncryptionKeysize.ResumeLayout(false);
        this.grbEncryptionKeysize.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.tbHeader.ResumeLayout(false);
        this.tbHeader.PerformLayout();
        this.pnlHeader.ResumeLayout(false);
        this.groupBox18.ResumeLayout(false);
        this.groupBox18.PerformLayout();
        this.groupBox10.ResumeLayout(false);
        this.groupBox10.PerformLayout();
        this.groupBox20.ResumeLayout(false);
        this.groupBox20.PerformLayout();
        this.groupBox17.ResumeLayout(false);
        this.groupBox17.PerformLayout();
        this.groupBox9.ResumeLayout(false);
        this.groupBox9.PerformLayout();
        this.groupBox8.ResumeLayout(false);
        this.groupBox8.PerformLayout();
        this.tbBody.ResumeLayout(false);
        this.tbBody.PerformLayout();
        this.pnlBody.ResumeLayout(false);
        this.groupBox11.ResumeLayout(false);
        this.groupBox11.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown11)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown12)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown13)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown14)).EndInit();
        this.groupBox7.ResumeLayout(false);
        this.groupBox7.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown9)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericUpDown10)).EndInit();
        this.tbSignature.ResumeLayout(false);
        this.tbSignature.PerformLayout();
        this.pnlSignature.ResumeLayout(false);
        this.pnlSignature.PerformLayout();
        this.tbLogo.ResumeLayout(false);
        this.tbLogo.PerformLayout();
        this.panel5.ResumeLayout(false);
        this.groupBox13.ResumeLayout(false);
        this.groupBox13.PerformLayout();
        this.groupBox14.ResumeLayout(false);
        this.groupBox14.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nmLogoExplicitValue)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmLogoCustomX)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmLogoOpacity)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmLogoRotation)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmLogoCustomY)).EndInit();
        this.groupBox12.ResumeLayout(false);
        this.groupBox12.PerformLayout();
        this.tbWatermark.ResumeLayout(false);
        this.tbWatermark.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.groupBox23.ResumeLayout(false);
        this.groupBox23.PerformLayout();
        this.tbStamp.ResumeLayout(false);
        this.tbStamp.PerformLayout();
        this.panel3.ResumeLayout(false);
        this.panel3.PerformLayout();
        this.groupBox26.ResumeLayout(false);
        this.groupBox26.PerformLayout();
        this.groupBox24.ResumeLayout(false);
        this.groupBox24.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.nmStampHeight)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmStampWidth)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmStampCustomX)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmStampOpacity)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nmStampCustomY)).EndInit();
        this.ResumeLayout(false);

    }
}
}
