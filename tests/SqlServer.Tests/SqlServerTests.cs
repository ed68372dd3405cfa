using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using TestShared;
using Xunit;

namespace SqlServer.Tests
{
    /// <summary>The stand-in with a schema folder of its own: one table and one procedure, as db/ holds them.</summary>
    public sealed class StubWithSchema : IDisposable
    {
        public readonly SqlServerStub Stub;
        private readonly string _schema;

        public StubWithSchema()
        {
            _schema = Path.Combine(Path.GetTempPath(), "sqlstub-schema-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_schema);
            File.WriteAllText(Path.Combine(_schema, "001_sale.sql"), @"
CREATE TABLE [dbo].[t_sale] (
    [id] [int] IDENTITY(1,1) NOT NULL,
    [branch_no] [varchar](6) NOT NULL,
    [amount] [decimal](18, 2) NULL DEFAULT ((0)),
    CONSTRAINT [PK_t_sale] PRIMARY KEY CLUSTERED ([id] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO
CREATE PROCEDURE [dbo].[pr_sale_total]
    @branch_no varchar(6),
    @total decimal(18,2) OUTPUT
AS
BEGIN
    SET NOCOUNT ON
    IF NOT EXISTS (SELECT 1 FROM t_sale WITH (NOLOCK) WHERE branch_no = @branch_no)
        RETURN -1
    SELECT @total = SUM(amount) FROM dbo.t_sale WHERE branch_no = @branch_no
    SELECT branch_no, COUNT(*) AS sales FROM t_sale WHERE branch_no = @branch_no GROUP BY branch_no
    RETURN 0
END
GO
");
            Stub = new SqlServerStub("shop", _schema);
        }

        public void Dispose()
        {
            Stub.Dispose();
            try { Directory.Delete(_schema, true); } catch { }
        }
    }

    public class SqlServerTests : IClassFixture<StubWithSchema>
    {
        private readonly SqlServerStub _stub;
        public SqlServerTests(StubWithSchema f) { _stub = f.Stub; }

        private SqlConnection Open()
        {
            SqlConnection c = new SqlConnection(_stub.ConnectionString);
            c.Open();
            return c;
        }

        private static object Scalar(SqlConnection c, string sql, SqlTransaction tran = null)
        {
            using (SqlCommand cmd = new SqlCommand(sql, c, tran)) return cmd.ExecuteScalar();
        }

        [Fact]
        public void ConnectionOpensOnTheCatalogOfTheConnectionString()
        {
            using (SqlConnection c = Open())
            {
                Assert.Equal(ConnectionState.Open, c.State);
                Assert.Equal("shop", c.Database);
                Assert.Equal("shop", Scalar(c, "SELECT DB_NAME()"));
            }
        }

        [Fact]
        public void ParameterisedRowsComeBackThroughFillWithTheirTypes()
        {
            using (SqlConnection c = Open())
            {
                using (SqlCommand create = new SqlCommand(@"CREATE TABLE dbo.t_item (item_no varchar(20) NOT NULL PRIMARY KEY, item_name nvarchar(50), price money,
                    qty decimal(18,3), stock int, big bigint, enabled bit, oper_date datetime DEFAULT (getdate()), memo text)", c))
                    create.ExecuteNonQuery();
                DateTime when = new DateTime(2024, 5, 6, 7, 8, 9);
                for (int i = 1; i <= 2; i++)
                    using (SqlCommand ins = new SqlCommand("INSERT INTO t_item (item_no, item_name, price, qty, stock, big, enabled, oper_date, memo) VALUES (@no, @name, @price, @qty, @stock, @big, @enabled, @date, @memo)", c))
                    {
                        ins.Parameters.Add("@no", SqlDbType.VarChar, 20).Value = "A" + i;
                        ins.Parameters.Add("@name", SqlDbType.NVarChar, 50).Value = "苹果" + i;
                        ins.Parameters.Add("@price", SqlDbType.Money).Value = 12.5m * i;
                        ins.Parameters.Add("@qty", SqlDbType.Decimal).Value = 1.25m;
                        ins.Parameters.AddWithValue("@stock", i);
                        ins.Parameters.AddWithValue("@big", 5000000000L);
                        ins.Parameters.AddWithValue("@enabled", i == 1);
                        ins.Parameters.Add("@date", SqlDbType.DateTime).Value = when;
                        ins.Parameters.AddWithValue("@memo", i == 1 ? (object)"中文 memo" : DBNull.Value);
                        Assert.Equal(1, ins.ExecuteNonQuery());
                    }
                DataTable t = new DataTable();
                using (SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM t_item WHERE item_no LIKE @p ORDER BY item_no", c))
                {
                    da.SelectCommand.Parameters.AddWithValue("@p", "a%");
                    da.Fill(t);
                }
                Assert.Equal(2, t.Rows.Count);
                Assert.Equal(typeof(string), t.Columns["item_no"].DataType);
                Assert.Equal(typeof(decimal), t.Columns["price"].DataType);
                Assert.Equal(typeof(decimal), t.Columns["qty"].DataType);
                Assert.Equal(typeof(int), t.Columns["stock"].DataType);
                Assert.Equal(typeof(long), t.Columns["big"].DataType);
                Assert.Equal(typeof(bool), t.Columns["enabled"].DataType);
                Assert.Equal(typeof(DateTime), t.Columns["oper_date"].DataType);
                DataRow r = t.Rows[1];
                Assert.Equal("A2", r["item_no"]);
                Assert.Equal("苹果2", r["item_name"]);
                Assert.Equal(25m, r["price"]);
                Assert.Equal(1.25m, r["qty"]);
                Assert.Equal(2, r["stock"]);
                Assert.Equal(5000000000L, r["big"]);
                Assert.Equal(false, r["enabled"]);
                Assert.Equal(when, r["oper_date"]);
                Assert.Equal(DBNull.Value, r["memo"]);
                Assert.Equal("中文 memo", t.Rows[0]["memo"]);
            }
        }

        [Fact]
        public void BatchGivesSeveralResultSetsAndRowCounts()
        {
            using (SqlConnection c = Open())
            using (SqlCommand cmd = new SqlCommand(@"CREATE TABLE #t (id int IDENTITY(1,1) PRIMARY KEY, name varchar(10))
                INSERT INTO #t (name) VALUES ('a') INSERT #t (name) VALUES ('b')
                SELECT SCOPE_IDENTITY() AS last_id
                SELECT TOP 1 name + '-' + CONVERT(varchar(10), id) AS label, LEN(name) AS l FROM #t ORDER BY id DESC", c))
            using (SqlDataReader r = cmd.ExecuteReader())
            {
                Assert.True(r.Read());
                Assert.Equal(2m, r["last_id"]);
                Assert.True(r.NextResult());
                Assert.True(r.Read());
                Assert.Equal("b-2", r.GetString(0));
                Assert.Equal(1, r.GetInt32(1));
                Assert.False(r.Read());
                Assert.False(r.NextResult());
                r.Close();
                Assert.Equal(2, r.RecordsAffected);
            }
        }

        [Fact]
        public void TSqlFormsOfThePartsRunOnSqlite()
        {
            using (SqlConnection c = Open())
            {
                Scalar(c, @"IF NOT EXISTS (SELECT 1 FROM sysobjects WHERE name = 't_vip' AND type = 'U')
                    CREATE TABLE [dbo].[t_vip] ([card_id] varchar(20) NOT NULL PRIMARY KEY, [vip_name] nvarchar(30), [amt] money DEFAULT (0), [oper_date] datetime)
                    INSERT INTO t_vip (card_id, vip_name, amt, oper_date) VALUES ('V1', N'张三', 5, DATEADD(dd, -3, GETDATE()))
                    INSERT t_vip (card_id, vip_name, oper_date) VALUES ('V2', 'Li', '2024-1-5 8:00')");
                Scalar(c, "ALTER TABLE [dbo].[t_vip] ADD CONSTRAINT [DF_t_vip_name] DEFAULT (N'无名') FOR [vip_name]");
                Scalar(c, "INSERT INTO t_vip (card_id) VALUES ('V3')");
                Assert.Equal("无名", Scalar(c, "SELECT vip_name FROM t_vip WHERE card_id = 'v3'"));
                Assert.Equal(1, Scalar(c, "SELECT COUNT(*) FROM t_vip WHERE oper_date >= '2024-01-05' AND oper_date < '2024-1-6'"));
                Assert.Equal("V1/张三/3", Scalar(c, @"SELECT TOP 1 card_id + '/' + ISNULL(vip_name, '') + '/' + CONVERT(varchar(10), DATEDIFF(day, oper_date, GETDATE()))
                    FROM dbo.t_vip WITH (NOLOCK) WHERE LEN(card_id) = 2 ORDER BY amt DESC"));
                Scalar(c, @"UPDATE a SET a.amt = a.amt + s.amount FROM t_vip a INNER JOIN t_sale s ON s.branch_no = a.card_id WHERE a.card_id = 'V1'");
                Scalar(c, "DELETE v FROM t_vip v LEFT JOIN t_sale s ON s.branch_no = v.card_id WHERE s.id IS NULL AND v.card_id <> 'V1'");
                Assert.Equal(1, Scalar(c, "SELECT COUNT(*) FROM t_vip"));
                Assert.Equal("20240105", Scalar(c, "SELECT CONVERT(char(8), CAST('2024-01-05 10:00' AS datetime), 112)"));
                Assert.Equal("10:00:00", Scalar(c, "SELECT CONVERT(varchar(8), CAST('2024-01-05 10:00' AS datetime), 24)"));
                using (SqlDataReader r = new SqlCommand(@"SELECT IDENTITY(int, 1, 1) AS n, card_id INTO #page FROM t_vip ORDER BY card_id
                    SELECT n, card_id FROM #page WHERE n BETWEEN 1 AND 10 DROP TABLE #page", c).ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(1, r.GetInt32(0));
                }
                Assert.Equal(1, Scalar(c, "IF OBJECT_ID('t_vip', 'U') IS NOT NULL SELECT 1 ELSE SELECT 0"));
            }
        }

        [Fact]
        public void BackupRestoresIntoAnotherDatabase()
        {
            string bak = Path.Combine(_stub.DataDir, "..", Guid.NewGuid().ToString("N") + ".bak");
            using (SqlConnection c = Open())
            {
                Scalar(c, "CREATE TABLE t_bak (id int) INSERT INTO t_bak VALUES (7)");
                Scalar(c, "BACKUP DATABASE shop TO DISK = '" + bak + "' WITH INIT");
                // the installer's sequence: logical names of the backup's files, restore with MOVE, server version, login
                DataTable files = new DataTable();
                new SqlDataAdapter("EXECUTE('restore filelistonly from disk=''" + bak + "''')", c).Fill(files);
                Assert.Equal("D,L", string.Join(",", files.Select("1=1", "type asc").Select(r => r["Type"])));
                Scalar(c, "USE master RESTORE DATABASE shop_copy FROM DISK = '" + bak + "' WITH REPLACE, MOVE '" + files.Rows[0][0] + "' TO 'x.mdf', MOVE '" + files.Rows[1][0] + "' TO 'x.ldf'");
                Assert.StartsWith("11.", (string)Scalar(c, "SELECT CONVERT(VARCHAR(50), SERVERPROPERTY('ProductVersion'))"));
                Assert.Null(Scalar(c, "use master select sid from master.dbo.syslogins where name='starishop'"));
                Scalar(c, "use master exec sp_addsrvrolemember N'starishop',sysadmin");
            }
            File.Delete(bak);
            using (SqlConnection c = new SqlConnection(_stub.ConnectionStringFor("shop_copy")))
            {
                c.Open();
                Assert.Equal(7, Scalar(c, "SELECT id FROM t_bak"));
            }
        }

        [Fact]
        public void ResultColumnsTakeTheTypesSqlServerGivesTheirExpressions()
        {
            using (SqlConnection c = Open())
            {
                Scalar(c, "CREATE TABLE t_typed (id bigint IDENTITY(1,1) PRIMARY KEY, way char(1), qty decimal(16,4), n int) INSERT INTO t_typed (way, qty, n) VALUES ('B', 2, 1)");
                using (SqlDataReader r = new SqlCommand(@"SELECT a.* FROM t_typed a
                    SELECT row_no, q, c, s FROM (SELECT ROW_NUMBER() OVER (ORDER BY id) row_no, * FROM (SELECT id, SUM(CASE way WHEN 'A' THEN qty WHEN 'B' THEN -(qty) END) AS q,
                        COUNT(*) AS c, SUM(n) AS s FROM t_typed GROUP BY id) t) m", c).ExecuteReader())
                {
                    Assert.Equal(typeof(long), r.GetFieldType(0));
                    Assert.True(r.NextResult() && r.Read());
                    Assert.Equal(new[] { typeof(long), typeof(decimal), typeof(int), typeof(int) }, new[] { r.GetFieldType(0), r.GetFieldType(1), r.GetFieldType(2), r.GetFieldType(3) });
                    Assert.Equal(-2m, r.GetDecimal(1));
                }
            }
        }

        [Fact]
        public void AnotherConnectionWritesWhileATransactionIsOpen()
        {
            using (SqlConnection a = Open())
            using (SqlConnection b = Open())
            {
                Scalar(a, "CREATE TABLE t_sheet_no (n int) INSERT INTO t_sheet_no VALUES (1)");
                using (SqlTransaction tran = a.BeginTransaction())
                {
                    Assert.Equal(1, Scalar(a, "SELECT n FROM t_sheet_no", tran));
                    Scalar(b, "UPDATE t_sheet_no SET n = n + 1");
                    Scalar(a, "INSERT INTO t_sheet_no SELECT n * 10 FROM t_sheet_no", tran);
                    tran.Commit();
                }
                Assert.Equal(22, Scalar(b, "SELECT SUM(n) FROM t_sheet_no"));
            }
        }

        [Fact]
        public void WrongStatementRaisesSqlExceptionNamingIt()
        {
            using (SqlConnection c = Open())
            {
                SqlException e = Assert.Throws<SqlException>(() => Scalar(c, "SELECT missing_column FROM t_sale"));
                Assert.Equal(207, e.Number);
                Assert.Contains("missing_column", e.Errors[0].Message);
                e = Assert.Throws<SqlException>(() => Scalar(c, "SELEC 1"));
                Assert.Contains("SELEC 1", e.Errors[0].Message);
                Assert.Equal(1, Scalar(c, "SELECT 1"));
            }
        }

        [Fact]
        public void RolledBackTransactionLeavesNoRow()
        {
            using (SqlConnection c = Open())
            {
                Scalar(c, "CREATE TABLE t_tran (id int, name nvarchar(10))");
                using (SqlTransaction tran = c.BeginTransaction())
                {
                    using (SqlCommand cmd = new SqlCommand("INSERT INTO t_tran VALUES (@id, @name)", c, tran))
                    {
                        cmd.Parameters.AddWithValue("@id", 1);
                        cmd.Parameters.AddWithValue("@name", "gone");
                        cmd.ExecuteNonQuery();
                    }
                    Assert.Equal(1, Scalar(c, "SELECT COUNT(*) FROM t_tran", tran));
                    tran.Rollback();
                }
                Assert.Equal(0, Scalar(c, "SELECT COUNT(*) FROM t_tran"));
                using (SqlTransaction tran = c.BeginTransaction())
                {
                    Scalar(c, "INSERT INTO t_tran VALUES (2, 'kept')", tran);
                    tran.Commit();
                }
                Scalar(c, "BEGIN TRAN INSERT INTO t_tran VALUES (3, 'gone') ROLLBACK TRAN");
                Assert.Equal("kept", Scalar(c, "SELECT name FROM t_tran"));
            }
        }

        [Fact]
        public void ProcedureFromTheSchemaRunsWithParameters()
        {
            using (SqlConnection c = Open())
            {
                Scalar(c, "INSERT INTO t_sale (branch_no, amount) VALUES ('0001', 10.25) INSERT INTO t_sale (branch_no, amount) VALUES ('0001', 4.5)");
                using (SqlCommand cmd = new SqlCommand("pr_sale_total", c) { CommandType = CommandType.StoredProcedure })
                {
                    cmd.Parameters.Add("@branch_no", SqlDbType.VarChar, 6).Value = "0001";
                    SqlParameter total = cmd.Parameters.Add("@total", SqlDbType.Decimal);
                    total.Precision = 18; total.Scale = 2; total.Direction = ParameterDirection.Output;
                    SqlParameter ret = cmd.Parameters.Add("@ret", SqlDbType.Int);
                    ret.Direction = ParameterDirection.ReturnValue;
                    DataTable t = new DataTable();
                    new SqlDataAdapter(cmd).Fill(t);
                    Assert.Equal(2, t.Rows[0]["sales"]);
                    Assert.Equal(14.75m, total.Value);
                    Assert.Equal(0, ret.Value);
                    cmd.Parameters["@branch_no"].Value = "9999";
                    cmd.ExecuteNonQuery();
                    Assert.Equal(-1, ret.Value);
                }
            }
        }
    }

    public class SchemaScriptsTests
    {
        [Fact]
        public void DbScriptsCreateANewDatabaseWhoseProceduresRun()
        {
            using (SqlServerStub stub = new SqlServerStub("fresh"))
            using (SqlConnection c = new SqlConnection(stub.ConnectionString))
            {
                c.Open();
                for (int i = 0; i < 100 && !stub.Log.Contains("created database fresh"); i++) System.Threading.Thread.Sleep(50);
                Assert.Contains("created database fresh", stub.Log);
                Assert.False(stub.Log.Contains("schema of"), stub.Log);
                // a procedure of db/ (023's coupon marketing run) with its output parameter
                using (SqlCommand cmd = new SqlCommand("pr_vip_ls_plan_mark_run", c) { CommandType = CommandType.StoredProcedure })
                {
                    SqlParameter message = cmd.Parameters.Add("@message", SqlDbType.VarChar, 2000);
                    message.Direction = ParameterDirection.Output;
                    cmd.ExecuteNonQuery();
                    Assert.Equal("券使用营销已生成消息0条", message.Value);
                }
            }
        }
    }
}
