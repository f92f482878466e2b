/*
 * Loads a saved XML settings file chosen by the user and writes its values back into the form's
 * controls, fields and dialogs. The handler finds the pdftech root element, then reads a fixed
 * series of sections: OpenFile, Properties, PageSetup, Security, Header, Footer, Body,
 * PageNumbering, Signature, Logo, Watermark and Stamp. Each section gets its own XmlNodeReader
 * limited to that section's subtree. Most settings come from an element's text, reached by
 * stepping the reader once past the matched start tag. Fonts and colors come from attributes, and
 * checklist options come from runs of child Item elements. All text is parsed with en-US number
 * and date formats, and the loaded values also update shared state: the custom-property
 * dictionary, the font, color and charset fields, and the font and color dialogs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using PDFTech;
using System.Reflection;
using System.Xml;

namespace TextToPDF
{
	public partial class frmTextToPDF : Form
	{

        /// <summary>
        /// Click handler that asks for a file through openFileDialog6 and, on OK, applies the file
        /// section by section in a fixed order. Controls are changed as each element is met, so an
        /// exception part way through (for example from Enum.Parse or a control setter) leaves
        /// earlier sections applied and later ones untouched.
        /// </summary>
        private void button16_Click_1(object sender, EventArgs e)
        {
            // The en-US culture is used for every date and number parse below, so '.' is the
            // decimal separator and slash dates are read month first whatever the machine's
            // regional settings are.
            System.Globalization.CultureInfo cInfo = new System.Globalization.CultureInfo("En-us");
            string strFilename = "";
            // Cancelling the dialog skips everything below and leaves the form unchanged.
            if (openFileDialog6.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                strFilename = openFileDialog6.FileName;
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs or entities referenced by the file are not
                // fetched while the document loads.
                doc.XmlResolver = null;
                // Load throws on a file that is not well-formed XML. Nothing on the form has been
                // changed at that point, because all control updates come after this call.
                doc.Load(strFilename);
                // A bare name selected from the document node returns the top-level element only
                // if it is named pdftech. Every section lookup below is relative to this element.
                XmlElement root = (XmlElement)doc.SelectSingleNode("pdftech");
                XmlNodeReader nr = new XmlNodeReader(root); 
                
                // The starting value does not matter. Each bool.TryParse overwrites it, and sets
                // it to false when the text is not True or False (case-insensitive).
                bool blnValue = true;
                DateTime dtValue;
                double dblValue;
                                
                // Each section is read by a fresh reader over just its own element. Names that
                // repeat across sections, such as Alignment, Font, Color, Text and Caption, are
                // therefore matched only within the section being read.
                XmlElement OpenFileNode = (XmlElement)root.SelectSingleNode("OpenFile");
                nr = new XmlNodeReader(OpenFileNode);
                
                // Read visits the section's start tag, each descendant node and the end tags in
                // document order, and returns false once the section is finished. After a name
                // matches, one extra Read moves onto the element's text node, whose Value is the
                // setting. While the reader sits on that text node none of the later checks match,
                // because a text node's Name is empty.
                while (nr.Read())
                {
                    if ((nr.Name == "ViewPDFAfterExporting") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // bool.Parse, unlike the TryParse calls used elsewhere, throws
                        // FormatException on text other than True or False. That would stop the
                        // rest of the load.
                        this.chbAutoLaunch.Checked = bool.Parse(nr.Value);
                    }

                    if ((nr.Name == "PageTemplate") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // The template text is copied as-is into textBox4.
                        this.textBox4.Text = nr.Value;
                    }

                    if ((nr.Name == "PDFA1b") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        bool.TryParse(nr.Value, out blnValue);
                        // radioButton2 and radioButton1 are set as a pair: true checks
                        // radioButton2, and false or unparseable text checks radioButton1.
                        this.radioButton2.Checked = blnValue;
                        this.radioButton1.Checked = !blnValue;
                    }
                }

                // A plain name passed to SelectSingleNode matches only direct children of root, so
                // each section has to sit directly under pdftech.
                XmlElement PropertiesNode = (XmlElement)root.SelectSingleNode("Properties");
                nr = new XmlNodeReader(PropertiesNode);
                
                // If an element appears twice in a section, the later one wins, because each match
                // simply overwrites the control.
                while (nr.Read())
                {
                    if ((nr.Name == "Author") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // For an element with no text, such as <Author/>, the extra Read lands on
                        // the next node instead and Value is empty, so the box is cleared. A
                        // sibling element reached this way is still handled if its check comes
                        // further down this pass; otherwise the next Read steps past it.
                        this.txtAuthor.Text = nr.Value;
                    }

                    if ((nr.Name == "CreationDate") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // When parsing fails, TryParse yields DateTime.MinValue. With the en-US
                        // format, slash-separated values are read month first.
                        DateTime.TryParse(nr.Value, cInfo.DateTimeFormat, System.Globalization.DateTimeStyles.None, out dtValue);
                        // MinValue from a failed parse, or MaxValue, is replaced by the current
                        // time. This also keeps the value inside the DateTimePicker's allowed
                        // range, whose setter throws for values like MinValue.
                        if (dtValue == DateTime.MaxValue || dtValue == DateTime.MinValue) dtValue = DateTime.Now;
                        this.dtCreation.Value = dtValue;
                    }

                    if ((nr.Name == "Title") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.txtTitle.Text = nr.Value;
                    }

                    if ((nr.Name == "Subject") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.txtSubject.Text = nr.Value;
                    }
                          
                    if ((nr.Name == "Keywords") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.txtKeywords.Text = nr.Value;
                    }

                    if ((nr.Name == "IncludeHyperlinks") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        bool.TryParse(nr.Value, out blnValue);
                        // true checks chbAutoCreateURL; false or unparseable text unchecks it.
                        this.chbAutoCreateURL.Checked = blnValue;
                    }

                    if ((nr.Name == "CustomProperties") && (nr.NodeType == XmlNodeType.Element))
                    {
                        // The first flag tells an empty <CustomProperties></CustomProperties>
                        // apart from a list with items: in the empty case, the very first Read is
                        // already the section's end tag.
                        bool first = true;
                        string strName, strValue;
                        // The list view and the data dictionary are cleared together, so after
                        // loading they hold the same pairs. An empty section leaves both empty.
                        this.listView1.Items.Clear();
                        this.data.Clear();
                        
                        // Every node reached here, other than the closing CustomProperties tag,
                        // becomes a row. The children are therefore expected to be empty elements
                        // that carry Name and Value attributes.
                        while (true)
                        {
                            nr.Read();
                            if (first == true && nr.NodeType == XmlNodeType.EndElement) break; /// no items have been optained/ no info in dictionary/ break
                            first = false;
                            if ((nr.Name == "CustomProperties") && (nr.NodeType == XmlNodeType.EndElement)) break;
                            ListViewItem newitem = new ListViewItem();
                            // GetAttribute returns null when the attribute is absent.
                            newitem.Text = nr.GetAttribute("Name");
                            newitem.SubItems.Add(nr.GetAttribute("Value"));
                            this.listView1.Items.Add(newitem);                        
                            // The indexer assignment means a repeated Name overwrites the earlier
                            // dictionary value, while the list view keeps one row per occurrence.
                            // For example, two items named A with values 1 and 2 give two rows but
                            // data[A] = 2.
                            this.data[newitem.Text] = newitem.SubItems[1].Text;
                        }
                        
                    }
                }

                XmlElement PageSetupNode = (XmlElement)root.SelectSingleNode("PageSetup");
                nr = new XmlNodeReader(PageSetupNode);

                while (nr.Read())
                {
                    if ((nr.Name == "UnitOfMeasure") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // SelectedItem receives the boxed UnitOfMeasure value, so the selection
                        // matches only if the combo's items are UnitOfMeasure values rather than
                        // strings. Enum.Parse throws on a name that is not a member.
                        this.cmbMeasure.SelectedItem = Enum.Parse(typeof(UnitOfMeasure), nr.Value);
                    }

                    if ((nr.Name == "PortraitOrientation") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        bool.TryParse(nr.Value, out blnValue);
                        this.rbPortrait.Checked = blnValue;
                        this.rbLandscape.Checked = !blnValue;
                    }

                    if ((nr.Name == "PageLayout") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // Spaces are stripped so that a stored label containing spaces matches an
                        // enum member name. The member's numeric value is then used as the combo
                        // index, which relies on the combo listing entries in the same order as
                        // the enum's values, starting at 0.
                        this.cmbLayout.SelectedIndex = (int)Enum.Parse(typeof(PDFTech.PageLayout), nr.Value.Replace(" ", ""));
                    }

                    if ((nr.Name == "PageMode") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // Uses the same label-to-index mapping as PageLayout, this time against
                        // PageMode.
                        this.cmbPageMode.SelectedIndex = (int)Enum.Parse(typeof(PDFTech.PageMode), nr.Value.Replace(" ", ""));
                    }

                    if ((nr.Name == "ViewerPreferences") && (nr.NodeType == XmlNodeType.Element))
                    {
                        // All boxes are unchecked first, so only the options listed in the file
                        // end up checked.
                        for (int i = 0; i < this.clbViewerPreferences.Items.Count; i++) this.clbViewerPreferences.SetItemChecked(i, false);
                        // Consumes consecutive Item children. The first node not named Item,
                        // normally the closing ViewerPreferences tag, ends the loop and leaves the
                        // reader there for the rest of this pass. With no items, the first Read is
                        // that end tag and every box stays unchecked.
                        while (true)
                        {
                            nr.Read();
                            if (nr.Name == "Item")
                            {
                                // The label comes from the element's first attribute, whatever
                                // that attribute is called. Labels map to fixed positions 0 to 4,
                                // so the checklist's item order must match, and unknown labels are
                                // ignored. Items are expected to be empty elements, because an end
                                // tag named Item has no attribute at index 0 and GetAttribute(0)
                                // would throw.
                                switch (nr.GetAttribute(0))
                                {
                                    case "Hide Tool Bar":
                                        this.clbViewerPreferences.SetItemChecked(0, true);
                                        break;
                                    case "Hide Menu Bar":
                                        this.clbViewerPreferences.SetItemChecked(1, true);
                                        break;
                                    case "Hide Window UI":
                                        this.clbViewerPreferences.SetItemChecked(2, true);
                                        break;
                                    case "Fit Window":
                                        this.clbViewerPreferences.SetItemChecked(3, true);
                                        break;
                                    case "Center Window":
                                        this.clbViewerPreferences.SetItemChecked(4, true);
                                        break;
                                }
                            }
                            else break;
                            if ((nr.Name == "ViewerPreferences") && (nr.NodeType == XmlNodeType.EndElement)) break;
                        }
                    }

                    if ((nr.Name == "PageSize") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // The PDFPageSize name is parsed without stripping spaces, and its numeric
                        // value becomes the page-size combo index.
                        this.cmbPageSize.SelectedIndex = (int)Enum.Parse(typeof(PDFTech.PDFPageSize), nr.Value);
                    }

                    if ((nr.Name == "PageWidth") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // NumberStyles.Any with the en-US format accepts '.' as the decimal point
                        // and ',' as a group separator. So "210.5" gives 210.5, "210,5" gives
                        // 2105, and unparseable text gives 0.
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        // The double is cast to decimal for the NumericUpDown. Its Value setter
                        // throws ArgumentOutOfRangeException when the number is outside
                        // Minimum..Maximum, and the same holds for every numeric field below.
                        this.nmPageWidth.Value = (decimal)dblValue;
                    }

                    if ((nr.Name == "PageHeight") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        // Same parse and range rules as PageWidth.
                        this.nmPageHeight.Value = (decimal)dblValue;
                    }

                    if ((nr.Name == "LeftMargin") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        // Margins follow the same en-US parse; a failed parse sets the margin to
                        // 0.
                        this.nmMarginLeft.Value = (decimal)dblValue;
                    }

                    if ((nr.Name == "TopMargin") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        this.nmMarginTop.Value = (decimal)dblValue;
                    }

                    if ((nr.Name == "RightMargin") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        this.nmMarginRight.Value = (decimal)dblValue;
                    }

                    if ((nr.Name == "BottomMargin") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        this.nmMarginBottom.Value = (decimal)dblValue;
                    }
                }

                // Element names in this section are matched exactly and case-sensitively, so a
                // file must carry them spelled as they are written here.
                XmlElement SecurityNode = (XmlElement)root.SelectSingleNode("Security");
                nr = new XmlNodeReader(SecurityNode);

                while (nr.Read())
                {
                    if ((nr.Name == "EncriyptDocument") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        bool.TryParse(nr.Value, out blnValue);
                        // true checks chbProtectionEnabled; false or unparseable text unchecks it.
                        this.chbProtectionEnabled.Checked = blnValue;
                    }

                    if ((nr.Name == "Encriyption128bit") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        bool.TryParse(nr.Value, out blnValue);
                        // true selects rb128bit; false or unparseable text selects rb40bit.
                        this.rb128bit.Checked = blnValue;
                        this.rb40bit.Checked = !blnValue;
                    }

                    if ((nr.Name == "OpenPassword") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.txtUserPass.Text = nr.Value;
                        // The open password is written to both txtUserPass and textBox1.
                        this.textBox1.Text = nr.Value;
                    }
                    
                    if ((nr.Name == "PermissionsPassword") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.txtOwnerPass.Text = nr.Value;
                        // The permissions password is likewise written to two boxes, txtOwnerPass
                        // and textBox2.
                        this.textBox2.Text = nr.Value;
                    }

                    if ((nr.Name == "CriptoOptions") && (nr.NodeType == XmlNodeType.Element))
                    {
                        // All permission boxes are cleared first, so an empty list leaves no
                        // permission checked.
                        for (int i = 0; i < this.clbCriptoOptions.Items.Count; i++) this.clbCriptoOptions.SetItemChecked(i, false);
                        // Uses the same Item-run loop as ViewerPreferences: it stops at the first
                        // node not named Item, which is normally the section's end tag.
                        while (true)
                        {
                            nr.Read();
                            if (nr.Name == "Item")
                            {
                                // Eight fixed labels map to positions 0 to 7 of clbCriptoOptions.
                                // Any other label is skipped, and the checklist's item order must
                                // match these positions.
                                switch (nr.GetAttribute(0))
                                {
                                    case "Allow Printing":
                                        this.clbCriptoOptions.SetItemChecked(0, true);
                                        break;
                                    case "Allow Modify Contents":
                                        this.clbCriptoOptions.SetItemChecked(1, true);
                                        break;
                                    case "Allow Copy":
                                        this.clbCriptoOptions.SetItemChecked(2, true);
                                        break;
                                    case "Allow Modify Annotations":
                                        this.clbCriptoOptions.SetItemChecked(3, true);
                                        break;
                                    case "Allow Fill In":
                                        this.clbCriptoOptions.SetItemChecked(4, true);
                                        break;
                                    case "Allow Screen Readers":
                                        this.clbCriptoOptions.SetItemChecked(5, true);
                                        break;
                                    case "Allow Assembly":
                                        this.clbCriptoOptions.SetItemChecked(6, true);
                                        break;
                                    case "Allow Degraded Printing":
                                        this.clbCriptoOptions.SetItemChecked(7, true);
                                        break;
                                }
                            }
                            else break;
                            if ((nr.Name == "CriptoOptions") && (nr.NodeType == XmlNodeType.EndElement)) break;
                        }
                    }
                }

                XmlElement HeaderNode = (XmlElement)root.SelectSingleNode("Header");
                nr = new XmlNodeReader(HeaderNode);

                while (nr.Read())
                {
                    if ((nr.Name == "HeaderText") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // Header text is copied unchanged; an empty element clears it.
                        this.TxtHeaderText.Text = nr.Value;
                    }


                    if ((nr.Name == "Alignment") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // The TextAlign name is parsed without stripping spaces, and its numeric
                        // value is used as the alignment combo index.
                        this.cmbHeaderAlignment.SelectedIndex = (int)Enum.Parse(typeof(PDFTech.TextAlign), nr.Value);
                    }

                    if ((nr.Name == "DateStyle") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // Setting SelectedItem to a string selects only an entry equal to the
                        // stored text.
                        this.comboBox1.SelectedItem = nr.Value;
                    }

                    // Font and Color are read from attributes on the element itself, so no extra
                    // Read is done and the reader stays on the element.
                    if ((nr.Name == "Font") && (nr.NodeType == XmlNodeType.Element))
                    {
                        string name = nr.GetAttribute("Name");
                        float Size;
                        // If Size fails to parse it becomes 0, and new Font below throws
                        // ArgumentException for a size of 0 or less.
                        float.TryParse(nr.GetAttribute("Size"), System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out Size);
                        // PDFFontStyles is cast straight to System.Drawing.FontStyle by numeric
                        // value. FontStyle uses Bold=1, Italic=2, Underline=4 and Strikeout=8, so
                        // a stored value whose number is 3 becomes Bold|Italic.
                        PDFFontStyles Style = (PDFFontStyles)Enum.Parse(typeof(PDFTech.PDFFontStyles), nr.GetAttribute("Style"));
                        // The charset is not part of a System.Drawing Font, so it is kept
                        // separately in HeaderCharset.
                        HeaderCharset = (Charset)Enum.Parse(typeof(PDFTech.Charset), nr.GetAttribute("Charset"));
                        this.headerfont = new Font(name, Size, (FontStyle)Style);
                        // The dialog is given the same font object, so it opens on the loaded
                        // header font.
                        this.fontDialog1.Font = headerfont;
                    }

                    if ((nr.Name == "Color") && (nr.NodeType == XmlNodeType.Element))
                    {
                        int R, G, B;
                        int.TryParse(nr.GetAttribute("R"), out R);
                        int.TryParse(nr.GetAttribute("G"), out G);
                        int.TryParse(nr.GetAttribute("B"), out B);
                        // A missing or non-numeric R, G or B becomes 0. For example, R=255, G=128
                        // with no B gives opaque (255,128,0). Color.FromArgb throws
                        // ArgumentException if any component is outside 0 to 255.
                        this.headercolor = Color.FromArgb(R, G, B);
                        this.colorDialog1.Color = headercolor;
                    }
                }

                // The footer section mirrors the header, writing to the footer controls,
                // FooterCharset, footerfont with fontDialog2, and footercolor with colorDialog2.
                XmlElement FooterNode = (XmlElement)root.SelectSingleNode("Footer");
                nr = new XmlNodeReader(FooterNode);

                while (nr.Read())
                {
                    if ((nr.Name == "FooterText") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.txtFooterText.Text = nr.Value ;
                    }


                    if ((nr.Name == "Alignment") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // The alignment index rule is the same as for the header.
                        this.cmbFooteralignment.SelectedIndex = (int)Enum.Parse(typeof(PDFTech.TextAlign), nr.Value);
                    }

                    if ((nr.Name == "DateStyle") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.comboBox3.SelectedItem = nr.Value;
                    }

                    if ((nr.Name == "Font") && (nr.NodeType == XmlNodeType.Element))
                    {
                        string name = nr.GetAttribute("Name");
                        float Size;
                        float.TryParse(nr.GetAttribute("Size"), System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out Size);
                        PDFFontStyles Style = (PDFFontStyles)Enum.Parse(typeof(PDFTech.PDFFontStyles), nr.GetAttribute("Style"));
                        // The footer charset is stored apart from the Font, as for the header.
                        FooterCharset = (Charset)Enum.Parse(typeof(PDFTech.Charset), nr.GetAttribute("Charset"));
                        this.footerfont = new Font(name, Size, (FontStyle)Style);
                        this.fontDialog2.Font = footerfont;
                    }

                    if ((nr.Name == "Color") && (nr.NodeType == XmlNodeType.Element))
                    {
                        int R, G, B;
                        int.TryParse(nr.GetAttribute("R"), out R);
                        int.TryParse(nr.GetAttribute("G"), out G);
                        int.TryParse(nr.GetAttribute("B"), out B);
                        // Color parsing and range rules are the same as for the header color.
                        this.footercolor = Color.FromArgb(R, G, B);
                        this.colorDialog2.Color = footercolor;
                    }
                }

                XmlElement BodyNode = (XmlElement)root.SelectSingleNode("Body");
                nr = new XmlNodeReader(BodyNode);

                while (nr.Read())
                {
                    if ((nr.Name == "Alignment") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // The TextAlign numeric value becomes the body alignment index.
                        this.comboBox7.SelectedIndex = (int)Enum.Parse(typeof(PDFTech.TextAlign), nr.Value);
                    }

                    if ((nr.Name == "ColumnCount") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        int intValue;
                        int.TryParse(nr.Value, out intValue);
                        // The column count is 1-based in the file and 0-based in the combo, so "2"
                        // selects index 1. Unparseable text gives 0 and therefore index -1, which
                        // clears the selection.
                        this.cmbColumn.SelectedIndex = intValue - 1;
                    }

                    if ((nr.Name == "FirstLineIndex") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        // The first-line indent uses the en-US double parse and the NumericUpDown
                        // range rule.
                        this.numericUpDown10.Value = (decimal)dblValue;
                    }

                    if ((nr.Name == "LineSpacing") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        // Line spacing follows the same parse; "1.5" gives 1.5.
                        this.numericUpDown9.Value = (decimal)dblValue;
                    }

                    if ((nr.Name == "BreakLongWords") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        bool.TryParse(nr.Value, out blnValue);
                        // true checks checkBox6; false or unparseable text unchecks it.
                        this.checkBox6.Checked = blnValue;
                    }
                    if ((nr.Name == "Font") && (nr.NodeType == XmlNodeType.Element))
                    {
                        string name = nr.GetAttribute("Name");
                        float Size;
                        float.TryParse(nr.GetAttribute("Size"), System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out Size);
                        PDFFontStyles Style = (PDFFontStyles)Enum.Parse(typeof(PDFTech.PDFFontStyles), nr.GetAttribute("Style"));
                        // The body charset is stored in BodyCharset, separate from bodyfont.
                        BodyCharset = (Charset)Enum.Parse(typeof(PDFTech.Charset), nr.GetAttribute("Charset"));
                        this.bodyfont = new Font(name, Size, (FontStyle)Style);
                        this.fontDialog3.Font = bodyfont;
                    }

                    if ((nr.Name == "Color") && (nr.NodeType == XmlNodeType.Element))
                    {
                        int R, G, B;
                        int.TryParse(nr.GetAttribute("R"), out R);
                        int.TryParse(nr.GetAttribute("G"), out G);
                        int.TryParse(nr.GetAttribute("B"), out B);
                        // Missing components become 0, as in the other color elements.
                        this.bodycolor = Color.FromArgb(R, G, B);
                        this.colorDialog3.Color = bodycolor;
                    }

                }

                XmlElement PageNumberingNode = (XmlElement)root.SelectSingleNode("PageNumbering");
                nr = new XmlNodeReader(PageNumberingNode);

                while (nr.Read())
                {
                    if ((nr.Name == "Enabled") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        bool.TryParse(nr.Value, out blnValue);
                        // true checks checkBox7; false or unparseable text unchecks it.
                        this.checkBox7.Checked = blnValue;
                    }

                    if ((nr.Name == "StartPageIndex") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        // Whole-number settings still go through the double parse, so "5" and
                        // "5.0" both give 5.
                        this.numericUpDown14.Value = (decimal)dblValue;
                    }

                    if ((nr.Name == "StartPageNumber") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        this.numericUpDown13.Value = (decimal)dblValue;
                    }

                    if ((nr.Name == "PageNumberPrefix") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // The prefix and suffix text are copied verbatim into textBox10 and
                        // textBox9.
                        this.textBox10.Text = nr.Value;
                    }

                    if ((nr.Name == "PageNumberSuffix") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.textBox9.Text = nr.Value;
                    }

                    if ((nr.Name == "NumberingStyle") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // The value "X" is mapped straight to index 3 before any enum parsing.
                        // Other values have spaces stripped, are parsed as NumberingStyle, and
                        // their numeric value becomes the index.
                        if (nr.Value == "X")
                            this.comboBox8.SelectedIndex = 3;
                        else
                            this.comboBox8.SelectedIndex = (int)Enum.Parse(typeof(PDFTech.NumberingStyle), nr.Value.Replace(" ", ""));
                    }

                    if ((nr.Name == "VerticalAlignment") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // The VertJust numeric value becomes the index of comboBox10.
                        this.comboBox10.SelectedIndex = (int)Enum.Parse(typeof(PDFTech.VertJust), nr.Value);
                    }


                    if ((nr.Name == "HorizontalAlignment") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // The HorJust numeric value becomes the index of comboBox9.
                        this.comboBox9.SelectedIndex = (int)Enum.Parse(typeof(PDFTech.HorJust), nr.Value);
                    }

                    if ((nr.Name == "VerticalOffset") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        // Offsets use the same en-US parse and range rule as the other numeric
                        // fields.
                        this.numericUpDown12.Value = (decimal)dblValue;
                    }


                    if ((nr.Name == "HorizontalOffset") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        this.numericUpDown11.Value = (decimal)dblValue;
                    }

                    if ((nr.Name == "Font") && (nr.NodeType == XmlNodeType.Element))
                    {
                        string name = nr.GetAttribute("Name");
                        float Size;
                        float.TryParse(nr.GetAttribute("Size"), System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out Size);
                        // Only Name and Size are read for the numbering font; no Style or Charset
                        // is used, so it is created with the regular style.
                        this.numberingfont = new Font(name, Size);
                        this.fontDialog4.Font = numberingfont;
                    }

                    if ((nr.Name == "Color") && (nr.NodeType == XmlNodeType.Element))
                    {
                        int R, G, B;
                        int.TryParse(nr.GetAttribute("R"), out R);
                        int.TryParse(nr.GetAttribute("G"), out G);
                        int.TryParse(nr.GetAttribute("B"), out B);
                        this.numberingcolor = Color.FromArgb(R, G, B);
                        // The loaded color is kept in numberingcolor and seeded into colorDialog4.
                        this.colorDialog4.Color = numberingcolor;
                    }

                }

                // This section restores text and store-name values only; no certificate is looked
                // up here.
                XmlElement SignatureNode = (XmlElement)root.SelectSingleNode("Signature");
                nr = new XmlNodeReader(SignatureNode);

                while (nr.Read())
                {
                    if ((nr.Name == "CertificateSubjectName") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.textBox13.Text = nr.Value;
                    }

                    if ((nr.Name == "CertificateStoreName") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // The store name is selected only if comboBox2 holds an equal string.
                        this.comboBox2.SelectedItem = nr.Value;
                    }

                    if ((nr.Name == "Reason") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.textBox15.Text = nr.Value;
                    }

                    if ((nr.Name == "ContactInfo") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.textBox16.Text = nr.Value;
                    }

                    if ((nr.Name == "Location") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.textBox17.Text = nr.Value;
                    }

                    if ((nr.Name == "Caption") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.textBox18.Text = nr.Value;
                    }
                }

                XmlElement LogoNode = (XmlElement)root.SelectSingleNode("Logo");
                nr = new XmlNodeReader(LogoNode);

                while (nr.Read())
                {
                    if ((nr.Name == "FromFile") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        bool.TryParse(nr.Value, out blnValue);
                        // true checks rdLogoFromFile; false or unparseable text checks
                        // rdLogoFromText.
                        this.rdLogoFromFile.Checked = blnValue;
                        this.rdLogoFromText.Checked = !blnValue;
                    }

                    if ((nr.Name == "FileName") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.txtLogoFileName.Text = nr.Value;
                    }

                    if ((nr.Name == "Text") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.txtLogoText.Text = nr.Value;
                    }

                    if ((nr.Name == "Font") && (nr.NodeType == XmlNodeType.Element))
                    {
                        string name = nr.GetAttribute("Name");
                        float Size;
                        float.TryParse(nr.GetAttribute("Size"), System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out Size);
                        PDFFontStyles Style = (PDFFontStyles)Enum.Parse(typeof(PDFTech.PDFFontStyles), nr.GetAttribute("Style"));
                        // The logo charset is kept in logoCharset, separate from logoFont.
                        logoCharset = (Charset)Enum.Parse(typeof(PDFTech.Charset), nr.GetAttribute("Charset"));
                        this.logoFont = new Font(name, Size, (FontStyle)Style);
                        // The font is also seeded into fontDialog5.
                        this.fontDialog5.Font = logoFont;
                    }

                    if ((nr.Name == "Color") && (nr.NodeType == XmlNodeType.Element))
                    {
                        int R, G, B;
                        int.TryParse(nr.GetAttribute("R"), out R);
                        int.TryParse(nr.GetAttribute("G"), out G);
                        int.TryParse(nr.GetAttribute("B"), out B);
                        this.logoColor = Color.FromArgb(R, G, B);
                        this.colorDialog5.Color = logoColor;
                    }

                    if ((nr.Name == "CustomY") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        // Custom X and Y positions use the en-US parse; a failed parse gives 0.
                        this.nmLogoCustomY.Value = (decimal)dblValue;
                    }

                    if ((nr.Name == "CustomX") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        this.nmLogoCustomX.Value = (decimal)dblValue;
                    }

                    if ((nr.Name == "VerticalAlignment") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // The VertJust and HorJust numeric values become the logo alignment combo
                        // indexes.
                        this.cmbLogoVerticalAl.SelectedIndex = (int)Enum.Parse(typeof(PDFTech.VertJust), nr.Value);
                    }

                    if ((nr.Name == "HorizontalAlignment") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.cmbLogoHorAl.SelectedIndex = (int)Enum.Parse(typeof(PDFTech.HorJust), nr.Value);
                    }


                    if ((nr.Name == "UseExplicitValue") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        bool.TryParse(nr.Value, out blnValue);
                        // true checks rdLogoUseExplicitValue; false or unparseable text checks
                        // rdLogoFittoPage.
                        this.rdLogoUseExplicitValue.Checked = blnValue;
                        this.rdLogoFittoPage.Checked = !blnValue;
                    }

                    if ((nr.Name == "ExplicitValue") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        this.nmLogoExplicitValue.Value = (decimal)dblValue;
                    }


                    if ((nr.Name == "Rotation") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        // Rotation and opacity are set through the NumericUpDown, so values
                        // outside its range throw.
                        this.nmLogoRotation.Value = (decimal)dblValue;
                    }

                    if ((nr.Name == "Opacity") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        this.nmLogoOpacity.Value = (decimal)dblValue;
                    }
                }

                XmlElement WatermarkNode = (XmlElement)root.SelectSingleNode("Watermark");
                nr = new XmlNodeReader(WatermarkNode);

                while (nr.Read())
                {
                    if ((nr.Name == "FromFile") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        bool.TryParse(nr.Value, out blnValue);
                        // true checks rdWatermarkFromFile; false or unparseable text checks
                        // rdWatermarkfromText.
                        this.rdWatermarkFromFile.Checked = blnValue;
                        this.rdWatermarkfromText.Checked = !blnValue;
                    }

                    if ((nr.Name == "FileName") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.txtWatermarkFileName.Text = nr.Value;
                    }

                    if ((nr.Name == "Text") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.txtWatermarkText.Text = nr.Value;
                    }

                    if ((nr.Name == "Font") && (nr.NodeType == XmlNodeType.Element))
                    {
                        string name = nr.GetAttribute("Name");
                        // Only the font name is kept for the watermark. Size, style and charset
                        // attributes, if present, are not read, and no font dialog is updated.
                        WatermarkFontName = name;                        
                    }

                    if ((nr.Name == "Color") && (nr.NodeType == XmlNodeType.Element))
                    {
                        int R, G, B;
                        int.TryParse(nr.GetAttribute("R"), out R);
                        int.TryParse(nr.GetAttribute("G"), out G);
                        int.TryParse(nr.GetAttribute("B"), out B);
                        this.WatermarkColor = Color.FromArgb(R, G, B);
                        // The watermark color is stored and seeded into colorDialog6, with missing
                        // components becoming 0.
                        this.colorDialog6.Color = WatermarkColor;
                    }

                    if ((nr.Name == "Semitransparent") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        bool.TryParse(nr.Value, out blnValue);
                        // true checks chbSemitransparent; false or unparseable text unchecks it.
                        this.chbSemitransparent.Checked = blnValue;
                    }

                    if ((nr.Name == "Diagonal") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        bool.TryParse(nr.Value, out blnValue);
                        // true checks chbDiagonal; false or unparseable text unchecks it.
                        this.chbDiagonal.Checked = blnValue;
                    }

                }

                XmlElement StampNode = (XmlElement)root.SelectSingleNode("Stamp");
                nr = new XmlNodeReader(StampNode);

                while(nr.Read())
                {
                    if ((nr.Name == "Icon") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // The RubberStampAnnotationIcon name is parsed, and its numeric value is
                        // used as the icon combo index.
                        this.cmbStampIcon.SelectedIndex = (int)Enum.Parse(typeof(PDFTech.RubberStampAnnotationIcon), nr.Value);
                    }

                    if ((nr.Name == "Caption") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.txtStampCaption.Text = nr.Value;
                    }

                    if ((nr.Name == "Subject") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.txtStampSubject.Text = nr.Value;
                    }

                    if ((nr.Name == "Text") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.txtStampText.Text = nr.Value;
                    }

                    if ((nr.Name == "Date") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                         // Uses the same en-US date parse and the same fallback to the current
                         // time as CreationDate.
                         DateTime.TryParse(nr.Value, cInfo.DateTimeFormat, System.Globalization.DateTimeStyles.None, out dtValue);
                       if (dtValue == DateTime.MaxValue || dtValue == DateTime.MinValue) dtValue = DateTime.Now;
                        this.dtStampdate.Value = dtValue;
                    }

                    if ((nr.Name == "Flags") && (nr.NodeType == XmlNodeType.Element))
                    {
                        // All flag boxes are cleared first, so only the listed flags end up
                        // checked.
                        for (int i = 0; i < this.clbStampFlags.Items.Count; i++) this.clbStampFlags.SetItemChecked(i, false);
                        // Uses the same Item-run loop as the other checklists: it stops at the
                        // first node not named Item.
                        while (true)
                        {
                            nr.Read();
                            if (nr.Name == "Item")
                            {
                                // Seven fixed labels map to positions 0 to 6 of clbStampFlags.
                                // Unknown labels are ignored.
                                switch (nr.GetAttribute(0))
                                {
                                    case "Invisible":
                                        this.clbStampFlags.SetItemChecked(0, true);
                                        break;
                                    case "Hidden":
                                        this.clbStampFlags.SetItemChecked(1, true);
                                        break;
                                    case "Print":
                                        this.clbStampFlags.SetItemChecked(2, true);
                                        break;
                                    case "No Zoom":
                                        this.clbStampFlags.SetItemChecked(3, true);
                                        break;
                                    case "No Rotate":
                                        this.clbStampFlags.SetItemChecked(4, true);
                                        break;
                                    case "No View":
                                        this.clbStampFlags.SetItemChecked(5, true);
                                        break;
                                    case "Read Only":
                                        this.clbStampFlags.SetItemChecked(6, true);
                                        break;
                                }
                            }
                            else break;
                            if ((nr.Name == "Flags") && (nr.NodeType == XmlNodeType.EndElement)) break;
                        }
                    }

                    if ((nr.Name == "AllPages") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        bool.TryParse(nr.Value, out blnValue);
                        // true checks rdStampAllPages; false or unparseable text checks
                        // rdStampFirstPage.
                        this.rdStampAllPages.Checked = blnValue;
                        this.rdStampFirstPage.Checked = !blnValue;
                    }

                    if ((nr.Name == "CustomY") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        this.nmStampCustomY.Value = (decimal)dblValue;
                    }

                    if ((nr.Name == "CustomX") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        this.nmStampCustomX.Value = (decimal)dblValue;
                    }

                    if ((nr.Name == "VerticalAlignment") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        // The alignment names become combo indexes through their enum numeric
                        // values.
                        this.cmbStampVertAl.SelectedIndex = (int)Enum.Parse(typeof(PDFTech.VertJust), nr.Value);
                    }

                    if ((nr.Name == "HorizontalAlignment") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        this.cmbStampHorAl.SelectedIndex = (int)Enum.Parse(typeof(PDFTech.HorJust), nr.Value);
                    }

                    if ((nr.Name == "Width") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        // Width, height and opacity use the en-US parse; a failed parse gives 0,
                        // which must lie within the control's range.
                        this.nmStampWidth.Value = (decimal)dblValue;
                    }

                    if ((nr.Name == "Height") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        this.nmStampHeight.Value = (decimal)dblValue;
                    }

                    if ((nr.Name == "Opacity") && (nr.NodeType == XmlNodeType.Element))
                    {
                        nr.Read();
                        double.TryParse(nr.Value, System.Globalization.NumberStyles.Any, cInfo.NumberFormat, out dblValue);
                        this.nmStampOpacity.Value = (decimal)dblValue;
                    }

                    if ((nr.Name == "Color") && (nr.NodeType == XmlNodeType.Element))
                    {
                        int R, G, B;
                        int.TryParse(nr.GetAttribute("R"), out R);
                        int.TryParse(nr.GetAttribute("G"), out G);
                        int.TryParse(nr.GetAttribute("B"), out B);
                        // The stamp Color element is stored as stampBorderColor and seeded into
                        // colorDialog7.
                        this.stampBorderColor = Color.FromArgb(R, G, B);
                        this.colorDialog7.Color = stampBorderColor;
                    }
                }
            }
        }
    }
}
