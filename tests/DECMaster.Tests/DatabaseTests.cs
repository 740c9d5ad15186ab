using System;
using System.Data;
using System.Data.SQLite;
using DECMaster;
using GARDATRA;
using Xunit;

namespace DECMaster.Tests
{
    /// <summary>
    /// GARDATRA's backends beside the SQLite one the program uses, and CleanupSQL.RestPSNSort.
    /// </summary>
    public class DatabaseTests
    {
        [Fact]
        public void MySQLBackendWritesAndReadsATable()
        {
            // The throw-away server of .ci/run; the setting points at it, on this machine by default.
            string Host0 = Environment.GetEnvironmentVariable("DECMASTER_MYSQL_HOST") ?? "localhost";
            string Port0 = Environment.GetEnvironmentVariable("DECMASTER_MYSQL_PORT") ?? "3307";
            IXTADORDatabaseMySQL DB0 = new IXTADORDatabaseMySQL("Packages");
            DB0.SetConnection("Server=" + Host0 + ";Port=" + Port0 + ";Database=decmaster_test;UID=decmaster;PWD=decmaster;Pooling=false").Open();
            DB0.ExecuteSQLStatement("DROP TABLE IF EXISTS Packages");
            DB0.ExecuteSQLStatement("CREATE TABLE Packages (PackID INT PRIMARY KEY, PCode VARCHAR(10), PText VARCHAR(60))");
            DB0.ExecuteSQLStatement("INSERT INTO Packages VALUES (1, '4G', 'Box, fibreboard'), (2, '1A1', 'Drum, steel')");

            DataTable DT0 = DB0.GetDataSet("SELECT * FROM Packages ORDER BY PackID").Tables[0];
            Assert.Equal(2, DT0.Rows.Count);
            Assert.Equal("Drum, steel", DT0.Rows[1]["PText"]);
            Assert.Equal("4G", DB0.Return1Record("SELECT PCode FROM Packages WHERE PackID=1", "PCode"));
            Assert.True(DB0.RecordExists("SELECT PCode FROM Packages WHERE PCode='1A1'", "PCode"));
            Assert.False(DB0.RecordExists("SELECT PCode FROM Packages WHERE PCode='3H1'", "PCode"));
            Assert.Equal(2, DB0.ReadRecordSet("SELECT PackID, PText FROM Packages ORDER BY PackID"));
            Assert.Equal("Box, fibreboard", ((System.Collections.ArrayList)DB0.GetData()[0])[1]);
            Assert.Contains("<PText>Drum, steel</PText>", DB0.ReadRecordSetToXML("SELECT * FROM Packages"));
            DB0.ExecuteSQLStatement("DROP TABLE Packages");
            DB0.CloseConnection();
        }

        [Fact]
        public void XMLBackendChangesTheFileItReads()
        {
            using (new Workplace())
            {
                // A table file as the backend writes it: the rows with their schema beside them.
                DataSet DS0 = new DataSet("ORDERS");
                DataTable DT0 = DS0.Tables.Add("ORDERS");
                DT0.Columns.Add("OID", typeof(int));
                DT0.Columns.Add("ITEM", typeof(string));
                DT0.Columns.Add("QTY", typeof(int));
                DT0.Rows.Add(1, "Drum", 2);
                DT0.Rows.Add(2, "Box", 5);
                DS0.WriteXmlSchema("ORDERS.xsd");
                DS0.WriteXml("ORDERS.xml");

                IXTADORDatabaseXML DB0 = new IXTADORDatabaseXML("ORDERS");
                DB0.SetConnection("ORDERS");
                Assert.Equal(2, DB0.GetDataSet("SELECT * FROM ORDERS").Tables[0].Rows.Count);
                DB0.ExecuteSQLStatement("INSERT INTO ORDERS (ITEM, QTY) VALUES ('Jerrican', 4)");
                DB0.ExecuteSQLStatement("UPDATE ORDERS SET QTY=9 WHERE ITEM='Drum'");
                DB0.ExecuteSQLStatement("DELETE FROM ORDERS WHERE ITEM='Box'");
                DB0.CloseConnection();

                IXTADORDatabaseXML DB1 = new IXTADORDatabaseXML("ORDERS");
                DB1.SetConnection("ORDERS");
                DataTable DT1 = DB1.GetDataSet("SELECT * FROM ORDERS").Tables[0];
                Assert.Equal(2, DT1.Rows.Count);
                Assert.Equal("9", DB1.Return1Record("ITEM='Drum'", "QTY"));
                Assert.False(DB1.RecordExists("ITEM='Box'", "ITEM"));
                Assert.Equal("Jerrican", DB1.Return1Record("OID=3", "ITEM"));
                Assert.Equal("4", DB1.Return1Record("OID=3", "QTY"));
            }
        }

        [Fact]
        public void RestPSNSortRebuildsTheSortKeyOfEveryRow()
        {
            using (new Workplace())
            {
                using (SQLiteConnection Con0 = new SQLiteConnection("Data Source=DGL.db3;"))
                {
                    Con0.Open();
                    new SQLiteCommand("UPDATE DGL SET PSNSort=''", Con0).ExecuteNonQuery();
                }
                CleanupSQL.RestPSNSort();
                DGL DGL0 = new DGL();
                Assert.Equal("AEROSOLSFLAMMABLE", DGL0.GetDGLByPSN("Aerosols, flammable")[0]["PSNSort"]);
                Assert.Equal("LITHIUMIONBATTERIES", DGL0.GetDGLByPSN("Lithium ion batteries")[0]["PSNSort"]);
            }
        }
    }
}
