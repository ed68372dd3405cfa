using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using EVMETOR.Common;
using TestShared;
using Xunit;
using SIString = PubPromotionFunc.Commen.SIString;

namespace AlbeLix.Tests
{
    /// <summary>
    /// One database stand-in for all tests; each test gets a fresh database (a login to a new name
    /// creates it from db/) and an albeLixConfig.ini that points the programs at it, the way the
    /// database settings form writes it.
    /// </summary>
    public sealed class Site : IDisposable
    {
        public readonly SqlServerStub Stub = new SqlServerStub();
        public string Db;

        public void Dispose() { Stub.Dispose(); }

        /// <summary>Writes the ini for a new database and connects DBCommon.db as FrmMain.ConnectDB does.</summary>
        public void Use(string db)
        {
            Db = db + Guid.NewGuid().ToString("N").Substring(0, 6);
            File.WriteAllText(Gfunc.InitFile, "[DBSet]\r\nVersion=soldabex11\r\nSite=SOLDABEX\r\nMonitorServiceName=albeLixMonitorTest\r\n"
                + "DbServer=127.0.0.1\r\nDbPort=" + Stub.Port + "\r\nDbName=" + Db + "\r\nDbUser=sa\r\nDbPass=" + SIString.DESEncrypt("sa") + "\r\n"
                + "InstallLocation=.\r\nSaveRecordDay=30\r\nAutoRunApps=1\r\nLockServiceName=EVMETORLicenseService\r\nLockServerPort=15150\r\n");
            Assert.True(DBCommon.db.dbConnect("127.0.0.1", Stub.Port.ToString(), Db, "sa", "sa", "soldabex11", false), Stub.Log);
        }

        public DataTable Query(string sql)
        {
            using (SqlConnection c = new SqlConnection(Stub.ConnectionStringFor(Db)))
            {
                DataTable dt = new DataTable();
                new SqlDataAdapter(sql, c).Fill(dt);
                return dt;
            }
        }

        public object Scalar(string sql) { DataTable dt = Query(sql); return dt.Rows.Count == 0 ? null : dt.Rows[0][0]; }

        public void Exec(string sql)
        {
            using (SqlConnection c = new SqlConnection(Stub.ConnectionStringFor(Db)))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site> { }
}
