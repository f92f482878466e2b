/*
 * Builds a multi-page Letter-size PDF that shows one labelled sample of each listed 1D and then
 * each listed 2D barcode symbology from the PDFTech library, then saves it to a relative path. A
 * single static method does everything in order: set the creation options, create the document and
 * its header, lay out the samples page by page, add the footer and page numbering, then save. A
 * running vertical offset, nTop, is the only layout state. It is reset on each new page and
 * advanced only after a barcode passes its validity check. Windows Forms is imported only to show
 * the save error in a message box.
 */
using System.Windows.Forms;
using PDFTech;
using PDFTech.Barcodes;
using PDFTech.Barcodes.Barcode1D;
using PDFTech.Barcodes.Barcode2D;

namespace TormeDor
{
	/// <summary>
	/// Holds no fields; every object it uses is local to CreatePDF, so each call builds a fresh
	/// document from scratch.
	/// </summary>
	internal class PDFBarcodes
	{
		/// <summary>
		/// Takes no parameters and returns nothing. A caller sees only the written file or, if
		/// saving fails, a message box with the library's error text.
		/// </summary>
		public static void CreatePDF()
		{
			// The options are filled in before the document is built because they are handed to
			// the PDFDocument constructor a few lines below.
			PDFCreationOptions oOptions = new PDFCreationOptions();
			oOptions.PageSize = PDFPageSize.Letter;
			// The compliance level is chosen together with the Letter page size, and both reach
			// the document only through its constructor on the next statement.
			oOptions.ComplianceStandard = PDFStandards.PDF14;
					
			// The output path is relative, so it resolves against the process's current working
			// directory, not the executable's folder.
			PDFDocument oDocument = new PDFDocument(@"../Output PDFs/Barcode.pdf", oOptions);			
			// The header is set up once on the document, not on a page body. Alignment is set
			// before AddText so that the title is centred.
			oDocument.PageHeader.SetTextAlignment(TextAlign.Center);
			oDocument.PageHeader.AddText("SUPPORTED BARCODES");
			// A default pen draws a rule in the header under the title. The pen is created inline
			// and is not kept.
			oDocument.PageHeader.Shapes.DrawLine(new PDFPen());
			
			// The flag is set well before Save at the end of the method, so it is already in place
			// when the document is written.
			oDocument.AutoLaunch = true;			
			
			// Print 1D Barcode symbologies			
			oDocument.CurrentPage.Body.SetTextAlignment(TextAlign.Center);
			// The heading goes through AddText, while every sample label below uses TextOut with
			// explicit coordinates. The heading and the labels are therefore positioned
			// independently of each other.
			oDocument.CurrentPage.Body.AddText("1D SYMBOLOGIES");
						
			// Starting offset for the first 1D page. Each valid sample adds 75, so if all eleven
			// samples on this page are valid the offset ends at 30 + 11 × 75 = 855.
			int nTop = 30;
			
			// 1. AustraliaPost
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			// Each label is drawn at x = 0 and y = nTop + 10, while its barcode goes at x = 130
			// and y = nTop. For the first row the label is at y = 40 and the barcode top is at 30.
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "AustraliaPost");

			// Every sample follows the same steps: pass the data string and unit to the
			// constructor, set any extra properties, then call IsCodeValid before anything is
			// placed on the page.
			PDFTech.Barcodes.Barcode1D.AustraliaPost oAustraliaPost = new PDFTech.Barcodes.Barcode1D.AustraliaPost("1112345678", UnitOfMeasure.Millimeter);
			// The label above is drawn whether or not this check passes. When it fails, no barcode
			// is added and nTop is not advanced, so the next label and barcode are placed at the
			// same vertical position.
			if (oAustraliaPost.IsCodeValid())
			{
				oDocument.CurrentPage.Body.Add1DBarcode(oAustraliaPost, 130, nTop);
				// Every 1D row uses a fixed step of 75, whatever height the symbology actually
				// draws.
				nTop += 75;
			}

			// The font is set again before every label even though nothing in between changes it.
			// This lets each block be moved, removed or reordered on its own without picking up a
			// different font.
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Codabar");

			// AustraliaPost, Codabar, Code_128, Code11, Code32 and Code39 all receive the same
			// data string, so the differences between their rows come from the symbology alone.
			PDFTech.Barcodes.Barcode1D.Codabar oCodabar = new PDFTech.Barcodes.Barcode1D.Codabar("1112345678", UnitOfMeasure.Millimeter);
			if (oCodabar.IsCodeValid())
			{
				oDocument.CurrentPage.Body.Add1DBarcode(oCodabar, 130, nTop);
				nTop += 75;
			}

			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Code_128");

			PDFTech.Barcodes.Barcode1D.Code_128 oCode_128 = new PDFTech.Barcodes.Barcode1D.Code_128("1112345678", UnitOfMeasure.Millimeter);
			// CharSet is assigned after construction but before IsCodeValid, so both the validity
			// check and the drawing see the automatic character-set choice.
			oCode_128.CharSet = Code128.Auto;
			if (oCode_128.IsCodeValid())
			{
				oDocument.CurrentPage.Body.Add1DBarcode(oCode_128, 130, nTop);
				nTop += 75;
			}

			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Code11");

			PDFTech.Barcodes.Barcode1D.Code11 oCode11 = new PDFTech.Barcodes.Barcode1D.Code11("1112345678", UnitOfMeasure.Millimeter);
			if (oCode11.IsCodeValid())
			{
				oDocument.CurrentPage.Body.Add1DBarcode(oCode11, 130, nTop);
				nTop += 75;
			}

			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Code32");

			PDFTech.Barcodes.Barcode1D.Code32 oCode32 = new PDFTech.Barcodes.Barcode1D.Code32("1112345678", UnitOfMeasure.Millimeter);
			if (oCode32.IsCodeValid())
			{
				oDocument.CurrentPage.Body.Add1DBarcode(oCode32, 130, nTop);
				nTop += 75;
			}

			// 6. Code39
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Code39");

			PDFTech.Barcodes.Barcode1D.Code39 oCode39 = new PDFTech.Barcodes.Barcode1D.Code39("1112345678", UnitOfMeasure.Millimeter);					
			if (oCode39.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oCode39, 130, nTop);
				nTop += 75;
			}

			// 7. Code93
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Code93");

			// From this row on, the data strings differ per symbology. Each is passed to its
			// constructor unchanged, and a string the type rejects removes only that barcode, not
			// the rest of the document.
			PDFTech.Barcodes.Barcode1D.Code93 oCode93 = new PDFTech.Barcodes.Barcode1D.Code93("12345678912", UnitOfMeasure.Millimeter);					
			if (oCode93.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oCode93, 130, nTop);
				nTop += 75;
			}
						
			// 8. DeutschePostIdentcode
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "DeutschePostIdentcode");

			PDFTech.Barcodes.Barcode1D.DeutschePostIdentcode oDeutschePostIdentcode = new PDFTech.Barcodes.Barcode1D.DeutschePostIdentcode("12345678912", UnitOfMeasure.Millimeter);					
			if (oDeutschePostIdentcode.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oDeutschePostIdentcode, 130, nTop);
				nTop += 75;
			}
						
			// 9. DeutschePostLeitcode
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "DeutschePostLeitcode");

			PDFTech.Barcodes.Barcode1D.DeutschePostLeitcode oDeutschePostLeitcode = new PDFTech.Barcodes.Barcode1D.DeutschePostLeitcode("1234567891234", UnitOfMeasure.Millimeter);					
			if (oDeutschePostLeitcode.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oDeutschePostLeitcode, 130, nTop);
				nTop += 75;
			}
			
			// 10. Ean13
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Ean13");

			PDFTech.Barcodes.Barcode1D.Ean13 oEan13 = new PDFTech.Barcodes.Barcode1D.Ean13("123456789123", UnitOfMeasure.Millimeter);					
			if (oEan13.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oEan13, 130, nTop);
				nTop += 75;
			}
						
			// 11. Ean8
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Ean8");

			PDFTech.Barcodes.Barcode1D.Ean8 oEan8 = new PDFTech.Barcodes.Barcode1D.Ean8("1234567", UnitOfMeasure.Millimeter);					
			if (oEan8.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oEan8, 130, nTop);
				nTop += 75;
			}
							
			// Eleven 1D samples fill the first page. After NewPage, every CurrentPage.Body call
			// writes to the new page.
			oDocument.NewPage();
			
			// The offset restarts at 0 rather than 30 because no heading is drawn on this page. If
			// all eleven rows here (12 to 22) are valid, the offset ends at 0 + 11 × 75 = 825.
			nTop = 0;
			
			// 12. Industrial2of5
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Industrial2of5");

			PDFTech.Barcodes.Barcode1D.Industrial2of5 oIndustrial2of5 = new PDFTech.Barcodes.Barcode1D.Industrial2of5("123456789", UnitOfMeasure.Millimeter);					
			if (oIndustrial2of5.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oIndustrial2of5, 130, nTop);
				nTop += 75;
			}

			// 13. Interleaved2of5
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Interleaved2of5");

			PDFTech.Barcodes.Barcode1D.Interleaved2of5 oInterleaved2of5 = new PDFTech.Barcodes.Barcode1D.Interleaved2of5("1234567890123", UnitOfMeasure.Millimeter);					
			if (oInterleaved2of5.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oInterleaved2of5, 130, nTop);
				nTop += 75;
			}
						
			// 14. Isbn
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Isbn");

			// Isbn and Ismn receive the same ten-digit string, and each type runs its own
			// IsCodeValid on it.
			PDFTech.Barcodes.Barcode1D.Isbn oIsbn = new PDFTech.Barcodes.Barcode1D.Isbn("9756856009", UnitOfMeasure.Millimeter);					
			if (oIsbn.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oIsbn, 130, nTop);
				nTop += 75;
			}
						
			// 15. Ismn
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Ismn");

			PDFTech.Barcodes.Barcode1D.Ismn oIsmn = new PDFTech.Barcodes.Barcode1D.Ismn("9756856009", UnitOfMeasure.Millimeter);					
			if (oIsmn.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oIsmn, 130, nTop);
				nTop += 75;
			}		
			
			// 16. Issn
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Issn");

			PDFTech.Barcodes.Barcode1D.Issn oIssn = new PDFTech.Barcodes.Barcode1D.Issn("12345678", UnitOfMeasure.Millimeter);					
			if (oIssn.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oIssn, 130, nTop);
				nTop += 75;
			}
						
			// 17. Itf14
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Itf14");

			PDFTech.Barcodes.Barcode1D.Itf14 oItf14 = new PDFTech.Barcodes.Barcode1D.Itf14("1234567891234", UnitOfMeasure.Millimeter);					
			if (oItf14.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oItf14, 130, nTop);
				nTop += 75;
			}
						
			// 18. Jan13
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Jan13");

			PDFTech.Barcodes.Barcode1D.Jan13 oJan13 = new PDFTech.Barcodes.Barcode1D.Jan13("493456789123", UnitOfMeasure.Millimeter);					
			if (oJan13.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oJan13, 130, nTop);
				nTop += 75;
			}
						
			// 19. Jan8
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Jan8");

			PDFTech.Barcodes.Barcode1D.Jan8 oJan8 = new PDFTech.Barcodes.Barcode1D.Jan8("4934567", UnitOfMeasure.Millimeter);					
			if (oJan8.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oJan8, 130, nTop);
				nTop += 75;
			}
						
			// 20. Msi
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Msi");

			PDFTech.Barcodes.Barcode1D.Msi oMsi = new PDFTech.Barcodes.Barcode1D.Msi("123456789", UnitOfMeasure.Millimeter);					
			if (oMsi.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oMsi, 130, nTop);
				nTop += 75;
			}
						
			// 21. NumlyNumber
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "NumlyNumber");

			PDFTech.Barcodes.Barcode1D.NumlyNumber oNumlyNumber = new PDFTech.Barcodes.Barcode1D.NumlyNumber("1234567890123456789", UnitOfMeasure.Millimeter);					
			if (oNumlyNumber.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oNumlyNumber, 130, nTop);
				nTop += 75;
			}
							
			// 22. Opc
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Opc");

			PDFTech.Barcodes.Barcode1D.Opc oOpc = new PDFTech.Barcodes.Barcode1D.Opc("123456789", UnitOfMeasure.Millimeter);					
			if (oOpc.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oOpc, 130, nTop);
				nTop += 75;
			}
			
			oDocument.NewPage();

			// Third 1D page, again starting at 0. Rows 23 to 33 end at 825 if all are valid.
			nTop = 0;
			
			// 23. Pharmacode
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Pharmacode");

			PDFTech.Barcodes.Barcode1D.Pharmacode oPharmacode = new PDFTech.Barcodes.Barcode1D.Pharmacode("12345", UnitOfMeasure.Millimeter);					
			if (oPharmacode.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oPharmacode, 130, nTop);
				nTop += 75;
			}
						
			// 24. Planet
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);			
			// Unlike the other labels, the Planet and Postnet labels are drawn at nTop itself,
			// level with the top of the barcode instead of 10 below it.
			oDocument.CurrentPage.Body.TextOut(0, nTop, 0, "Planet");
			
			PDFTech.Barcodes.Barcode1D.Planet oPlanet = new PDFTech.Barcodes.Barcode1D.Planet("40123456789012", UnitOfMeasure.Millimeter);					
			if (oPlanet.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oPlanet, 130, nTop);
				nTop += 75;
			}
						
			// 25. Postnet
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);			
			// Uses the same label placement as Planet. Changing it to nTop + 10 would match every
			// other 1D row.
			oDocument.CurrentPage.Body.TextOut(0, nTop, 0, "Postnet");

			PDFTech.Barcodes.Barcode1D.Postnet oPostnet = new PDFTech.Barcodes.Barcode1D.Postnet("12345", UnitOfMeasure.Millimeter);					
			if (oPostnet.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oPostnet, 130, nTop);
				nTop += 75;
			}
			
			// 26. Pzn
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Pzn");

			PDFTech.Barcodes.Barcode1D.Pzn oPzn = new PDFTech.Barcodes.Barcode1D.Pzn("123456", UnitOfMeasure.Millimeter);					
			if (oPzn.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oPzn, 130, nTop);
				nTop += 75;
			}
						
			// 27. RoyalMail
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "RoyalMail");

			PDFTech.Barcodes.Barcode1D.RoyalMail oRoyalMail = new PDFTech.Barcodes.Barcode1D.RoyalMail("ABC123", UnitOfMeasure.Millimeter);					
			if (oRoyalMail.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oRoyalMail, 130, nTop);
				nTop += 75;
			}

			// 28. Kix
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Kix");

			PDFTech.Barcodes.Barcode1D.Kix oKix = new PDFTech.Barcodes.Barcode1D.Kix("1231FZ13XHS", UnitOfMeasure.Millimeter);					
			if (oKix.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oKix, 130, nTop);
				nTop += 75;
			}
			
			// 29. Scc14
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Scc14");

			PDFTech.Barcodes.Barcode1D.Scc14 oScc14 = new PDFTech.Barcodes.Barcode1D.Scc14("013456789012345", UnitOfMeasure.Millimeter);					
			if (oScc14.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oScc14, 130, nTop);
				nTop += 75;
			}
					
			// 30. SingaporePost
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "SingaporePost");

			PDFTech.Barcodes.Barcode1D.SingaporePost oSingaporePost = new PDFTech.Barcodes.Barcode1D.SingaporePost("123456", UnitOfMeasure.Millimeter);					
			if (oSingaporePost.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oSingaporePost, 130, nTop);
				nTop += 75;
			}
						
			// 31. Sscc18
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Sscc18");

			PDFTech.Barcodes.Barcode1D.Sscc18 oSscc18 = new PDFTech.Barcodes.Barcode1D.Sscc18("0012345678901234567", UnitOfMeasure.Millimeter);					
			if (oSscc18.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oSscc18, 130, nTop);
				nTop += 75;
			}
						
			// 32. SwissPostParcel
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "SwissPostParcel");

			PDFTech.Barcodes.Barcode1D.SwissPostParcel oSwissPostParcel = new PDFTech.Barcodes.Barcode1D.SwissPostParcel("123456789012345678", UnitOfMeasure.Millimeter);					
			if (oSwissPostParcel.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oSwissPostParcel, 130, nTop);
				nTop += 75;
			}
						
			// 33. Telepen
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Telepen");

			PDFTech.Barcodes.Barcode1D.Telepen oTelepen = new PDFTech.Barcodes.Barcode1D.Telepen("1234567890", UnitOfMeasure.Millimeter);
			// Encoding is set before the validity check, so the alphanumeric mode applies even
			// though the sample data contains only digits.
			oTelepen.Encoding = TelepenEncoding.Alphanumeric;
			if (oTelepen.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oTelepen, 130, nTop);
				nTop += 75;
			}

			// The last 1D page holds the remaining nine rows (34 to 42) and ends at 0 + 9 × 75 =
			// 675 if all are valid.
			oDocument.NewPage();

			nTop = 0;

			// 34. UccEan128
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "UccEan128");

			// The data string contains non-ASCII characters and is passed to the constructor
			// unchanged. IsCodeValid alone decides whether a barcode is drawn for it.
			PDFTech.Barcodes.Barcode1D.UccEan128 oUccEan128 = new PDFTech.Barcodes.Barcode1D.UccEan128("Ì8005000365Ê10123456", UnitOfMeasure.Millimeter);					
			if (oUccEan128.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oUccEan128, 130, nTop);
				nTop += 75;
			}
						
			// 35. Upc_E
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Upc_E");

			PDFTech.Barcodes.Barcode1D.Upc_E oUpc_E = new PDFTech.Barcodes.Barcode1D.Upc_E("01234567890", UnitOfMeasure.Millimeter);					
			if (oUpc_E.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oUpc_E, 130, nTop);
				nTop += 75;
			}
						
			// 36. UpcA
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "UpcA");

			PDFTech.Barcodes.Barcode1D.UpcA oUpcA = new PDFTech.Barcodes.Barcode1D.UpcA("01234567890", UnitOfMeasure.Millimeter);					
			if (oUpcA.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oUpcA, 130, nTop);
				nTop += 75;
			}
						
			// 37. UspsFim
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "UspsFim");

			// UspsFim and UspsHorizontalBars get no data string. Their content comes from the
			// property set on the next line, which must come before IsCodeValid.
			PDFTech.Barcodes.Barcode1D.UspsFim oUspsFim = new PDFTech.Barcodes.Barcode1D.UspsFim(UnitOfMeasure.Millimeter);
			// Choosing a different FIM value changes only this property. Position and row step
			// stay the same as in every other 1D row.
			oUspsFim.Pattern = FIM.FIM_B;
			if (oUspsFim.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oUspsFim, 130, nTop);
				nTop += 75;
			}
					
			// 38. UspsHorizontalBars
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "UspsHorizontalBars");

			PDFTech.Barcodes.Barcode1D.UspsHorizontalBars oUspsHorizontalBars = new PDFTech.Barcodes.Barcode1D.UspsHorizontalBars(UnitOfMeasure.Millimeter);
			// Count is assigned before the validity check, so the check runs on the value 9.
			oUspsHorizontalBars.Count = 9;
			if (oUspsHorizontalBars.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oUspsHorizontalBars, 130, nTop);
				nTop += 75;
			}
						
			// 39. IntelligentMail
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Intelligent Mail");

			// The label text contains a space while the type name does not. Labels are free text
			// and need not match the class.
			PDFTech.Barcodes.Barcode1D.IntelligentMail oIntelligentMail = new PDFTech.Barcodes.Barcode1D.IntelligentMail("12345678901234567890", UnitOfMeasure.Millimeter);
			if (oIntelligentMail.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oIntelligentMail, 130, nTop);
				nTop += 75;
			}
						
			// 40. UspsPicUccEan128
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "UspsPicUccEan128");

			PDFTech.Barcodes.Barcode1D.UspsPicUccEan128 oUspsPicUccEan128 = new PDFTech.Barcodes.Barcode1D.UspsPicUccEan128("9112345678901234567890", UnitOfMeasure.Millimeter);					
			if (oUspsPicUccEan128.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oUspsPicUccEan128, 130, nTop);
				nTop += 75;
			}
						
			// 41. UspsSackLabel
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "UspsSackLabel");

			PDFTech.Barcodes.Barcode1D.UspsSackLabel oUspsSackLabel = new PDFTech.Barcodes.Barcode1D.UspsSackLabel("12345678", UnitOfMeasure.Millimeter);					
			if (oUspsSackLabel.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oUspsSackLabel, 130, nTop);
				nTop += 75;
			}
						
			// 42. UspsTrayLabel
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "UspsTrayLabel");

			PDFTech.Barcodes.Barcode1D.UspsTrayLabel oUspsTrayLabel = new PDFTech.Barcodes.Barcode1D.UspsTrayLabel("1234567890", UnitOfMeasure.Millimeter);					
			if (oUspsTrayLabel.IsCodeValid())
			{					
				oDocument.CurrentPage.Body.Add1DBarcode(oUspsTrayLabel, 130, nTop);
				nTop += 75;
			}
				
						
			////////////////////2d symbologies//////////////////////////
			oDocument.NewPage();

			// The 2D page starts at 50 and uses a step per symbology instead of a fixed 75. If all
			// rows are valid the offset goes 50 → 180 (AztecCode, +130) → 400 (Code16k, +220) →
			// 530 → 660 → 790.
			nTop = 50;
			// The heading uses Times New Roman 12. Every label below switches back to Arial 9
			// first, which is why the per-label SetActiveFont calls matter on this page.
			oDocument.CurrentPage.Body.SetActiveFont("Times New Roman", PDFFontStyles.Regular, 12);
			oDocument.CurrentPage.Body.SetTextAlignment(TextAlign.Center);
			oDocument.CurrentPage.Body.AddText("2D SYMBOLOGIES");
			
			// 1. AztecCode Barcode
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "AztecCode");

			PDFTech.Barcodes.Barcode2D.AztecCode oAztecCode = new PDFTech.Barcodes.Barcode2D.AztecCode("1234567890 PDFTech", UnitOfMeasure.Millimeter);			
			// ModuleSize is set before IsCodeValid and before placement, so both see the same
			// value. AztecCode, DataMatrix, QRCode and Semacode all use 5.
			oAztecCode.ModuleSize = 5;
			if (oAztecCode.IsCodeValid())
			{
				oDocument.CurrentPage.Body.Add2DBarcode(oAztecCode, 130, nTop);
				nTop += 130;
			}
			
			// 2. Code16k Barcode
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Code16k");

			PDFTech.Barcodes.Barcode2D.Code16k oCode16k = new PDFTech.Barcodes.Barcode2D.Code16k("1234567890 PDFTech", UnitOfMeasure.Millimeter);
			// Mode is chosen before the validity check. Code16k gets the largest step on this
			// page, 220.
			oCode16k.Mode = Code16kMode.Mode1;
			if (oCode16k.IsCodeValid())
			{
				oDocument.CurrentPage.Body.Add2DBarcode(oCode16k, 130, nTop);
				nTop += 220;
			}
						
			// 3. CompactPdf417 Barcode
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "CompactPdf417");

			PDFTech.Barcodes.Barcode2D.CompactPdf417 oCompactPdf417 = new PDFTech.Barcodes.Barcode2D.CompactPdf417("1234567890 PDFTech", UnitOfMeasure.Millimeter);
			// Ratio is assigned before validation, like the other properties. CompactPdf417,
			// MacroPdf417 and PDF417 use 15, and MicroPdf417 uses 3.
			oCompactPdf417.Ratio = 15;
			if (oCompactPdf417.IsCodeValid())
			{
				oDocument.CurrentPage.Body.Add2DBarcode(oCompactPdf417, 130, nTop);
				nTop += 130;
			}
										
			// 4. DataMatrix Barcode
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "DataMatrix");

			PDFTech.Barcodes.Barcode2D.DataMatrix oDataMatrix = new PDFTech.Barcodes.Barcode2D.DataMatrix("1234567890 PDFTech", UnitOfMeasure.Millimeter);			
			oDataMatrix.ModuleSize = 5;
			if (oDataMatrix.IsCodeValid())
			{
				oDocument.CurrentPage.Body.Add2DBarcode(oDataMatrix, 130, nTop);
				nTop += 130;
			}
			
			// 5. MacroPdf417 Barcode
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "MacroPdf417");

			PDFTech.Barcodes.Barcode2D.MacroPdf417 oMacroPdf417 = new PDFTech.Barcodes.Barcode2D.MacroPdf417("1234567890 PDFTech", UnitOfMeasure.Millimeter);
			oMacroPdf417.Ratio = 15;
			if (oMacroPdf417.IsCodeValid())
			{
				oDocument.CurrentPage.Body.Add2DBarcode(oMacroPdf417, 130, nTop);
				nTop += 130;
			}

			// After five 2D rows, a new page holds the remaining four.
			oDocument.NewPage();
			
			// Restarts at 0 with no heading. The four rows advance 0 → 210 → 340 → 490 → 640 when
			// all are valid.
			nTop = 0;
			
			// 6. MicroPdf417 Barcode
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "MicroPdf417");

			PDFTech.Barcodes.Barcode2D.MicroPdf417 oMicroPdf417 = new PDFTech.Barcodes.Barcode2D.MicroPdf417("1234567890 PDFTech", UnitOfMeasure.Millimeter);
			oMicroPdf417.Ratio = 3;
			// BarWidth, like Ratio, is assigned before IsCodeValid, so the validity check runs on
			// the final settings.
			oMicroPdf417.BarWidth = 2;			
			if (oMicroPdf417.IsCodeValid())
			{
				oDocument.CurrentPage.Body.Add2DBarcode(oMicroPdf417, 130, nTop);
				nTop += 210;
			}
					
			// 7. PDF417 Barcode
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "PDF417");

			PDFTech.Barcodes.Barcode2D.PDF417 oPdf417 = new PDFTech.Barcodes.Barcode2D.PDF417("1234567890 PDFTech", UnitOfMeasure.Millimeter);
			oPdf417.Ratio = 15;
			// Truncated is set only on this PDF417 sample. CompactPdf417 and MacroPdf417 are left
			// at whatever their types use by default.
			oPdf417.Truncated = true;
			if (oPdf417.IsCodeValid())
			{
				oDocument.CurrentPage.Body.Add2DBarcode(oPdf417, 130, nTop);
				nTop += 130;
			}
						
			// 8. QRCode Barcode
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "QRCode");

			PDFTech.Barcodes.Barcode2D.QRCode oQRCode = new PDFTech.Barcodes.Barcode2D.QRCode("1234567890 PDFTech", UnitOfMeasure.Millimeter);			
			oQRCode.ModuleSize = 5;
			if (oQRCode.IsCodeValid())
			{
				oDocument.CurrentPage.Body.Add2DBarcode(oQRCode, 130, nTop);
				// The QRCode and Semacode rows advance by 150, more than the 130 used for
				// AztecCode and DataMatrix.
				nTop += 150;
			}
						
			// 9. Semacode Barcode
			oDocument.CurrentPage.Body.SetActiveFont("Arial", PDFFontStyles.Regular, 9);
			oDocument.CurrentPage.Body.TextOut(0, nTop + 10, 0, "Semacode");

			// Semacode receives a link-style string instead of the digits-and-text sample that the
			// other 2D types share.
			PDFTech.Barcodes.Barcode2D.Semacode oSemacode = new PDFTech.Barcodes.Barcode2D.Semacode("http://www.barcode-demo.example", UnitOfMeasure.Millimeter);			
			oSemacode.ModuleSize = 5;
			if (oSemacode.IsCodeValid())
			{
				oDocument.CurrentPage.Body.Add2DBarcode(oSemacode, 130, nTop);
				nTop += 150;
			}
							
			// Add page footer
			oDocument.PageFooter.Shapes.DrawLine(new PDFPen());
			// A line is drawn first and the text added after it, mirroring the header, which adds
			// text first and then its line.
			oDocument.PageFooter.AddText("Barcode Sample");
			
			// Arguments 0 and 1 are passed as given. The style and prefix are set on the returned
			// range object, so they must follow this call.
			PageNumberingRange oRange = oDocument.AddNumberingRange(0, 1);
			// Style and prefix together control how each page number in this range is written,
			// with the word "Page " in front.
			oRange.NumberingStyle = NumberingStyle.Numeric1;
			oRange.PageNumberPrefix = "Page ";
			
			// Save returns false on failure, and the document's Error text is then shown in a
			// message box. Failure is reported only this way, since the method has no return
			// value.
			if (!oDocument.Save())
				MessageBox.Show(oDocument.Error);
		}
	}
}
