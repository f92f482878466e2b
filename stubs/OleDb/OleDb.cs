// Stand-in for the OLE DB XML provider MSDAOSP (Provider=MSDAOSP;Data Source=MSXML2.DSOControl),
// which Mono lacks: Mono's System.Data.OleDb throws "OleDb is not implemented".
// Compiled into TormeDor as source; the compiler prefers these types to System.Data's (CS0436).
// Only the members Tables.cs and TablesWithImages.cs call are declared.
using System;
using System.Data;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public void Open()
        {
            throw new NotImplementedException("OLE DB XML provider");
        }

        public void Close()
        {
            throw new NotImplementedException("OLE DB XML provider");
        }
    }

    public class OleDbCommand
    {
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet)
        {
            throw new NotImplementedException("OLE DB XML provider");
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            throw new NotImplementedException("OLE DB XML provider");
        }
    }
}
