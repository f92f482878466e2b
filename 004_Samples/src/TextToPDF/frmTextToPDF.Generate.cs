/*
 * Converts the text file at TextFileName into a PDF through the PDFTech library, using settings
 * held in the form's fields and controls. GeneratePDF reads the file as UTF-16 or Windows-1252
 * depending on its first two bytes and copies page, security, template, viewer and metadata
 * settings into crOptions. It then builds doc and adds the text in slices that end at line or page
 * breaks. Afterwards it draws the logo and rubber stamps on every existing page and saves.
 * doc_Progress drives a progress window from the library's events. ConvertToPixel turns margins,
 * offsets and sizes into pixels while the document's unit is temporarily switched to pixels.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using PDFTech ;
using System.IO;
using System.Text;
using System.Security.Cryptography.X509Certificates;

namespace TextToPDF
{
	public partial class frmTextToPDF : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds, decorates and saves the PDF, then replaces doc with a new unsaved document. The
		/// logo and stamps are added only after all text is in place, because they loop over
		/// doc.PageCount and would miss pages created later.
		/// </summary>
		public void GeneratePDF()
		{
			// Holds the whole remaining text; the slicing loop shortens it after each slice is
			// added.
			String contentText ;
			// Set only when the file starts with the UTF-16 little-endian byte order mark; it
			// later forces the Unicode charset for header, footer, body and logo fonts.
			bool isUnicode = false ;
			//checking for unicode file
			byte[] buffer ;
			// The file is opened once just to sniff two bytes and closed before it is reopened for
			// the full read.
			using(FileStream fs = File.OpenRead(TextFileName))
			{
				buffer = new byte[2] ;
				// A file shorter than two bytes leaves the unread array slots at zero, so it is
				// read as non-Unicode.
				fs.Read(buffer, 0, buffer.Length) ;
				if (buffer[0] == 0xff && buffer[1] == 0xfe)
					isUnicode = true ;				
			}
			
			if (isUnicode)
			{
				// Encoding.Unicode is UTF-16 little-endian, matching the byte order mark tested
				// above.
				using (StreamReader reader = new StreamReader(new FileStream(TextFileName, FileMode.Open, FileAccess.Read), Encoding.Unicode)) 
				{
					contentText = reader.ReadToEnd() ;
				}
			}
			else
			{
				// Any file without that mark, including UTF-8, is decoded with the Windows-1252
				// code page.
				using (StreamReader reader = new StreamReader(new FileStream(TextFileName, FileMode.Open, FileAccess.Read), Encoding.GetEncoding(1252))) 
				{
					contentText = reader.ReadToEnd() ;
				}
			}

			// Passwords, protection flags and key size go into the creation options, so they must
			// be set before the document is constructed from crOptions.
			crOptions.OwnerPassword = OwnerPassword ;
			crOptions.UserPassword = UserPassword ;
			crOptions.ProtectionOptions = CriptoOptions ;
			crOptions.EncryptionKeySize = Keysize ;
			
			// The PDF/A check on the template is advisory: the template file name is still passed
			// on even when the check fails or reports an error.
			if (TemplateFile != "" && File.Exists(TemplateFile))
			{
				if (this.radioButton2.Checked) 
				{
					// The template is opened here only for inspection and closed again; the new
					// document loads it through crOptions.TemplateFileName.
					PDFOperation templateDoc = new PDFOperation(TemplateFile, "");
					if(!templateDoc.IsContainingPDFALabel()) 
					{
						// A non-empty Error means the template could not be read, which is
						// reported instead of the compliance warning.
						if (templateDoc.Error != "") MessageBox.Show("Error : " + templateDoc.Error, "Error", 
								MessageBoxButtons.OK, MessageBoxIcon.Error) ; 
						else 
							MessageBox.Show("Selected template document does not appear " + 
									"to be a PDF/A-1b compliant document.", "Warning",
									MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					templateDoc.Close();
				}
			}
			// Assigned even when TemplateFile is empty or missing.
			crOptions.TemplateFileName = TemplateFile ;
			// Only the first page of the template is used.
			crOptions.TemplatePageNumber = 1 ;

			// radioButton2 selects PDF/A; any other choice produces plain PDF 1.4.
			if (this.radioButton2.Checked)
				crOptions.ComplianceStandard = PDFStandards.psStandardPDFA ;
			else
				crOptions.ComplianceStandard = PDFStandards.PDF14 ;
		
			crOptions.UnitOfMeasure = Measure ;
			crOptions.LeftMargin = LeftMargin;
			crOptions.TopMargin = TopMargin ;
			crOptions.RightMargin = RightMargin ;
			crOptions.BottomMargin = BottomMargin ;
			crOptions.PageOrientation = this.Orientation;
			// A custom page size sets width and height directly; otherwise the named size is used.
			if (PageSize == PDFPageSize.PageCustom) 
			{
				crOptions.PageWidth = PageWidth ;
				crOptions.PageHeight = PageHeight;
			}
			else
				crOptions.PageSize = PageSize ;
			crOptions.Viewer.PageMode = pageMode ;
			crOptions.Viewer.PageLayout = pageLayout ;
			crOptions.Viewer.ViewerPreferences = viewerpreference ;		    

			//Implement Watermark if any.
			ImplementWatermark(crOptions) ;
			// The watermark and every other creation option must already be in crOptions here.
			doc = new PDFDocument(PDFFileName, crOptions);
            // The handler opens and updates the progress window that also receives this doc.
            doc.Progress += new ProgressEventHandler(doc_Progress) ;
			
			doc.AutoCreateURL = AutoCreateURL ;
			doc.AutoLaunch = AutoLaunch ;

			doc.DocumentInfo.Author = Author;
			doc.DocumentInfo.CreationDate = CreationDate;
			doc.DocumentInfo.Title = Title ;
			doc.DocumentInfo.Subject = Subject;
			doc.DocumentInfo.Keywords = Keywords ;
			
			// Create a user specified metadata schema
			PDFMetaDataSchema mySchema = doc.AddSchema();			

			// Each entry of the data dictionary becomes one property of the custom metadata
			// schema, keeping its key and value.
			foreach(System.Collections.DictionaryEntry d in data)
			{
				mySchema.Properties.Add(d.Key, d.Value);
			}

			// Set XMP schema name
			mySchema.Name = "PDF Technologies (http://ns.pdf-technologies.com/schema/pdf/1.4/)";

			// Also copies the schema properties into the document information dictionary.
			mySchema.StoreSchemaInDocInfo = true;
            // Unicode input overrides the user's header charset so the decoded text can be
            // rendered.
            if (isUnicode)
                doc.PageHeader.SetActiveFont(HeaderFontName, HeaderFontStyle, HeaderFontSize, Charset.csUnicode, HeaderFontColor) ;
            else
                doc.PageHeader.SetActiveFont(HeaderFontName, HeaderFontStyle, HeaderFontSize, HeaderCharset, HeaderFontColor) ;
			
			doc.PageHeader.SetTextAlignment(HeaderAlign);
			doc.PageHeader.AddText(HeaderText);
			if (isUnicode) 
                doc.PageFooter.SetActiveFont(FooterFontName, FooterFontStyle, FooterFontSize, Charset.csUnicode, FooterFontColor) ;
            else
                doc.PageFooter.SetActiveFont(FooterFontName, FooterFontStyle, FooterFontSize, FooterCharset, FooterFontColor) ;
            
			
			doc.PageFooter.SetTextAlignment(FooterAlign);
			doc.PageFooter.AddText(FooterText);

			if(range !=null)
			{
				// numberingStartPageIndex is one-based in the form and converted to the zero-based
				// index the library expects; for example, 1 becomes 0.
				range = doc.AddNumberingRange(numberingStartPageIndex - 1, numberingStartPageNumber);
				range.PageNumberPrefix = numberingPrefix;				
				range.PageNumberSuffix = numberingSuffix;
				range.NumberingStyle = numberingStyle;
				range.VerticalAlign = numberingVertAlign;
				range.VerticalOffset = numberingVertOffset;				
				range.HorizontalOffset = numberingHorOffset;
				range.HorizontalAlign = numberingHorAlign;
				range.FontFace = numberingFontName;
				range.FontSize = numberingFontSize;
				range.FillColor = numberingFontColor;				
			}

			//Certificate signature preparation
			if (certificateFile != "")
			{
				//Get store name enum
				StoreName sname = (StoreName) Enum.Parse(typeof(StoreName), comboBox2.SelectedItem.ToString()) ;
				// The signature box is given in pixels, so the unit is switched before
				// AddSignature and restored right after it.
				UnitOfMeasure saveUnit = doc.UnitOfMeasure  ;
				doc.UnitOfMeasure = UnitOfMeasure.uomPixels ;
				// Subtracting both margins moves the 35 by 35 pixel box from the body origin
				// toward the page corner, the same margin adjustment the logo and stamps use.
				PDFDigitalSignature sig = doc.AddSignature(certificateFile, sname, doc.CurrentPage , 
					new RectangleF((float) -doc.PageSetupInfo.LeftMargin, (float) -doc.PageSetupInfo.TopMargin,
					35, 35));
				doc.UnitOfMeasure = saveUnit ;

				sig.Reason = Reason;
				sig.ContactInfo = ContactInfo;				
				sig.Location = location;
				// Adds the print flag to whatever flags the signature already has.
				sig.Flags |= AnnotationFlag.anPrint;
				// An empty caption falls back to a fixed default caption.
				if (CertCaption == "")
					sig.Caption = "PDF Technologies" ;
				else
					sig.Caption = CertCaption;
			}
			
			// Layout settings are applied to the first page's body before any text is added, and
			// the later pages inherit them.
			doc.CurrentPage.Body.SetTextAlignment(BodyAlign) ;
			doc.CurrentPage.Body.SetBreakLongWords(BodyBreaklongwords);
			doc.CurrentPage.Body.SetFirstLineIndent(BodyFirstLineIndent);
			doc.CurrentPage.Body.SetLineSpacing(BodyLineSpacing);
			doc.CurrentPage.Body.SetColumnCount((ColumnCount) Column) ;				
            // Unicode input forces csUnicode for the body font as well.
            if (isUnicode)
			    doc.CurrentPage.Body.SetActiveFont(BodyFontName, BodyFontStyle, BodyFontSize, Charset.csUnicode, BodyFontColor) ;
            else
                doc.CurrentPage.Body.SetActiveFont(BodyFontName, BodyFontStyle, BodyFontSize, BodyCharset, BodyFontColor) ;
            
			
			// Counts the slices that were added.
			int count = 0 ;
			
			// Aborted is checked before each slice, so an abort stops adding text and the later
			// code skips logo, stamps and saving.
			while(!doc.Aborted)
			{
				//to make sure page break out is not too long
				//a slice of 1000 words is used
				if (contentText.Length <  1001) //last page
				{
					// Text of 1000 characters or fewer is added whole and ends the loop.
					doc.CurrentPage.Body.AddText(contentText);
					break ;
				}
				else
				{
					// The scan for a break starts at index 1000 and moves forward.
					int sliceLength = 1000 ;
					// The scan stops two characters before the end, so index sliceLength + 1 is
					// always valid for the CR LF test. For a 1500-character text with no breaks it
					// stops at 1498, the slice takes 1499 characters, and the last character is
					// added on the next pass.
					while(sliceLength != contentText.Length - 2)
					{
						//If end of line
						if (contentText[sliceLength] == '\r' && 
							contentText[sliceLength + 1] == '\n')
						{
							// Moves onto the LF so that the CR LF pair stays together in this
							// slice.
							sliceLength += 1 ;
							break ;
						}
						else if (contentText[sliceLength] == '\n' && 
							contentText[sliceLength -1] != '\r')
						{
							// A lone LF ends the slice and is included in it.
							break;
						}   
						//If end of page
						else if (contentText[sliceLength] == '\f')
						{
							// A form feed ends the slice and is included in it.
							break ;
						}
						sliceLength += 1 ;
					}
					// Length sliceLength + 1 keeps the break character at the end of the slice;
					// for a CR at 1203 followed by LF, sliceLength becomes 1204 and 1205
					// characters are taken.
					String textToAdd = 
						contentText.Substring(0, sliceLength + 1) ;
					count ++ ;

					// Body.AddText continues across pages as needed, which is why the slices are
					// added to CurrentPage in turn.
					doc.CurrentPage.Body.AddText(textToAdd);
					//reset to next slice
					contentText = 
						contentText.Substring(sliceLength + 1) ;
					//if slice length from the offset is zero, which means reached the end
					if (contentText == "") break;
				}					
			}

			// Logo, stamps and saving are skipped when the user aborted.
			if (!doc.Aborted) 
			{
				// Unicode input overrides the logo charset; this assignment changes the field, so
				// it persists into later runs.
				if (isUnicode)
					logoCharset = Charset.csUnicode ;
				// Drawn on every page that now exists.
				this.ImplementLogo(doc) ;

				//add rubberstamp
				if (stampIcon != RubberStampAnnotationIcon.rsaiNone && this.radioButton1.Checked)
				{
					// Either only the first page or every page receives a stamp.
					if (this.rdStampFirstPage.Checked)
					{
						PDFRubberStampAnnotation stamp = ImplementRubberStamp(doc.Pages[0]);
                        // The stamp charset is reset to the default after ImplementRubberStamp
                        // creates it.
                        stamp.Charset = Charset.csDefault;
					}
					else
					{
						for (int stampcounter = 0 ; stampcounter < doc.PageCount ; stampcounter ++)
						{
							PDFRubberStampAnnotation stamp = ImplementRubberStamp(doc.Pages[stampcounter]) ;
                            stamp.Charset = Charset.csDefault;
							
						}
					}
				}

				// On failure the library's error text is shown and the progress window is closed
				// here.
				if (!doc.Save())
				{
					MessageBox.Show(doc.Error, "Error", 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					progress.Dispose();
				}
			}

			// After saving, crOptions is refilled with margins from the numeric controls and doc
			// is replaced by a new unsaved document built from it.
			crOptions.UnitOfMeasure = Measure ;
            crOptions.LeftMargin = (double) this.nmMarginLeft.Value;
            crOptions.TopMargin = (double) this.nmMarginTop.Value;
            crOptions.RightMargin = (double) this.nmMarginRight.Value;
            crOptions.BottomMargin = (double) this.nmMarginBottom.Value;
			doc = new PDFDocument("", crOptions);
			
			if (range != null)
			{
				// The numbering range is recreated on the new document with offsets taken from the
				// controls.
				range = doc.AddNumberingRange(numberingStartPageIndex - 1, numberingStartPageNumber);
				range.VerticalOffset = (double) this.numericUpDown12.Value;				
				range.HorizontalOffset = (double) this.numericUpDown11.Value;
			}
            doc.CurrentPage.Body.SetLineSpacing((float) this.numericUpDown9.Value);
            doc.CurrentPage.Body.SetFirstLineIndent((float) this.numericUpDown10.Value);
		}
		
		/// <summary>
		/// Reacts to the library's progress stages; psStarting must come first because the other
		/// stages use the progress window it creates.
		/// </summary>
		void doc_Progress(object sender, ProgressEventArgs arg)
		{
			switch (arg.Stage)
			{
				case ProgressStage.psStarting:
					// A new window is created for each run; it is handed doc so it can act on the
					// document being generated.
					progress = new Progress() ;
					progress.button1.Enabled = true ;
					progress.doc = doc ;
					progress.AllowTransparency = false ;
					progress.Show() ;
					progress.Refresh() ;
					break ;
				case ProgressStage.psCreatingPage:
					// Lets the window repaint and process input between pages.
					Application.DoEvents() ;
					progress.label2.Text = "Creating page " + arg.Page.ToString() ;
					progress.Refresh() ;
					break ;
				case ProgressStage.psFinishing:
					progress.button1.Enabled = false;
					break ;
				case ProgressStage.psProgressing:
					// PercentDone goes straight to the progress bar, so it must stay within the
					// bar's range.
					progress.progressBar1.Value =arg.PercentDone ;
					break ;
				case ProgressStage.psCompleted:
					// Closes the window once generation has completed.
					progress.Dispose() ;
					break ;
			}
		}

		/// <summary>
		/// Adds one rubber stamp to page and returns it. Position and size are computed in pixels,
		/// with the document's unit switched to pixels while the stamp is added.
		/// </summary>
		private PDFRubberStampAnnotation ImplementRubberStamp(PDFPage page)
		{
			double x = 0 ;
			double y = 0 ;
			
			// The stamp size and custom offsets are stored in the previous unit, so that unit is
			// kept both for the conversions and for the restore at the end.
			UnitOfMeasure saveUnit = doc.UnitOfMeasure ;
			doc.UnitOfMeasure = UnitOfMeasure.uomPixels ;
            // Converted at 96 pixels per inch; a 2 inch width becomes 192 pixels.
            int stampw = ConvertToPixel(saveUnit, 96, stampWidth);
            int stamph = ConvertToPixel(saveUnit, 96, stampHeight);
			// y is relative to the body top. Top places it 36 pixels below the page edge. With
			// page height 1056, top and bottom margins 96 and stamp height 100, Center gives (1056
			// - 96 - 100) / 2 = 430 and Bottom gives 1056 - 96 - 96 - 100 = 764.
			switch (stampVerticalAlignment)
			{
				case VertJust.vjtTop :
					y = -doc.PageSetupInfo.TopMargin + 36 ;
					break ;
				case VertJust.vjtCenter :
					y  = (doc.PageSetupInfo.PageHeight - doc.PageSetupInfo.TopMargin - stamph)/2 ;
					break ;
				case VertJust.vjtBottom :
					y = doc.PageSetupInfo.PageHeight - doc.PageSetupInfo.TopMargin - doc.PageSetupInfo.BottomMargin-
						stamph ;
					break ;
			}
			// Left is 10 pixels from the page edge. Middle halves the width left after the left
			// margin and stamp, and Right puts the stamp's right edge on the right margin.
			switch (stampHorizontalAlignment)
			{
				case HorJust.hjtLeft :
					x = -doc.PageSetupInfo.LeftMargin + 10 ;
							break ;
				case HorJust.hjtMiddle :
					x = (doc.PageSetupInfo.PageWidth - doc.PageSetupInfo.LeftMargin  - stampw) /2 ;
					break ;
				case HorJust.hjtRight:
					x = doc.PageSetupInfo.PageWidth - doc.PageSetupInfo.LeftMargin - doc.PageSetupInfo.RightMargin  - 
						stampw ;
					break;
			}
			// Update values based on custom offset
			x = x + ConvertToPixel(saveUnit, 96, (double) this.nmStampCustomX.Value);
			y = y + ConvertToPixel(saveUnit, 96, (double) this.nmStampCustomY.Value);
				

			RectangleF rect = new RectangleF((float) x, (float) y, stampw, stamph) ;
			PDFRubberStampAnnotation stmp = 
				page.Body.AddRubberStampAnnotation(stampCaption, stampText, stampIcon, rect) ;
			stmp.Subject = stampSubject ;
			stmp.LastModified = stampDate ;
			// Replaces the flags with stampFlag; print is then added when radioButton2 is checked.
			stmp.Flags = stampFlag ;
            if (this.radioButton2.Checked)
                stmp.Flags |= AnnotationFlag.anPrint;

			stmp.BorderColor = stampBorderColor ;
			stmp.Opacity = (float)stampOpacity ;
			// Restores the caller's unit before returning.
			doc.UnitOfMeasure = saveUnit ;
			return stmp ;
		}

		/// <summary>
		/// Draws the logo from an image file or from the multi-line text box onto every page of
		/// doc. It works in pixels, computes a size from either an explicit percentage or a fit to
		/// the body, then an aligned position, and draws each page.
		/// </summary>
		private void ImplementLogo(PDFDocument doc)
		{
			UnitOfMeasure saveUnit = doc.UnitOfMeasure ;
			doc.UnitOfMeasure = UnitOfMeasure.uomPixels ;
			
			double x= 0 ;
			double y = 0 ;
            double width = 0;
            double height = 0;
            // Starts at the chosen logo font size and may be scaled below.
            double size = LogoFontSize;

			String longestLine="" ;

			// Calculate longest line if the user implement text logo
			// and didn't choose explicit resize value
			double Pixel = 72d / PixelsPerInch ;

            // The widest line decides the text logo's width for scaling and alignment.
            if (this.rdLogoFromText.Checked)
            {
                for (int i = 0; i < txtLogoText.Lines.Length ; i ++)
                {
                    // Ties keep the earlier line.
                    if (txtLogoText.Lines[i].Length > longestLine.Length) longestLine = txtLogoText.Lines[i];
                }
            }

            // Calculate text size
            if (this.rdLogoUseExplicitValue.Checked)
            {
                if (this.rdLogoFromFile.Checked && logoPictureFile != "")
                {
                    System.Drawing.Image img = new Bitmap(logoPictureFile);
                    // An explicit value is a percentage; a 400 pixel wide image at 0.75 and 50
                    // percent becomes 150 wide.
                    width = img.Width * Pixel * logoExplicitValue / 100;
                    height = img.Height * Pixel * logoExplicitValue / 100;
                    img.Dispose();
                }
                else if (this.rdLogoFromText.Checked && txtLogoText.Text != "")
                {
                    // A text logo with an explicit value scales the font size by that percentage.
                    size = size * logoExplicitValue / 100;
                }
            }
            else
            {
                // Without an explicit value the image is fitted to the body while its aspect ratio
                // is kept.
                if (this.rdLogoFromFile.Checked && logoPictureFile != "")
                {                    
                    double cwidth = doc.CurrentPage.Body.Dimension.Width;
                    double cheight = doc.CurrentPage.Body.Dimension.Height;

                    System.Drawing.Image img = new Bitmap(logoPictureFile);
                    width = img.Width * Pixel;
                    height = img.Height * Pixel;

                    // Portrait body: height follows the body width; a 400 by 200 image in a 600 by
                    // 800 body becomes 600 by 300. If that height exceeds the body, the height is
                    // capped and the width follows it.
                    if (cwidth < cheight)
                    {
                        double tmp = cheight;
                        cheight = cwidth * height / width;
                        if (cheight > tmp)
                        {
                            cheight = tmp;
                            cwidth = tmp * width / height;
                        }
                    }
                    else
                    {
                        // Landscape body: width follows the body height; in an 800 by 600 body the
                        // same image would become 1200 wide, so it is capped at 800 by 400.
                        double tmp = cwidth;
                        cwidth = cheight * width / height;
                        if (cwidth > tmp)
                        {
                            cwidth = tmp;
                            cheight = tmp * height / width;
                        }
                    }
                    width = cwidth;
                    height = cheight;
                    img.Dispose();
                }
                else if (this.rdLogoFromText.Checked && txtLogoText.Text != "")
                {
                    //Setting temp font to calculate text size
                    double tempsize = BodyFontSize;
                    string tempname = BodyFontName;
                    PDFFontStyles tempstyle = BodyFontStyle;
                    Charset tempCharset = BodyCharset;
                    // The logo font is set temporarily, only so the longest line can be measured.
                    doc.CurrentPage.Body.SetActiveFont(LogoFontName, logoStyle, LogoFontSize, logoCharset);
                    double longestlinewidth = doc.CurrentPage.Body.GetTextWidth(longestLine);
                    // Scales the font so that the longest line fills the body width; size 40 with
                    // a 300-wide line in a 600-wide body becomes 80.
                    size = size * doc.CurrentPage.Body.Dimension.Width / longestlinewidth;
                    //Return to original font
                    if (tempsize != LogoFontSize || tempname != LogoFontName ||
                        tempstyle != logoStyle || tempCharset != logoCharset)
                        doc.CurrentPage.Body.SetActiveFont(tempname, tempstyle, tempsize, tempCharset);
                }
            }


            // Calculate text dimension
            if (this.rdLogoFromFile.Checked && logoPictureFile != "") 
            {
                // For images, Top sits 36 pixels down from the page and Bottom adds the header
                // height, counting from the page edge; the body margins are subtracted only when
                // drawing.
                switch (logoVerticalAlignment)
                {
                    case VertJust.vjtTop:
                        y = 36;
                        break;
                    case VertJust.vjtCenter:
                        y = (doc.PageSetupInfo.PageHeight - height) / 2;
                        break;
                    case VertJust.vjtBottom:
                        y = doc.PageHeader.Dimension.Height + doc.PageSetupInfo.PageHeight - 
                            doc.PageSetupInfo.BottomMargin - height ;
                        break;
                }
                switch (logoHorizontalAlignment)
                {
                    case HorJust.hjtLeft:
                        x = 10;
                        break;
                    case HorJust.hjtMiddle:
                        x = (doc.PageSetupInfo.PageWidth - width) / 2;
                        break;
                    case HorJust.hjtRight:
                        // Right alignment subtracts only the left margin.
                        x = doc.PageSetupInfo.PageWidth - doc.PageSetupInfo.LeftMargin - width;
                        break;
                }
                x = x + ConvertToPixel(saveUnit, 96, (double)this.nmLogoCustomX.Value);
                y = y + ConvertToPixel(saveUnit, 96, (double)this.nmLogoCustomY.Value);               
            }
            else if (this.rdLogoFromText.Checked && txtLogoText.Text != "")
            {
                //Setting temp font to calculate text size
                double tempsize = BodyFontSize;
                string tempname = BodyFontName;
                PDFFontStyles tempstyle = BodyFontStyle;
                Charset tempCharset = BodyCharset;
                // The font is set at the final size so the measured width matches the drawn width.
                doc.CurrentPage.Body.SetActiveFont(LogoFontName, logoStyle, size, logoCharset);
                double longestlinewidth = doc.CurrentPage.Body.GetTextWidth(longestLine);
                // Assumes two line heights per line minus one; three lines at size 20 give 3 * 20
                // * 2 - 20 = 100.
                height = (txtLogoText.Lines.Length * size) * 2 - size;
                switch (logoVerticalAlignment)
                {
                    case VertJust.vjtTop:
                        y = 36;
                        break;
                    case VertJust.vjtCenter:
                        y = (doc.PageSetupInfo.PageHeight - height) / 2;
                        break;
                    case VertJust.vjtBottom:
                        y = doc.PageHeader.Dimension.Height + doc.PageSetupInfo.PageHeight - 
                            doc.PageSetupInfo.BottomMargin - height ;
                        break;
                }
                switch (logoHorizontalAlignment)
                {
                    case HorJust.hjtLeft:
                        x =10;
                        break;
                    case HorJust.hjtMiddle:
                        x = (doc.PageSetupInfo.PageWidth - longestlinewidth) / 2;
                        break;
                    case HorJust.hjtRight:
                        x = doc.PageSetupInfo.PageWidth - doc.PageSetupInfo.LeftMargin - longestlinewidth;
                        break;
                }
                x = x + ConvertToPixel(saveUnit, 96, (double)this.nmLogoCustomX.Value);
                y = y + ConvertToPixel(saveUnit, 96, (double)this.nmLogoCustomY.Value);
                //Return to original font
                if (tempsize != LogoFontSize || tempname != LogoFontName ||
                    tempstyle != logoStyle || tempCharset != logoCharset)
                    doc.CurrentPage.Body.SetActiveFont(tempname, tempstyle, tempsize, tempCharset);
            }

			if (this.rdLogoFromFile.Checked && logoPictureFile != "")
			{
                FileInfo fi = new FileInfo(logoPictureFile);
                // Only a lowercase .emf or .wmf extension takes the metafile path; any other file
                // is loaded as an image.
                if (fi.Extension == ".emf" || fi.Extension == ".wmf")
                {
				    System.Drawing.Imaging.Metafile mf = new System.Drawing.Imaging.Metafile(logoPictureFile) ;
				    for (int counter = 0 ; counter < doc.PageCount ; counter ++)
				    {
					    // Transparency is switched on before drawing and reset to 0 afterward, and
					    // only while radioButton1 is checked and opacity is below 100.
					    if (logoOpacity != 100  && this.radioButton1.Checked)  
						    doc.Pages[counter].Body.Shapes.SetTransparency(100 - logoOpacity);
					    // With an explicit value the metafile gets scale factors such as 0.5 for
					    // 50 percent; otherwise it gets the fitted width and height.
					    if (this.rdLogoUseExplicitValue.Checked)
                            doc.Pages[counter].Body.AddMetaFile(mf, x - doc.PageSetupInfo.LeftMargin, y - doc.PageSetupInfo.TopMargin, 
                                logoExplicitValue/100d, logoExplicitValue/100d);
                        else
                            doc.Pages[counter].Body.AddMetaFile(mf, x - doc.PageSetupInfo.LeftMargin, y - doc.PageSetupInfo.TopMargin, 
                                width, height);
					    if (logoOpacity != 100  && this.radioButton1.Checked)  
							doc.Pages[counter].Body.Shapes.SetTransparency(0);
				    }
				    mf.Dispose();
                }
                else
                {
                    for (int counter = 0 ; counter < doc.PageCount ; counter ++)
				    {
                        // A new image object is made for each page, with Flate compression, the
                        // logo rotation and the computed size truncated to whole pixels.
                        PDFImage img = new PDFImage(logoPictureFile) ;
                        img.Compression = ImageCompressionType.ictFlate ;
                        if (logoOpacity != 100 && this.radioButton1.Checked)
                            img.Transparency = 100 - logoOpacity ;
                        img.KeepAspectRatio = true ;
                        img.Angle = logoRotation ;
                        img.Width = (int) width ;
                        img.Height = (int) height ;

                        // x and y count from the page edge, so the margins are subtracted to get
                        // body coordinates.
                        doc.Pages[counter].Body.AddImage(img, x - doc.PageSetupInfo.LeftMargin, y - doc.PageSetupInfo.TopMargin);
                    }
                }
                      
            }
            else if (this.rdLogoFromText.Checked && txtLogoText.Text != "")
            {
                for (int counter = 0 ; counter < doc.PageCount ; counter ++)
				{
					// The rotation is converted to radians for the sine and cosine used to shift
					// each line.
					double angleInRad = logoRotation * Math.PI/180 ;
					double cosval = System.Math.Cos(angleInRad) ;
					double sinval = System.Math.Sin(angleInRad) ;
					
					if (logoOpacity != 100 && this.radioButton1.Checked) 
						doc.Pages[counter].Body.Shapes.SetTransparency(100 - logoOpacity);
					
					Color tmpColor = BodyFontColor ;
                    double tempsize = BodyFontSize;
                    string tempname = BodyFontName;
                    PDFFontStyles tempstyle = BodyFontStyle;
                    Charset tempCharset = BodyCharset;
					// The logo font and color are set on each page before its lines are drawn.
					doc.Pages[counter].Body.SetActiveFont(LogoFontName, logoStyle, size, logoCharset, LogoFontColor) ;

                    double offset2 = size;
                    double yy = y;
					for (int counter2 = 0 ; counter2 < txtLogoText.Lines.Length ; counter2 ++)
					{
						// Each line is drawn with the rotation angle; x is shifted by cos minus
						// offset2 times sin, which at 0 degrees is just 1.
						doc.Pages[counter].Body.TextOut(x - doc.PageSetupInfo.LeftMargin - (cosval - offset2 * sinval) , yy - doc.PageSetupInfo.TopMargin, logoRotation,
							txtLogoText.Lines[counter2]);
						offset2 = offset2 + size ;
                        // Each following line moves down by one font size.
                        yy = yy + size;
					}
                    
					if (logoOpacity != 100 && this.radioButton1.Checked)  
						doc.Pages[counter].Body.Shapes.SetTransparency(0);

                    //Return to original font
                    if (tempsize != LogoFontSize || tempname != LogoFontName ||
                        tempstyle != logoStyle || tempCharset != logoCharset)
                        doc.Pages[counter].Body.SetActiveFont(tempname, tempstyle, tempsize, tempCharset, tmpColor);
				} 
            }
			// Restores the document's unit for the code that runs after the logo.
			doc.UnitOfMeasure = saveUnit ;
		}

		/// <summary>
		/// Writes the watermark into the creation options, so it must run before the document is
		/// constructed from them. Nothing is set when the file is missing or the text is empty.
		/// </summary>
		private void ImplementWatermark(PDFCreationOptions crOptions)
		{
			
			if (this.rdWatermarkFromFile.Checked)
			{
				if (this.txtWatermarkFileName.Text != "" && File.Exists(this.txtWatermarkFileName.Text))
				{
					crOptions.Watermark.SetPicture(this.txtWatermarkFileName.Text, this.chbSemitransparent.Checked,
						this.chbDiagonal.Checked);
				}
			}
			else if (this.rdWatermarkfromText.Checked)
			{
				if (this.txtWatermarkText.Text != "")
				{
					crOptions.Watermark.SetText(this.txtWatermarkText.Text, this.WatermarkFontName, 
						this.WatermarkFontColor, this.chbSemitransparent.Checked, this.chbDiagonal.Checked);
				}
			}
		}

		/// <summary>
		/// Converts a measure to whole pixels at the given resolution, dropping any fraction. At
		/// 96, 10 millimeters gives 37 and 2 centimeters gives 75; any unit not listed returns 0.
		/// </summary>
		public static int ConvertToPixel(UnitOfMeasure unit, int Resolution, double measure)
		{
			switch (unit)
			{
				case UnitOfMeasure.uomPixels :
					return (int) measure ;
				case UnitOfMeasure.uomInches :
					return (int) (measure * Resolution);
				case UnitOfMeasure.uomMillimeters :
					return (int) (((double)Resolution/25.4) * measure) ;
				case UnitOfMeasure.uomCentimeters :
					return (int) (((double) Resolution/2.54) * measure);
				default :
					return 0 ;
			}			
		}

		/// <summary>
		/// Converts pixels back to the given unit without rounding; any unit not listed is treated
		/// as centimeters, so 96 pixels at 96 gives 2.54.
		/// </summary>
		public double PixelToUnit(UnitOfMeasure unit, int Resolution, int pixel)
		{
			double units ;
			switch (unit)
			{
				case UnitOfMeasure.uomPixels :
					return (double) pixel ;
				case UnitOfMeasure.uomInches :
					return (double) pixel/Resolution ;
				case UnitOfMeasure.uomMillimeters :
					units = (double) pixel/(double) Resolution ;
					return units*25.4 ;
				default:
					units = (double) pixel/(double) Resolution ;
					return units*2.54 ;
			}
		}

		// Used to convert some date tokens into user defined formats
		// Format is <<m/d>>, <<m/d/yy>>, <<m/d/yyyy>>, etc.
		// for m = month, mm = month with 0 suffix, d=day, dd=day with 0 suffix,yy= year in 2 char, yyyy = year in 4 char
		private string CheckDate(string s, int day, int month, int year)
		{
			// Set intial values
			string returnString = s;
			// Unpadded day, month and year strings, used by the single-letter tokens.
			String sDay = day.ToString();
			String sMonth = month.ToString();
			String sYear = year.ToString();
			// Initialize some values
			String pDay = sDay;
			// Two-character forms; day 5 becomes "05".
			if (sDay.Length == 1) pDay = "0" + sDay;
			String pMonth = sMonth;
			if (sMonth.Length == 1) pMonth = "0" + sMonth;
			// Drops the first two characters of the year string; it needs at least two characters,
			// or Substring throws.
			String fYear = sYear.Substring(2);

			// Simple Date
			returnString = returnString.Replace("<<m/d>>", sMonth + "/" + sDay);

			// Basic date tokens -- m/d/yy, m/d/yyyy
			returnString = returnString.Replace("<<m/d/yy>>", sMonth + "/" + sDay + "/" + fYear);
			// Each token includes its closing angle brackets, so a short token such as <<m/d>>
			// cannot match inside a longer one such as <<m/d/yyyy>>, and the order of replacements
			// does not matter.
			returnString = returnString.Replace("<<m/d/yyyy>>", sMonth + "/" + sDay + "/" + sYear);

			// Add 0 suffix ones - mm/dd/yy,  mm/dd/yyy
			returnString = returnString.Replace("<<mm/dd/yy>>", pMonth + "/" + pDay + "/" + fYear);
			returnString = returnString.Replace("<<mm/dd/yyyy>>", pMonth + "/" + pDay + "/" + sYear);

			// Day First d/m/yy, d/m/yyyy
			returnString = returnString.Replace("<<d/m/yy>>", sDay + "/" + sMonth + "/" + fYear);
			returnString = returnString.Replace("<<d/m/yyyy>>", sDay + "/" + sMonth + "/" + sYear);

			// Day first with 0 suffix dd/mm/yy,dd/mm/yyyy
			returnString = returnString.Replace("<<dd/mm/yy>>", pDay + "/" + pMonth + "/" + fYear);
			// With day 5 and month 3 this token gives "05/03/" followed by the full year.
			returnString = returnString.Replace("<<dd/mm/yyyy>>", pDay + "/" + pMonth + "/" + sYear);
			returnString = returnString.Replace("<<mm/yy>>", pMonth + "/" + fYear);
			returnString = returnString.Replace("<<mm/yyyy>>", pMonth + "/" + sYear);
			// Now start doing the dot versions
			returnString = returnString.Replace("<<m.d.yy>>", sMonth + "." + sDay + "." + fYear);
			returnString = returnString.Replace("<<m.d.yyyy>>", sMonth + "." + sDay + "." + sYear);

			// Start doing the starts with 0 dot version mm.dd.yy	mm.dd.yyyy
			returnString = returnString.Replace("<<mm.dd.yy>>", pMonth + "." + pDay + "." + fYear);
			returnString = returnString.Replace("<<mm.dd.yyyy>>", pMonth + "." + pDay + "." + sYear);
			returnString = returnString.Replace("<<mm.yy>>", pMonth + "." + fYear);
			returnString = returnString.Replace("<<mm.yyyy>>", pMonth + "." + sYear);

			// Day first dot version d.m.yy d.m.yyyy
			returnString = returnString.Replace("<<d.m.yy>>", sDay + "." + sMonth + "." + fYear);
			returnString = returnString.Replace("<<d.m.yyyy>>", sDay + "." + sMonth + "." + sYear);

			// Day first with 0 dot version dd.mm.yy dd.mm.yyyy
			returnString = returnString.Replace("<<dd.mm.yy>>", pDay + "." + pMonth + "." + fYear);
			returnString = returnString.Replace("<<dd.mm.yyyy>>", pDay + "." + pMonth + "." + sYear);

			// ISO-style tokens always use the padded month and day, with either the two-character
			// or the full year.
			returnString = returnString.Replace("<<yy-mm-dd>>", fYear + "-" + pMonth + "-" + pDay);
			returnString = returnString.Replace("<<yyyy-mm-dd>>", sYear + "-" + pMonth + "-" + pDay);
			return returnString;
		}
	}
}
