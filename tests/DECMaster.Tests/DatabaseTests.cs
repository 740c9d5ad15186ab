/*
 * Exercises the GARDATRA backends other than the one the program uses, plus
 * CleanupSQL.RestPSNSort. The MySQL test needs a reachable server, found from two environment
 * variables with localhost and port 3307 as defaults, and it creates and drops its own table. The
 * XML test writes table files into the Workplace, changes them through one backend instance and
 * reads the result through a new one, so it checks what reached the files. The SQLite and sort-key
 * tests work on DGL.db3.
 */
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
            string Connection0 = "Server=" + Host0 + ";Port=" + Port0 + ";Database=decmaster_test;UID=decmaster;PWD=decmaster;Pooling=false";
            DB0.SetConnection(Connection0).Open();
            // The table is dropped first so that one left by an earlier run does not make CREATE
            // fail.
            DB0.ExecuteSQLStatement("DROP TABLE IF EXISTS Packages");
            DB0.ExecuteSQLStatement("CREATE TABLE Packages (PackID INT PRIMARY KEY, PCode VARCHAR(10), PText VARCHAR(60))");
            DB0.ExecuteSQLStatement("INSERT INTO Packages VALUES (1, '4G', 'Box, fibreboard'), (2, '1A1', 'Drum, steel')");

            DataTable DT0 = DB0.GetDataSet("SELECT * FROM Packages ORDER BY PackID").Tables[0];
            Assert.Equal(2, DT0.Rows.Count);
            Assert.Equal("Drum, steel", DT0.Rows[1]["PText"]);
            Assert.Equal("4G", DB0.Return1Record("SELECT PCode FROM Packages WHERE PackID=1", "PCode"));
            Assert.True(DB0.RecordExists("SELECT PCode FROM Packages WHERE PCode='1A1'", "PCode"));
            Assert.False(DB0.RecordExists("SELECT PCode FROM Packages WHERE PCode='3H1'", "PCode"));
            // ReadRecordSet returns the row count and keeps one ArrayList per row, with columns in
            // select order, so [0][1] is PText of PackID 1.
            Assert.Equal(2, DB0.ReadRecordSet("SELECT PackID, PText FROM Packages ORDER BY PackID"));
            Assert.Equal("Box, fibreboard", ((System.Collections.ArrayList)DB0.GetData()[0])[1]);
            Assert.Contains("<PText>Drum, steel</PText>", DB0.ReadRecordSetToXML("SELECT * FROM Packages"));
            // The read-only methods refuse a change statement, also one that begins the query.
            Assert.Equal(0, DB0.ReadRecordSet("DELETE FROM Packages"));
            Assert.Equal(2, DB0.GetDataSet("SELECT * FROM Packages").Tables[0].Rows.Count);
            // The static form leaves the connection as it found it, so it can be called again.
            MySql.Data.MySqlClient.MySqlConnection Con0 = new MySql.Data.MySqlClient.MySqlConnection(Connection0);
            // The second update puts PCode back to '4G', so the table is unchanged, and the second
            // call also shows that the connection can be used again.
            IXTADORDatabaseMySQL.ExecuteSQLStatement("UPDATE Packages SET PCode='4H' WHERE PackID=1", Con0);
            IXTADORDatabaseMySQL.ExecuteSQLStatement("UPDATE Packages SET PCode='4G' WHERE PackID=1", Con0);
            Assert.Equal(ConnectionState.Closed, Con0.State);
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
                // A new instance reads the same file, so the checks below see only what was
                // written to disk.
                DB0.CloseConnection();

                IXTADORDatabaseXML DB1 = new IXTADORDatabaseXML("ORDERS");
                DB1.SetConnection("ORDERS");
                DataTable DT1 = DB1.GetDataSet("SELECT * FROM ORDERS").Tables[0];
                // Two rows are expected: the two first rows, plus the insert, minus the deleted
                // Box.
                Assert.Equal(2, DT1.Rows.Count);
                // Here Return1Record takes a row filter rather than a query, and it returns the
                // value as text: "9", not 9.
                Assert.Equal("9", DB1.Return1Record("ITEM='Drum'", "QTY"));
                Assert.False(DB1.RecordExists("ITEM='Box'", "ITEM"));
                Assert.Equal("Jerrican", DB1.Return1Record("OID=3", "ITEM"));
                Assert.Equal("4", DB1.Return1Record("OID=3", "QTY"));
                // An UPDATE without WHERE changes nothing.
                DB1.ExecuteSQLStatement("UPDATE ORDERS SET QTY=1");
                Assert.Equal("9", DB1.Return1Record("ITEM='Drum'", "QTY"));

                // A file whose first column is text gets a key column in front of its own columns.
                DataSet DS2 = new DataSet("GOODS");
                DataTable DT2 = DS2.Tables.Add("GOODS");
                DT2.Columns.Add("ITEM", typeof(string));
                DT2.Columns.Add("QTY", typeof(int));
                DT2.Rows.Add("Drum", 2);
                DS2.WriteXmlSchema("GOODS.xsd");
                DS2.WriteXml("GOODS.xml");
                IXTADORDatabaseXML DB2 = new IXTADORDatabaseXML("GOODS");
                DB2.SetConnection("GOODS");
                Assert.Equal("GID", DB2.GetDataSet("SELECT * FROM GOODS").Tables[0].Columns[0].ColumnName);
                Assert.Equal("2", DB2.Return1Record("ITEM='Drum'", "QTY"));
                // A row goes into a table that has none.
                DB2.ExecuteSQLStatement("DELETE FROM GOODS WHERE QTY=2");
                DB2.ExecuteSQLStatement("INSERT INTO GOODS (ITEM, QTY) VALUES ('Box', 5)");
                Assert.Equal("5", DB2.Return1Record("ITEM='Box'", "QTY"));
            }
        }

        [Fact]
        public void SQLiteBackendReadsIntoTheCallersLists()
        {
            using (new Workplace())
            using (SQLiteConnection Con0 = new SQLiteConnection("Data Source=DGL.db3;"))
            {
                // The static form fills three lists owned by the caller: column names, their types
                // and one ArrayList per row.
                System.Collections.ArrayList Structure0 = new System.Collections.ArrayList(), Type0 = new System.Collections.ArrayList(), Data0 = new System.Collections.ArrayList();
                // The connection is passed unopened, and the one matching row gives a count of 1.
                Assert.Equal(1, IXTADORDatabaseSQLite.ReadRecordSet("SELECT ColumnA, ColumnB FROM DGL WHERE ColumnA='UN1090'", Con0, Structure0, Type0, Data0));
                Assert.Equal("ColumnB", Structure0[1]);
                Assert.Equal("Acetone", ((System.Collections.ArrayList)Data0[0])[1]);
            }
        }

        [Fact]
        public void RestPSNSortRebuildsTheSortKeyOfEveryRow()
        {
            using (new Workplace())
            {
                // The inner using closes this connection before RestPSNSort opens the file again.
                using (SQLiteConnection Con0 = new SQLiteConnection("Data Source=DGL.db3;"))
                {
                    Con0.Open();
                    // Every PSNSort is blanked, so any key read back must have been rebuilt.
                    new SQLiteCommand("UPDATE DGL SET PSNSort=''", Con0).ExecuteNonQuery();
                }
                CleanupSQL.RestPSNSort();
                DGL DGL0 = new DGL();
                // The expected keys are the shipping names in capitals with spaces and commas
                // dropped: "Aerosols, flammable" gives "AEROSOLSFLAMMABLE".
                Assert.Equal("AEROSOLSFLAMMABLE", DGL0.GetDGLByPSN("Aerosols, flammable")[0]["PSNSort"]);
                Assert.Equal("LITHIUMIONBATTERIES", DGL0.GetDGLByPSN("Lithium ion batteries")[0]["PSNSort"]);
            }
        }
    }
}
