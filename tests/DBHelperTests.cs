/*
 * These tests run DBHelper against SQLite files under App_Data in the startup folder. Query
 * transactions are defined by rows that Configure writes into dmlsqls in system.db. The item rows
 * live in bussiness.db. Results come back as XML, which Texts reads with XPath; the XPath paths
 * use a lower-case "xml" root and are case-sensitive.
 */
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace countdown.Tests
{
    public class DBHelperTests
    {
        /// <summary>
        /// There are two EVQ items, with WHEREPART IDs 1 and 2, so a transaction whose SQL has one
        /// "?" bound from ID runs once per item.
        /// </summary>
        const string Items = "<XML><EVQ><WHEREPART><ID>1</ID></WHEREPART></EVQ><EVQ><WHEREPART><ID>2</ID></WHEREPART></EVQ></XML>";

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with exactly the rows 1
        /// "one", 2 "two" and 3 "three".
        /// </summary>
        public DBHelperTests()
        {
            Exec("bussiness.db", "drop table if exists items; create table items (ID INTEGER, NAME TEXT);"
                + " insert into items values (1, 'one'), (2, 'two'), (3, 'three');");
        }

        /// <summary>
        /// Each value binds to the next "?" placeholder in order. ExecuteScalar returns the first
        /// column of the first row, and SQLite gives count(*) as a long, which is why the tests
        /// compare against 0L and 2L.
        /// </summary>
        static object Exec(string db, string sql, params object[] values)
        {
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + Path.Combine(Application.StartupPath, "App_Data", db)))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                foreach (object value in values)
                {
                    command.Parameters.Add(new SQLiteParameter { Value = value });
                }
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Deleting the old row first leaves a single row for each transaction name, so calling
        /// this again replaces the transaction's SQL.
        /// </summary>
        static void Configure(string transaction, string sql, string conditionParams, string type = "QUERY")
        {
            Exec("system.db", "delete from dmlsqls where TRANSACTION_NAME = ?", transaction);
            Exec("system.db", "insert into dmlsqls (SQL_CONTENT, SQL_TYPE, TRANSACTION_NAME, CONDITION_PARAMS, SQL_NAME, ISACTIVITY, SQL_ORDER) values (?, ?, ?, ?, 'EVQ', 1, 1)",
                sql, type, transaction, conditionParams);
        }

        /// <summary>
        /// The InnerText of every matching node is joined with commas, and an empty string is
        /// returned when nothing matches.
        /// </summary>
        static string Texts(string xml, string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return string.Join(",", doc.SelectNodes(xpath).Cast<XmlNode>().Select(n => n.InnerText));
        }

        [Fact]
        public void WDataAndExecOriQueryReturnRowsOrTheError()
        {
            DataTable dt = DBHelper.WData("select NAME from items order by ID");
            Assert.Equal(new[] { "one", "two", "three" }, dt.Rows.Cast<DataRow>().Select(r => r["NAME"]));
            Assert.Equal("one,two,three", Texts(DBHelper.execOriQuery("select NAME from items order by ID", ""), "/xml/RESULTSET/RESULT/RESULTROW/NAME"));

            // When a query fails, WData reports it by setting TableName to "false" rather than by
            // throwing.
            Assert.Equal("false", DBHelper.WData("select * from no_such_table").TableName);
            string err = DBHelper.execOriQuery("select * from no_such_table", "");
            Assert.Equal("false", Texts(err, "/xml/ISSUCCESS"));
            Assert.Contains("no_such_table", Texts(err, "/xml/ERRORINFO"));
        }

        [Fact]
        public void WUpdateCommitsReturnsLastSelectAndRollsBackOnError()
        {
            // All statements run in one batch, and the rows of the final select are returned, so
            // the update that comes before it is visible.
            DataTable dt = DBHelper.WUpdate(new[] { "insert into items values (4, 'four')", "update items set NAME = 'FOUR' where ID = 4", "select NAME from items where ID = 4" });
            Assert.Equal("FOUR", dt.Rows[0]["NAME"]);

            // The first insert succeeds, but the second fails, so the whole batch is rolled back.
            // That is why no row with ID 5 remains, and ERRORSQL names the statement that failed.
            DataTable err = DBHelper.WUpdate(new[] { "insert into items values (5, 'five')", "insert into no_such_table values (1)" });
            Assert.Equal("error", err.TableName);
            Assert.Equal("insert into no_such_table values (1)", err.Rows[0]["ERRORSQL"]);
            Assert.Equal(0L, Exec("bussiness.db", "select count(*) from items where ID = 5"));

            Assert.Equal("error", DBHelper.WUpdate(new[] { "select * from no_such_table" }).TableName);

            // Putting a directory where the database file should be makes opening the connection
            // fail. The finally block removes that directory, and the next constructor creates a
            // fresh file.
            string data = Path.Combine(Application.StartupPath, "App_Data", "bussiness.db");
            File.Delete(data);
            Directory.CreateDirectory(data);
            try
            {
                Assert.Equal("error", DBHelper.WUpdate(new[] { "delete from items" }).TableName);
            }
            finally
            {
                Directory.Delete(data);
            }
        }

        [Fact]
        public void ExecQueryRunsEachItemWithItsOwnValues()
        {
            Configure("T_BY_ID", "select NAME from items where ID = ?", "ID");
            // Both values of the last argument are expected to give the same rows.
            foreach (bool replace in new[] { false, true })
            {
                // When the seventh argument is false, results are nested under an EVQ element;
                // when it is true, they sit directly under RESULTSET.
                string multi = DBHelper.execQuery("T_BY_ID", Items, "", "", "", "", false, replace);
                Assert.Equal("one,two", Texts(multi, "/xml/RESULTSET/EVQ/RESULT/RESULTROW/NAME"));
                string single = DBHelper.execQuery("T_BY_ID", Items, "", "", "", "", true, replace);
                Assert.Equal("one,two", Texts(single, "/xml/RESULTSET/RESULT/RESULTROW/NAME"));
            }

            Configure("T_ALL", "select NAME from items order by ID", "");
            // With no WHEREPART and no condition parameters, the query runs once with no bound
            // values.
            Assert.Equal("one,two,three", Texts(DBHelper.execQuery("T_ALL", "<XML><EVQ/></XML>", "", "", "", "", true, false), "/xml/RESULTSET/RESULT/RESULTROW/NAME"));

            // The UPDATE type runs once per item, renaming IDs 1 and 2, which is why the count
            // afterwards is 2.
            Configure("T_RENAME", "update items set NAME = 'renamed' where ID = ?", "ID", "UPDATE");
            Assert.Equal("true", Texts(DBHelper.execQuery("T_RENAME", Items, "", "", "", "", true, false), "/xml/ISSUCCESS"));
            Assert.Equal(2L, Exec("bussiness.db", "select count(*) from items where NAME = 'renamed'"));
        }

        [Fact]
        public void ExecQueryCountCountsRows()
        {
            Configure("T_ABOVE", "select NAME from items where ID > ?", "ID");
            // The condition ID > 1 matches IDs 2 and 3, so CNT is 2.
            string xml = DBHelper.execQueryCount("T_ABOVE", "<XML><EVQ><WHEREPART><ID>1</ID></WHEREPART></EVQ></XML>", "", "");
            Assert.Equal("2", Texts(xml, "/xml/RESULTSET/EVQ/RESULT/RESULTROW/CNT"));
        }

        [Fact]
        public void ExecQuerySplitPagesReturnsThePage()
        {
            Configure("T_PAGED", "select NAME from items where ID > ? order by ID", "ID");
            // The condition ID > 0 returns one, two and three; split into pages of two, the second
            // page holds only "three".
            string xml = DBHelper.execQuerySplitPages("T_PAGED", "<XML><EVQ><WHEREPART><ID>0</ID></WHEREPART></EVQ></XML>", 2, 2, "", "");
            Assert.Equal("three", Texts(xml, "/xml/RESULTSET/EVQ/RESULT/RESULTROW/NAME"));
        }

        [Fact]
        public void UnknownTransactionFails()
        {
            // There is no dmlsqls row with this name, so the call reports failure and includes the
            // asserted message.
            string xml = DBHelper.execQuery("NO_SUCH_TRANSACTION", Items, "", "", "", "", true, false);
            Assert.Equal("false", Texts(xml, "/xml/ISSUCCESS"));
            Assert.Contains("未找到可运行的SQL语句", Texts(xml, "/xml/ERRORINFO"));
        }
    }
}
