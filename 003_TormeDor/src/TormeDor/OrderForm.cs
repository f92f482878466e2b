/*
 * Fills a PDF order-form template with data read from an XML order. Five nodes are selected from
 * the XML, the blank default page is removed and the template PDF is loaded. Each value is then
 * written with TextOut at fixed coordinates. Every selected node and every attribute that is read
 * must exist. SelectSingleNode returns null for a missing path and Attributes[...] returns null
 * for a missing attribute, so either case ends in a NullReferenceException on .Value. A failed
 * save shows doc.Error.
 */
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

using PDFTech;

namespace TormeDor
{
    class OrderForm
    {
        public static void CreatePDF()
        {
            // read the xml file
            XmlDocument xml = new XmlDocument();
            xml.Load("../Resources/order.xml");

            // parse the xml document into the structured data nodes
            XmlNode orderby = xml.SelectSingleNode("/order/orderby");
            XmlNode shipto = xml.SelectSingleNode("/order/shipto");
            XmlNode items = xml.SelectSingleNode("/order/items");
            XmlNode totals = xml.SelectSingleNode("/order/total");
            XmlNode creditcard = xml.SelectSingleNode("/order/creditcard");

            // create the pdf document
            PDFCreationOptions opts = new PDFCreationOptions();

            // set all margins to 0
            opts.SetMargin(0, 0, 0, 0);

            // set output path and load a template pdf
            PDFDocument doc = new PDFDocument("../Output PDFs/OrderForm.pdf", opts);
            doc.AutoLaunch = true;
            // delete the default page created on load
            doc.Pages.Delete(doc.CurrentPage);
            doc.LoadPdf("../Resources/orderform.pdf", "");

            // this is the template page
            PDFPage page = doc.CurrentPage;

            // set font
            page.Body.SetActiveFont("Tahoma", PDFFontStyles.Plain, 9, Charset.ANSI, Color.Navy);

            // write order by information
            int lineheight = 21;
            // Rows step down by lineheight. Name is at 60, Title and Date at 81, Company at 102
            // and Address at 123. City, State and Zip are at 124 because of the +1 nudge, and the
            // phone is at 144.
            int top = 60;
            int left = 333;			// x offset from upper left corner where text starts
            page.Body.TextOut(left, top, 0, orderby.Attributes["Name"].Value);
            top += lineheight;
            page.Body.TextOut(left, top, 0, orderby.Attributes["Title"].Value);
            page.Body.TextOut(left + 233, top, 0, orderby.Attributes["Date"].Value);
            top += lineheight;
            page.Body.TextOut(left, top, 0, orderby.Attributes["Company"].Value);
            top += lineheight;
            page.Body.TextOut(left, top, 0, orderby.Attributes["Address"].Value);
            top += lineheight;
            page.Body.TextOut(left, top + 1, 0, orderby.Attributes["City"].Value);
            page.Body.TextOut(left + 180, top + 1, 0, orderby.Attributes["State"].Value);
            page.Body.TextOut(left + 226, top + 1, 0, orderby.Attributes["Zip"].Value);
            top += lineheight;
            page.Body.TextOut(left + 26, top, 0, orderby.Attributes["DayTimePhone"].Value);

            // write ship to information
            lineheight = 21;
            top = 60;
            // The ship-to block repeats the order-by layout with the same offsets, shifted right
            // to x 725.
            left = 725;			// x offset from upper left corner where text starts
            page.Body.TextOut(left, top, 0, shipto.Attributes["Name"].Value);
            top += lineheight;
            page.Body.TextOut(left, top, 0, shipto.Attributes["Title"].Value);
            page.Body.TextOut(left + 233, top, 0, shipto.Attributes["Date"].Value);
            top += lineheight;
            page.Body.TextOut(left, top, 0, shipto.Attributes["Company"].Value);
            top += lineheight;
            page.Body.TextOut(left, top, 0, shipto.Attributes["Address"].Value);
            top += lineheight;
            page.Body.TextOut(left, top + 1, 0, shipto.Attributes["City"].Value);
            page.Body.TextOut(left + 180, top + 1, 0, shipto.Attributes["State"].Value);
            page.Body.TextOut(left + 226, top + 1, 0, shipto.Attributes["Zip"].Value);
            top += lineheight;
            page.Body.TextOut(left + 26, top, 0, shipto.Attributes["DayTimePhone"].Value);

            // write items
            lineheight = 21;
            top = 239;
            // Here i only counts items. It is reset and reused as the character index in the
            // credit card loops below.
            int i = 0;
            // Every child of items is treated as an item and must carry all seven attributes. A
            // child without attributes, such as a comment node, has null Attributes and throws.
            foreach (System.Xml.XmlNode node in items.ChildNodes)
            {
                // top is advanced before writing, so the first item lands at 260 and the second at
                // 281, below the starting value of 239.
                top += lineheight;
                page.Body.TextOut(306, top, 0, node.Attributes["number"].Value);
                page.Body.TextOut(375, top, 0, node.Attributes["description"].Value);
                page.Body.TextOut(705, top, 0, node.Attributes["other1"].Value);
                page.Body.TextOut(771, top, 0, node.Attributes["other2"].Value);
                // The x of each right-justified column is its right edge, so amounts of different
                // widths line up.
                page.Body.TextOut(865, top, 0, node.Attributes["costeach"].Value, HorJust.RIGHT, VertJust.TOP);
                page.Body.TextOut(931, top, 0, node.Attributes["quantity"].Value, HorJust.RIGHT, VertJust.TOP);
                page.Body.TextOut(998, top, 0, node.Attributes["itemtotal"].Value, HorJust.RIGHT, VertJust.TOP);
                i++;
            }

            top = 473;
            page.Body.TextOut(998, top, 0, totals.Attributes["TotalAmount"].Value, HorJust.RIGHT, VertJust.TOP);
            top += lineheight;
            page.Body.TextOut(998, top, 0, totals.Attributes["ShipCharge"].Value, HorJust.RIGHT, VertJust.TOP);
            top += lineheight;
            page.Body.TextOut(998, top, 0, totals.Attributes["TaxAmount"].Value, HorJust.RIGHT, VertJust.TOP);
            // Two rows are skipped here, so after the totals at 473, 494 and 515 the enclosed
            // total sits at 557.
            top += (lineheight * 2);
            page.Body.TextOut(998, top, 0, totals.Attributes["TotalAmountEnclosed"].Value, HorJust.RIGHT, VertJust.TOP);

            // write credit card info
            switch (creditcard.Attributes["CreditCardType"].Value)
            {
                // The card type is matched exactly and case-sensitively. Any other value marks no
                // box, since the switch has no default.
                case "DISCOVER":
                    page.Body.TextOut(376, 642, 0, "X");
                    break;
                case "MASTERCARD":
                    page.Body.TextOut(469, 642, 0, "X");
                    break;
                case "VISA":
                    page.Body.TextOut(565, 642, 0, "X");
                    break;
                case "AMERICANEXPRESS":
                    page.Body.TextOut(661, 642, 0, "X");
                    break;
            }

            string numberstring = creditcard.Attributes["CreditCardNumber"].Value;
            // Each character goes in its own box, 21 points apart. For example, character 3 of the
            // number is written at 352 + 3 * 21 = 415.
            for (i = 0; i < numberstring.Length; i++)
            {
                // write credit card number
                page.Body.TextOut(352 + (i * 21), 661, 0, numberstring.Substring(i, 1));
            }

            numberstring = creditcard.Attributes["CreditCardExpirationMonth"].Value;
            // The month and year use the same 21-point spacing, starting at 913 and 964.
            for (i = 0; i < numberstring.Length; i++)
            {
                // write credit card expiration month
                page.Body.TextOut(913 + (i * 21), 661, 0, numberstring.Substring(i, 1));
            }

            numberstring = creditcard.Attributes["CreditCardExpirationYear"].Value;
            for (i = 0; i < numberstring.Length; i++)
            {
                // write credit card expiration year
                page.Body.TextOut(964 + (i * 21), 661, 0, numberstring.Substring(i, 1));
            }

            // write po number
            page.Body.TextOut(372, 759, 0, orderby.Attributes["PONumber"].Value);

            // clear the reference to the xml document so the memory is released
            xml = null;

            if (!doc.Save())
                MessageBox.Show(doc.Error);
            
        }
    }
}
