// Stand-in for the OLE DB XML provider MSDAOSP (Provider=MSDAOSP;Data Source=MSXML2.DSOControl),
// which Mono lacks: Mono's System.Data.OleDb throws "OleDb is not implemented".
// Compiled into TormeDor as source; the compiler prefers these types to System.Data's (CS0436).
// Only the members Tables.cs and TablesWithImages.cs call are declared.
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        // The XML provider opens each file when a command is run: nothing to do here.
        public void Open() { }

        public void Close() { }
    }

    public class OleDbCommand
    {
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        // The path of the XML file.
        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }
    }

    // Reads the XML file as the XML DSO did: the root element is not represented, each child of the root is a row
    // of the top rowset; attributes and simple sub-elements are string columns (in order of first appearance), and a
    // sub-element that repeats or has attributes or sub-elements is a chapter: an Int32 column pointing into a child
    // table named <table><chapter>, which ends with a column of that name and is linked by a relation of that name.
    // Every rowset has a last column $Text.
    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet) { return Fill(dataSet, "Table"); }

        public int Fill(DataSet dataSet, string srcTable)
        {
            var xml = new XmlDocument();
            xml.Load(SelectCommand.CommandText);
            var rows = new List<XmlElement>();
            foreach (XmlNode node in xml.DocumentElement.ChildNodes)
                if (node is XmlElement) rows.Add((XmlElement)node);
            AddRowset(dataSet, srcTable, rows, null, null);
            return rows.Count;
        }

        static void AddRowset(DataSet dataSet, string name, List<XmlElement> rows, List<int> parentIds, DataColumn parentColumn)
        {
            // Columns in order of first appearance; chapters are the sub-elements that repeat or have structure.
            var columns = new List<string>();
            var chapters = new HashSet<string>();
            foreach (XmlElement row in rows)
            {
                foreach (XmlAttribute a in row.Attributes)
                    if (!columns.Contains(a.Name)) columns.Add(a.Name);
                var seen = new HashSet<string>();
                foreach (XmlNode node in row.ChildNodes)
                {
                    var e = node as XmlElement;
                    if (e == null) continue;
                    if (!columns.Contains(e.Name)) columns.Add(e.Name);
                    if (!seen.Add(e.Name) || e.HasAttributes || e.SelectSingleNode("*") != null) chapters.Add(e.Name);
                }
            }

            DataTable table = dataSet.Tables.Add(name);
            foreach (string column in columns)
            {
                DataColumn c = table.Columns.Add(column, chapters.Contains(column) ? typeof(int) : typeof(string));
                if (chapters.Contains(column)) c.AutoIncrement = true;
            }
            table.Columns.Add("$Text", typeof(string));
            DataColumn foreignKey = parentColumn == null ? null : table.Columns.Add(name, typeof(int));

            var children = new Dictionary<string, List<XmlElement>>();
            var childParents = new Dictionary<string, List<int>>();
            foreach (string chapter in chapters)
            {
                children[chapter] = new List<XmlElement>();
                childParents[chapter] = new List<int>();
            }
            for (int i = 0; i < rows.Count; i++)
            {
                XmlElement row = rows[i];
                DataRow dataRow = table.NewRow();
                foreach (XmlAttribute a in row.Attributes) dataRow[a.Name] = a.Value;
                foreach (XmlNode node in row.ChildNodes)
                {
                    var e = node as XmlElement;
                    if (e == null) continue;
                    if (!chapters.Contains(e.Name)) dataRow[e.Name] = e.InnerText;
                    else
                    {
                        children[e.Name].Add(e);
                        childParents[e.Name].Add(table.Rows.Count);
                    }
                }
                dataRow["$Text"] = row.InnerText;
                if (foreignKey != null) dataRow[foreignKey] = parentIds[i];
                table.Rows.Add(dataRow);
            }

            foreach (string chapter in columns)
            {
                if (!chapters.Contains(chapter)) continue;
                // The chapter's Int32 values count the rows from 0, so the parent row index is its id.
                AddRowset(dataSet, name + chapter, children[chapter], childParents[chapter], table.Columns[chapter]);
            }
            if (parentColumn != null)
                dataSet.Relations.Add(name, parentColumn, foreignKey, false);
        }
    }
}
