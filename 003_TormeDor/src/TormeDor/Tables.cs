/*
 * Builds a PDF/A-1 sales report from four XML files. PrepareDataset loads the files into the
 * static dataset and links them with three relations. DrawTable then walks customers, orders,
 * items and parts and appends rows to the static table, keeping order and customer totals as
 * decimals. CreatePDF sets the columns before DrawTable runs and draws the heading before the
 * table. So PrepareDataset must run first, and the table must exist before DrawTable.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using PDFTech;
using System.Drawing;

namespace TormeDor
{
	class Tables
	{
        /// <summary>
        /// Filled by PrepareDataset and read by DrawTable through fixed table and relation indexes,
        /// so both methods depend on the same layout.
        /// </summary>
        static DataSet dataset;

        /// <summary>
        /// Created and styled in CreatePDF and filled row by row in DrawTable.
        /// </summary>
        static Table table;

        public static void CreatePDF()
        {
            


            // DrawTable reads the dataset, so this has to come first.
            PrepareDataset();

            

            
			PDFCreationOptions options = new PDFCreationOptions();
			options.SetMargin(30,70,30,70);
            options.ComplianceStandard = PDFStandards.PDF_A1;
			PDFDocument doc = new PDFDocument("../Output PDFs/Tables.pdf",options);
			// Display the PDF doc for viewing when it is generated.
			doc.AutoLaunch = true;

			PageNumberingRange pageRange = doc.AddNumberingRange(0,1);
			pageRange.PageNumberPrefix = "Page ";

			// The five widths add up to 60 + 64 + 245 + 104 + 280 = 753.
			table = new Table(5); //there are 5 cols in the grid
			table.style.borderWidth = 1;
			table.column(0).width = 60;
			table.column(1).width = 64;
			table.column(2).width = 245;
			table.column(3).width = 104;
			table.column(4).width = 280;

			table.style.fontSize = 10;
			// Bold is the table-wide default, and detail rows switch back to normal cell by cell.
			table.style.fontStyle = TableFontStyle.FONTSTYLE_BOLD;


            // The table is filled here but drawn only after the heading, so the heading sits above
            // it.
            DrawTable();
		
			// Draw the heading
			doc.CurrentPage.Body.SetActiveFont("Arial",PDFFontStyles.FONTSTYLE_BOLD,22);
			doc.CurrentPage.Body.SetTextAlignment(TextAlign.LINE_ALIGN_LEFT);
			doc.CurrentPage.Body.AddText("Sales Report");			
			doc.CurrentPage.Body.SetActiveFont("Arial",PDFFontStyles.FONTSTYLE_BOLD,15);			
			doc.CurrentPage.Body.AddText("\r\n");
			doc.CurrentPage.Body.DrawTable(table);
       
			if(!doc.Save())	MessageBox.Show(doc.Error);
			
        }


        /// <summary>
        /// For each customer this writes a merged company row with a thick top border. Each order
        /// of that customer then gets an order-number and date row, a column-heading row, one row
        /// per part and a "Total this order" row. A "Total this customer" row closes the customer.
        /// </summary>
        private static void DrawTable()
        {
            // "C" with en-US formats 1234.5m as "$1,234.50", whatever the machine's culture is.
            string currencyFormat = "C";
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.GetCultureInfo("en-us");
            // It depends on Tables[1] holding the customer rows that Relations[0] starts from.
            foreach (DataRow customer in dataset.Tables[1].Rows)
            {
                string strCompany = (string)customer["Company"];

                table.addRow();
                // rowCount - 1 is the row that addRow just appended, and every later cell call in
                // this method uses the same pattern.
                Row rw = table.row(table.rowCount - 1);
                rw.style.borderWidth = 0;
                rw.style.borderTopWidth = 2;
                table.cell(table.rowCount - 1, 0).Merge(CellMergeOption.HORIZONTAL_MERGE, 4);
                table.cell(table.rowCount - 1, 0).style.fontColor = Color.Navy;
                table.cell(table.rowCount - 1, 0).style.fontSize = 12;
                table.cell(table.rowCount - 1, 0).SetValue(strCompany);


                // Reset for each customer, then added to once per order after that order's total
                // is complete.
                decimal nCustomerTotal = 0m;

                // Relations[0] runs from Tables[1] column 0 to Tables[3] column 1, giving the
                // orders of this customer.
                DataRow[] orderRows = customer.GetChildRows(dataset.Relations[0]);
                
                
                foreach (DataRow order in orderRows)
                {
                   
                    // The fields are strings, and Parse uses the current culture, so a value that
                    // isn't numeric or a date throws FormatException.
                    double nOrderNo = double.Parse((string)order["OrderNo"]);
                    DateTime dtOrderDate = DateTime.Parse((string)order["SaleDate"]);
                    // Reset for each order and summed from the list prices of its parts.
                    decimal nOrderTotal = 0m;
                

                    table.addRow();
                    rw = table.row(table.rowCount - 1);
                    rw.style.borderWidth = 0;

                    table.cell(table.rowCount - 1, 0).Merge(CellMergeOption.HORIZONTAL_MERGE, 1);
                    table.cell(table.rowCount - 1, 0).style.textAlign = TextAlignment.Center;
                    (table.cell(table.rowCount - 1, 0)).SetValue("Order no: "+nOrderNo.ToString());


                    table.cell(table.rowCount - 1, 2).style.textAlign = TextAlignment.Right;
                    (table.cell(table.rowCount - 1, 2)).SetValue("Date: "+dtOrderDate.ToShortDateString());



                    table.addRow();
                    rw = table.row(table.rowCount - 1);
                    rw.style.borderWidth = 0;

                    table.cell(table.rowCount - 1, 1).style.textAlign = TextAlignment.Left;
                    (table.cell(table.rowCount - 1, 1)).SetValue("Part no");
                    // The bottom and right borders underline the column headings and separate
                    // them.
                    table.cell(table.rowCount - 1, 1).style.borderBottomWidth = 1;
                    table.cell(table.rowCount - 1, 1).style.borderRightWidth = 1;

                    table.cell(table.rowCount - 1, 2).style.textAlign = TextAlignment.Left;
                    (table.cell(table.rowCount - 1, 2)).SetValue("Description");
                    table.cell(table.rowCount - 1, 2).style.borderBottomWidth = 1;
                    table.cell(table.rowCount - 1, 2).style.borderRightWidth = 1;

                    table.cell(table.rowCount - 1, 3).style.textAlign = TextAlignment.Right;
                    (table.cell(table.rowCount - 1, 3)).SetValue("List price");
                    table.cell(table.rowCount - 1, 3).style.borderBottomWidth = 1;


                    // Relations[1] links order rows to their item rows.
                    DataRow[] itemRows = order.GetChildRows(dataset.Relations[1]);
                    foreach (DataRow item in itemRows)
                    {
                         // Relations[2] has the parts table as parent, so each item looks up its
                         // part. An item with no matching part adds no row and nothing to the
                         // total.
                         DataRow[] partNoRows = item.GetParentRows(dataset.Relations[2]);
                         foreach (DataRow partNoRow in partNoRows)
                         {
                            // For example, parts priced "10.00" and "5.50" give an order total of
                            // 15.50, printed as "$15.50".
                            nOrderTotal += decimal.Parse((string)partNoRow["ListPrice"]);

                            // Parsing through double drops leading zeros, so "0042" is printed as
                            // "42".
                            double nPartNo = double.Parse((string)partNoRow["PartNo"]);
						    string strDescription = (string)partNoRow["Description"];
						    decimal nListPrice = decimal.Parse((string)partNoRow["ListPrice"]);

						    table.addRow();
                            rw = table.row(table.rowCount - 1);
						    rw.style.borderWidth = 0;
				
						    table.cell(table.rowCount-1,1).style.textAlign = TextAlignment.Left;
						    // Overrides the bold table default so detail rows read as normal text.
						    table.cell(table.rowCount-1,1).style.fontStyle = TableFontStyle.FONTSTYLE_NORMAL;
						    (table.cell(table.rowCount-1,1)).SetValue(nPartNo.ToString());
				
						    table.cell(table.rowCount-1,2).style.textAlign = TextAlignment.Left;
				            table.cell(table.rowCount-1,2).style.fontStyle = TableFontStyle.FONTSTYLE_NORMAL;
						    table.cell(table.rowCount-1,2).SetValue(strDescription);
				
						    table.cell(table.rowCount-1,3).style.textAlign = TextAlignment.Right;
						    table.cell(table.rowCount-1,3).style.fontStyle = TableFontStyle.FONTSTYLE_NORMAL;
						    (table.cell(table.rowCount-1,3)).SetValue(nListPrice.ToString(currencyFormat, culture));						   

					    }
                       

                    }

                    // The bottom border on this row closes off the order block.
                    table.addRow();
                    rw = table.row(table.rowCount - 1);
					rw.style.borderWidth = 0;		
					rw.style.borderBottomWidth = 1;
					table.cell(table.rowCount-1,0).Merge(CellMergeOption.HORIZONTAL_MERGE,2);
					table.cell(table.rowCount-1,0).style.textAlign = TextAlignment.Right;
					(table.cell(table.rowCount-1,0)).SetValue("Total this order");
					table.cell(table.rowCount-1,3).style.textAlign = TextAlignment.Right;
					(table.cell(table.rowCount-1,3)).SetValue(nOrderTotal.ToString(currencyFormat,culture));

                    // The customer total is updated only after the order's part loop has finished.
                    nCustomerTotal += nOrderTotal;

                }


                table.addRow();
                rw = table.row(table.rowCount - 1);
				rw.style.borderWidth = 0;				
				table.cell(table.rowCount-1,0).Merge(CellMergeOption.HORIZONTAL_MERGE,2);
				table.cell(table.rowCount-1,0).style.textAlign = TextAlignment.Right;
				(table.cell(table.rowCount-1,0)).SetValue("Total this customer");
				table.cell(table.rowCount-1,3).style.textAlign = TextAlignment.Right;
				(table.cell(table.rowCount-1,3)).SetValue(nCustomerTotal.ToString(currencyFormat,culture));

            }

        }



        /// <summary>
        /// Reads customer, orders, items and parts XML through the OLE DB provider, one Fill per
        /// file into the shared dataset, then replaces any relations with exactly three, so
        /// Relations[0..2] match what DrawTable expects.
        /// </summary>
        private static void PrepareDataset()
        {
            // This is the parent of the working directory. At a drive root Parent is null and this
            // line throws.
            string appPath = new DirectoryInfo(System.Environment.CurrentDirectory).Parent.FullName;


            OleDbConnection myConnection = new OleDbConnection("Provider=MSDAOSP;Data Source=MSXML2.DSOControl;");
            OleDbCommand myCommand1 = new OleDbCommand(appPath+"/Resources/customer.xml", myConnection);
            OleDbCommand myCommand2 = new OleDbCommand(appPath+"/Resources/orders.xml", myConnection);
            OleDbCommand myCommand3 = new OleDbCommand(appPath + "/Resources/ITEMS.xml", myConnection);
            OleDbCommand myCommand4 = new OleDbCommand(appPath + "/Resources/parts.xml", myConnection);
            OleDbDataAdapter myDataAdapter = new OleDbDataAdapter();
            dataset = new DataSet();

            // One open connection serves all four adapters until it is closed after the last Fill.
            myConnection.Open();

            myDataAdapter.SelectCommand = myCommand1;
            myDataAdapter.Fill(dataset, "customer");

            OleDbDataAdapter adapter2 = new OleDbDataAdapter();
            adapter2.SelectCommand = myCommand2;
            adapter2.Fill(dataset, "orders");

            OleDbDataAdapter adapter3 = new OleDbDataAdapter();
            adapter3.SelectCommand = myCommand3;
            adapter3.Fill(dataset, "items");

            OleDbDataAdapter adapter4 = new OleDbDataAdapter();
            adapter4.SelectCommand = myCommand4;
            adapter4.Fill(dataset, "parts");

            myConnection.Close();

            // Clearing first makes the three relations added next occupy indexes 0, 1 and 2.
            dataset.Relations.Clear();
            // Relations.Add adds constraints by default, so each parent column must hold unique
            // values or this throws.
            dataset.Relations.Add(dataset.Tables[1].Columns[0], dataset.Tables[3].Columns[1]);
            dataset.Relations.Add(dataset.Tables[3].Columns[0], dataset.Tables[5].Columns[0]);
            // Here parts (Tables[7]) is the parent and items (Tables[5] column 2) the child, which
            // is why DrawTable uses GetParentRows.
            dataset.Relations.Add(dataset.Tables[7].Columns[0], dataset.Tables[5].Columns[2]);
        }
    }
}
