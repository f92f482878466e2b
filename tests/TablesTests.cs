// The table samples (Tables, TablesWithImages, Links) and the OLE DB stand-in they read their XML through.
extern alias TormeDorApp;

using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;
using OleDb = TormeDorApp::System.Data.OleDb;

namespace Tests
{
    /// <summary>
    /// Expected totals and counts are computed from the same Resources XML the samples read, then
    /// compared with the text PdfPig extracts.
    /// </summary>
    public class TablesTests
    {
        static readonly string Resources = Path.Combine(TormeDorTests.Root, "003_TormeDor", "Resources");

        /// <summary>
        /// Records are the elements two levels below the root, and their attributes hold the
        /// fields.
        /// </summary>
        static IEnumerable<XElement> Records(string file)
        {
            return XDocument.Load(Path.Combine(Resources, file)).Root.Elements().Elements();
        }

        /// <summary>
        /// A missing attribute gives null, because converting a null XAttribute to string yields
        /// null.
        /// </summary>
        static string Field(XElement record, string name) { return (string)record.Attribute(name); }

        [Fact]
        public void TablesTotalsEachCustomersOrders()
        {
            string path = TormeDorTests.Output("Tables.pdf");
            TormeDorApp::TormeDor.Tables.CreatePDF();

            // List prices parse with the invariant culture, so "." is the decimal point on any
            // machine; a repeated PartNo makes ToDictionary throw.
            var prices = Records("parts.xml").ToDictionary(p => Field(p, "PartNo"), p => decimal.Parse(Field(p, "ListPrice"), CultureInfo.InvariantCulture));
            string text;
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(path))
                text = string.Join(" ", pdf.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
            foreach (XElement customer in Records("customer.xml"))
            {
                var orders = Records("orders.xml").Where(o => Field(o, "CustNo") == Field(customer, "CustNo")).Select(o => Field(o, "OrderNo")).ToList();
                // Each item adds its part's list price once, with no quantity. Orders holding
                // parts at 10 and 5.5 give 15.5, shown as "$15.50" in the en-US currency format.
                decimal total = Records("ITEMS.xml").Where(i => orders.Contains(Field(i, "OrderNo"))).Sum(i => prices[Field(i, "PartNo")]);
                // The lazy .*? takes the first "Total this customer" after the company's name, and
                // \S+ captures the amount up to the next space.
                Match shown = Regex.Match(text, Regex.Escape(Field(customer, "Company")) + " .*?Total this customer (\\S+)");
                Assert.Equal(total.ToString("C", CultureInfo.GetCultureInfo("en-US")), shown.Groups[1].Value);
            }
        }

        [Fact]
        public void TablesWithImagesRepeatsTheHeaderOnEachPage()
        {
            string path = TormeDorTests.Output("TablesWithImages.pdf");
            TormeDorApp::TormeDor.TablesWithImages.CreatePDF();

            int clients = 0;
            using (var pdf = UglyToad.PdfPig.PdfDocument.Open(path))
            {
                Assert.True(pdf.NumberOfPages > 1);
                foreach (var page in pdf.GetPages())
                {
                    var words = page.GetWords().Select(w => w.Text).ToList();
                    Assert.Equal("Clients", words[0]);
                    // Each client's picture is on the page of the client's name.
                    int names = Records("CLIENTS.xml").Count(c => words.Contains(Field(c, "LAST_NAME")));
                    Assert.Equal(names, page.GetImages().Count());
                    clients += names;
                }
            }
            Assert.Equal(Records("CLIENTS.xml").Count(), clients);
        }

        [Fact]
        public void LinksMakesLinksOfTheFourActions()
        {
            string path = TormeDorTests.Output("Links.pdf");
            TormeDorApp::TormeDor.Links.CreatePDF();

            using (PdfDocument pdf = PdfReader.Open(path, PdfDocumentOpenMode.Import))
            {
                Assert.Equal(2, pdf.PageCount);
                var actions = new List<string>();
                var links = pdf.Pages[0].Annotations;
                for (int i = 0; i < links.Count; i++)
                {
                    PdfDictionary link = links[i];
                    Assert.Equal("/Link", link.Elements.GetName("/Subtype"));
                    // The /S of each link's /A dictionary gives the action type.
                    actions.Add(link.Elements.GetDictionary("/A").Elements.GetName("/S"));
                }
                // One over each of column 0's cells, one or more (a line each) over each text link of column 1.
                foreach (string action in new[] { "/URI", "/Launch", "/GoTo", "/GoToR" })
                    Assert.True(actions.Count(a => a == action) >= 2, action);
            }
        }

        [Fact]
        public void OleDbFillAddsTheRecordsAsAChildTable()
        {
            var adapter = new OleDb.OleDbDataAdapter();
            // The command text is the XML file's path, not a query.
            adapter.SelectCommand = new OleDb.OleDbCommand(Path.Combine(Resources, "CLIENTS.xml"), new OleDb.OleDbConnection("Provider=MSDAOSP;"));
            var data = new DataSet();
            adapter.Fill(data);

            // Table 0 holds the single parent row, and table 1 holds the records linked to it by
            // the TableROW relation. BIRTH_DATE stays a string rather than a parsed date.
            DataTable clients = data.Tables[1];
            Assert.Equal("TableROW", clients.TableName);
            Assert.Equal(Records("CLIENTS.xml").Count(), clients.Rows.Count);
            Assert.Equal("LAST_NAME", clients.Columns[0].ColumnName);
            Assert.Equal(typeof(string), clients.Columns["BIRTH_DATE"].DataType);
            DataRelation relation = data.Relations["TableROW"];
            Assert.Same(data.Tables[0], relation.ParentTable);
            Assert.Equal(clients.Rows.Count, data.Tables[0].Rows[0].GetChildRows(relation).Length);
        }
    }
}
