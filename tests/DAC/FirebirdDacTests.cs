/*
 * Integration tests for the data access layer against an embedded Firebird database, plus one SQL
 * Server failure case. FirebirdDb is an xUnit collection fixture built once for the "DAC"
 * collection. It creates the database file, seeds T_ITEM with three rows, and on disposal closes
 * the shared connection and removes its folder. All tests in the collection use the same database,
 * so tests that change rows put them back in finally blocks to keep the three-row counts other
 * tests assert. The theories run in both Static and Instance connection modes through Product.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using Raltetec.Tools.DAC;
using Raltetec.Tools.DAC.DACException;
using Raltetec.Tools.DAC.DACProducts;
using Xunit;

namespace TMS.Tests.DAC
{
    /// <summary>A Firebird embedded database file in a temp folder, with table T_ITEM (3 rows).
    /// Pooling=false: pooled embedded attachments detached while the test host unloads deadlock with fb_shutdown under Mono.</summary>
    public class FirebirdDb : IDisposable
    {
        /// <summary>
        /// Each fixture gets a unique temp folder, named by a hyphen-free GUID.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "tms-dac-" + Guid.NewGuid().ToString("N"));
        public readonly string ConnectionString;

        public FirebirdDb()
        {
            Directory.CreateDirectory(Dir);
            // The same string is used to create the file and for every product, so creation and
            // queries reach the same database.
            ConnectionString = Cs(Path.Combine(Dir, "dac.fdb"));
            // Creates the file with page size 8192 and forced writes on, overwriting any existing
            // file of that name.
            FbConnection.CreateDatabase(ConnectionString, 8192, true, true);
            // Seeding goes through the same factory the tests use, in Instance mode.
            IDACProduct db = new DACFactory().CreateDACProduct(ProviderType.FireBird, DBConnectType.Instance, ConnectionString);
            // NUMERIC(9,2) keeps prices exact, so the sum of the three seeded prices (2.50 + 7.25
            // + 1.00) compares as 10.75m.
            db.ExecuteNonQuery("create table T_ITEM (ID integer not null primary key, NAME varchar(20), PRICE numeric(9,2), MADE date)");
            db.ExecuteNonQuery("insert into T_ITEM values (1, 'pen', 2.50, '2020-01-02')");
            db.ExecuteNonQuery("insert into T_ITEM values (2, 'ink', 7.25, '2021-03-04')");
            db.ExecuteNonQuery("insert into T_ITEM values (3, 'pad', 1.00, '2022-05-06')");
        }

        public static string Cs(string file)
        {
            // In the Firebird client, ServerType=1 selects the embedded server and ClientLibrary
            // names the native library to load. Only the Database part varies between calls.
            return "ServerType=1;Database=" + file + ";User=SYSDBA;Password=x;Charset=UTF8;Pooling=false;ClientLibrary=libfbclient.so.2";
        }

        public void Dispose()
        {
            // The shared connection is closed before the folder is removed; an IOException from
            // the delete is swallowed so teardown itself does not fail the run.
            ConnectionsManager.CloseConnection();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Classes marked [Collection("DAC")] share one FirebirdDb, and xUnit runs them one after
    /// another rather than in parallel.
    /// </summary>
    [CollectionDefinition("DAC")]
    public class DacCollection : ICollectionFixture<FirebirdDb> { }

    [Collection("DAC")]
    public class FirebirdDacTests
    {
        private readonly FirebirdDb m_Db;

        public FirebirdDacTests(FirebirdDb db)
        {
            m_Db = db;
        }

        /// <summary>
        /// Creates a new factory and product on every call and passes the mode through unchanged.
        /// </summary>
        private IDACProduct Product(DBConnectType mode)
        {
            return new DACFactory().CreateDACProduct(ProviderType.FireBird, mode, m_Db.ConnectionString);
        }

        private static DACParameters Id(int id)
        {
            DACParameters p = new DACParameters();
            p.Add(new FbParameter("@ID", id));
            return p;
        }

        [Fact]
        public void TestConnectionOpensTheDatabaseAndReportsABadOne()
        {
            DACBaseException exp;
            // A Static connection is opened before the test connection runs, so its state can be
            // checked afterwards.
            IDbConnection shared = ConnectionsManager.GetConnection(ProviderType.FireBird, m_Db.ConnectionString, DBConnectType.Static);
            Assert.True(ConnectionsManager.TestConnection(ProviderType.FireBird, m_Db.ConnectionString, DBConnectType.Instance, out exp));
            Assert.Null(exp);
            //测试连接不关闭别处正在使用的连接
            Assert.Equal(ConnectionState.Open, shared.State);

            // Only the database path differs from the fixture's string; it names a file that was
            // never created.
            string missing = FirebirdDb.Cs(Path.Combine(m_Db.Dir, "missing.fdb"));
            Assert.False(ConnectionsManager.TestConnection(ProviderType.FireBird, missing, DBConnectType.Instance, out exp));
            // Information holds a fixed text and Fatal level, while Message carries the provider's
            // error, which must be non-empty.
            Assert.Equal("测试数据库连接 时出现错误！", exp.Information);
            Assert.Equal(ExceptionLevel.Fatal, exp.ExceptionLevel);
            Assert.False(string.IsNullOrEmpty(exp.Message));
        }

        [Theory]
        [InlineData(DBConnectType.Static)]
        [InlineData(DBConnectType.Instance)]
        public void ScalarGettersReadTheFirstValue(DBConnectType mode)
        {
            IDACProduct db = Product(mode);
            Assert.Equal("ink", db.GetString("select NAME from T_ITEM where ID=2"));
            // Unparameterised and parameterised queries are checked in pairs. With IDs 1 to 3,
            // ID>=2 counts 2 rows, sum(PRICE) is 10.75 and min(MADE) is 2020-01-02.
            Assert.Equal("pad", db.GetString("select NAME from T_ITEM where ID=@ID", Id(3)));
            Assert.Equal(3, db.GetInteger("select count(*) from T_ITEM"));
            Assert.Equal(2, db.GetInteger("select count(*) from T_ITEM where ID>=@ID", Id(2)));
            Assert.Equal(10.75m, db.GetDecimal("select sum(PRICE) from T_ITEM"));
            Assert.Equal(7.25m, db.GetDecimal("select PRICE from T_ITEM where ID=@ID", Id(2)));
            Assert.Equal(new DateTime(2020, 1, 2), db.GetDateTime("select min(MADE) from T_ITEM"));
            Assert.Equal(new DateTime(2022, 5, 6), db.GetDateTime("select MADE from T_ITEM where ID=@ID", Id(3)));
        }

        [Theory]
        [InlineData(DBConnectType.Static)]
        [InlineData(DBConnectType.Instance)]
        public void DataTableAndDataSetAreFilled(DBConnectType mode)
        {
            IDACProduct db = Product(mode);
            // 005 的用法：表名为空，"where 1=2" 只取列
            DataTable schema = db.ExecuteTextDataTable("Select * from \"T_ITEM\" where 1=2", "");
            Assert.Equal(0, schema.Rows.Count);
            // The columns come back in the order of the create table statement.
            Assert.Equal(new[] { "ID", "NAME", "PRICE", "MADE" }, new[] { schema.Columns[0].ColumnName, schema.Columns[1].ColumnName, schema.Columns[2].ColumnName, schema.Columns[3].ColumnName });

            DataSet named = db.ExecuteTextDataSet("select * from T_ITEM order by ID", "Shop", "Items");
            Assert.Equal("Shop", named.DataSetName);
            Assert.Equal(3, named.Tables["Items"].Rows.Count);

            // A data adapter names its first result "Table", and this mapping renames it to
            // "Names". ID>1 then leaves "ink" and "pad" in ID order.
            DataSet mapped = db.ExecuteDataSet(CommandType.Text, "select NAME from T_ITEM where ID>@ID", Id(1), "Shop",
                new[] { new DataTableMapping("Table", "Names") });
            Assert.Equal(new object[] { "ink", "pad" }, new[] { mapped.Tables["Names"].Rows[0][0], mapped.Tables["Names"].Rows[1][0] });
        }

        [Theory]
        [InlineData(DBConnectType.Static)]
        [InlineData(DBConnectType.Instance)]
        public void ReadersAreReturnedOpen(DBConnectType mode)
        {
            IDACProduct db = Product(mode);
            // The reader is disposed by using; the test only needs it still open and readable
            // after the method returns.
            using (IDataReader reader = db.ExecuteReader("select NAME from T_ITEM order by ID"))
            {
                Assert.True(reader.Read());
                Assert.Equal("pen", reader.GetString(0));
            }
            // The structure reader exposes T_ITEM's four columns, and its schema table has one row
            // per column.
            using (IDataReader reader = db.GetTableStructure("T_ITEM"))
            {
                Assert.Equal(4, reader.FieldCount);
                Assert.Equal("PRICE", reader.GetName(2));
                Assert.Equal(4, reader.GetSchemaTable().Rows.Count);
            }
        }

        [Theory]
        [InlineData(DBConnectType.Static)]
        [InlineData(DBConnectType.Instance)]
        public void TransactionsCommitAndRollBack(DBConnectType mode)
        {
            IDACProduct db = Product(mode);
            // Inside the transaction the inserted row is counted (4); after rollback the count is
            // back to 3.
            db.BeginTransaction();
            db.ExecuteNonQuery("insert into T_ITEM values (9, 'lost', 1, '2020-01-01')");
            Assert.Equal(4, db.GetInteger("select count(*) from T_ITEM"));
            db.RollbackTransaction();
            Assert.Equal(3, db.GetInteger("select count(*) from T_ITEM"));

            try
            {
                // One row (ID=1) is affected, and a separate Instance product then reads the new
                // name.
                Assert.Equal(1, db.ExecuteNonQuery("update T_ITEM set NAME='pencil' where ID=1", true));
                Assert.Equal("pencil", Product(DBConnectType.Instance).GetString("select NAME from T_ITEM where ID=1"));
            }
            finally
            {
                // Restores the seeded name even if an assertion failed, so other tests still see
                // "pen".
                db.ExecuteNonQuery("update T_ITEM set NAME='pen' where ID=1");
            }
        }

        [Fact]
        public void ReadsInsideATransactionLeaveItToBeCommitted()
        {
            IDACProduct db = Product(DBConnectType.Instance);
            db.BeginTransaction();
            try
            {
                // The insert, reader, structure read and table fill all run inside one
                // transaction, and the commit after them must still succeed.
                db.ExecuteNonQuery("insert into T_ITEM values (8, 'tape', 3, '2023-01-01')");
                using (IDataReader reader = db.ExecuteReader("select NAME from T_ITEM where ID=8"))
                {
                    Assert.True(reader.Read());
                }
                using (IDataReader reader = db.GetTableStructure("T_ITEM"))
                {
                    Assert.Equal(4, reader.FieldCount);
                }
                Assert.Equal(4, db.ExecuteTableDataTable("T_ITEM", "Items").Rows.Count);
                db.CommitTransaction();
                // A separate product sees row 8 only after the commit.
                Assert.Equal("tape", Product(DBConnectType.Instance).GetString("select NAME from T_ITEM where ID=8"));
            }
            finally
            {
                // Removes row 8 however the test ends, keeping the table at three rows.
                db.ExecuteNonQuery("delete from T_ITEM where ID=8");
            }
        }

        [Fact]
        public void UpdatingOneTableOfADataSetKeepsThePendingChangesOfTheOthers()
        {
            IDACProduct db = Product(DBConnectType.Instance);
            DataSet data = db.ExecuteTextDataSet("select ID, NAME from T_ITEM where ID=1", "Shop", "Items");
            // The extra table has a row in Added state and no update command, so it must not be
            // touched by the Items update.
            DataTable notes = data.Tables.Add("Notes");
            notes.Columns.Add("TEXT");
            notes.Rows.Add("unsaved");
            data.Tables["Items"].Rows[0]["NAME"] = "quill";
            IDbCommand update = db.GetCommand(CommandType.Text, "update T_ITEM set NAME=@NAME where ID=@ID", null);
            // The parameters are bound to source columns NAME and ID, so the adapter fills them
            // from each modified row.
            update.Parameters.Add(new FbParameter("@NAME", FbDbType.VarChar, 20, "NAME"));
            update.Parameters.Add(new FbParameter("@ID", FbDbType.Integer, 0, "ID"));
            try
            {
                // Only the Items table is named; the modified row 1 is written with the update
                // command.
                db.UpdateDBByDataSet(null, null, update, data, "Items");
                Assert.Equal("quill", db.GetString("select NAME from T_ITEM where ID=1"));
                // If the whole DataSet's changes had been accepted, this row would be Unchanged
                // instead of Added.
                Assert.Equal(DataRowState.Added, notes.Rows[0].RowState);
            }
            finally
            {
                db.ExecuteNonQuery("update T_ITEM set NAME='pen' where ID=1");
            }
        }

        [Fact]
        public void DBAccessRaisesNoRecordForAnEmptyResult()
        {
            // DBAccess is configured through static state, so ReleaseResource runs in finally.
            DBAccess.SetInitInfo(ProviderType.FireBird, m_Db.ConnectionString, DBConnectType.Static);
            try
            {
                Assert.Equal(3, DBAccess.GetInteger("select count(*) from T_ITEM"));
                // An empty result raises a warning-level exception instead of returning a value.
                // Assert.Throws requires this exact type, not a subclass.
                DACNoRecordException exp = Assert.Throws<DACNoRecordException>(() => DBAccess.GetString("select NAME from T_ITEM where ID=99"));
                Assert.Equal(ExceptionLevel.Warning, exp.ExceptionLevel);
            }
            finally
            {
                DBAccess.ReleaseResource();
            }
        }

        [Fact]
        public void SqlServerOnAClosedPortFailsCleanly()
        {
            // 005 的 SQL Server 连接串格式，端口 1 在本机没有服务
            string cs = "Data Source=127.0.0.1,1;Initial Catalog=TMS;Persist Security Info=True;User ID=sa;PWD=x;Connect Timeout=3";
            DACBaseException exp;
            // Connect Timeout=3 limits the wait to three seconds; the failure reports the same
            // Information text as the Firebird case.
            Assert.False(ConnectionsManager.TestConnection(ProviderType.SQLServer, cs, DBConnectType.Instance, out exp));
            Assert.Equal("测试数据库连接 时出现错误！", exp.Information);

            IDACProduct db = new DACFactory().CreateDACProduct(ProviderType.SQLServer, DBConnectType.Instance, cs);
            // Assert.Throws checks for exactly DACBaseException, so a derived exception type would
            // fail this assertion.
            Assert.Throws<DACBaseException>(() => db.ExecuteTextDataTable("select name from sysobjects", ""));
        }
    }
}
