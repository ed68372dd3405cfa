/*
 * Builds and runs SQL Server backup, restore and session statements through the shared DBCommon.db
 * object. Database names and paths are concatenated into the SQL text after QuoteName or
 * QuoteLiteral escaping, while the session lookup uses a parameter. RestoreDataBase assembles one
 * T-SQL batch whose steps depend on whether the target database already exists.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
namespace EVMETOR.Common.ComFun
{
    public class BackupRestoreDal
    {
        #region SQL Server 备份还原

        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="savePath">路径</param>
        /// <param name="sourceDB">库名</param>
        public void BackupDataBase(string savePath, string sourceDB)
        {
            // WITH INIT overwrites any backup sets already in the target file instead of appending
            // to them.
            string sql = "backup database " + QuoteName(sourceDB) + " to disk='" + QuoteLiteral(savePath) + "'  with init";
            DBCommon.db.ExecuteSql(sql);
        }






        /// <summary>
        /// 还原数据库
        /// </summary>
        /// <param name="srcPath">路径E:\\abc.dat</param>
        /// <param name="name">库名</param>
        public void RestoreDataBase(string srcPath, string name, string moveName)
        {
            // If the database exists, the batch sets it to single-user mode, kills any remaining
            // sessions, restores over it WITH REPLACE and returns it to multi-user mode. Otherwise
            // it takes master's data folder and MOVEs the logical files moveName_data and
            // moveName_log to name_Data.MDF and name_Log.LDF there. Inside exec(N'...') the
            // bracketed name is escaped again, so a]b'c becomes [a]]b''c].
            string sql = "declare @basePath varchar(500) declare @mdf varchar(500) declare @ldf varchar(500) if((select 1 from master.dbo.sysdatabases where  master.dbo.sysdatabases.name='" + QuoteLiteral(name) + "')=1)"
    + " begin set @basePath= (select master.dbo.[sysdatabases].[filename] from master.dbo.sysdatabases where  master.dbo.sysdatabases.name='" + QuoteLiteral(name) + "')"
    + " set @basePath = REPLACE(@basePath,'" + QuoteLiteral(name) + ".mdf','')"
    + " set @mdf = @basePath+'" + QuoteLiteral(name) + "_Data.MDF'" +
      " set @ldf = @basePath+'" + QuoteLiteral(name) + "_Log.LDF'" +
      " exec(N'ALTER DATABASE " + QuoteLiteral(QuoteName(name)) + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE');" +
                        "DECLARE @kid varchar(max)  \n\t                        SET @kid=''  \n\t                        SELECT @kid=@kid+'KILL '+CAST(spid as Varchar(10))  FROM master..sysprocesses  \n\t                        WHERE dbid=DB_ID('" + QuoteLiteral(name) + "')  ;" +
                        "\n\t                        EXEC(@kid) ;" +
                        "restore database " + QuoteName(name) + " from disk= '" + QuoteLiteral(srcPath) + "'     WITH REPLACE --3.重置数据库为多用户模式" +
    "\n\texec(N'ALTER DATABASE " + QuoteLiteral(QuoteName(name)) + " SET MULTI_USER WITH ROLLBACK IMMEDIATE');" +
    "end" +
    " else" +
    " begin set @basePath= (select master.dbo.[sysdatabases].[filename] from master.dbo.sysdatabases where  master.dbo.sysdatabases.name='master')" +
    " set @basePath = REPLACE(@basePath,'master.mdf','')" +
    " set @mdf = @basePath+'" + QuoteLiteral(name) + "_Data.MDF'" +
    " set @ldf = @basePath+'" + QuoteLiteral(name) + "_Log.LDF'" +
    " restore database " + QuoteName(name) + " from disk= '" + QuoteLiteral(srcPath) + "'" +
    "     WITH MOVE '" + QuoteLiteral(moveName) + "_data' TO @mdf," +
    "         MOVE '" + QuoteLiteral(moveName) + "_log' TO @ldf" +
    " end ";
            // The full script is written to the log before it runs.
            FileOper.WriteLog("还原数据库：" + sql);
            DBCommon.db.ExecuteSql(sql);
        }

        /// <summary>
        /// 杀链接
        /// </summary>
        /// <param name="strSQL">kill 语句</param>
        public void KillDBConnect(string strSQL)
        {
            DBCommon.db.ExecuteSql(strSQL);
        }
        ///取数据库连接数
        public DataTable GetConnectInfo(string dbName)
        {
            string sql = "SELECT * FROM master.dbo.sysprocesses WHERE dbid IN (     SELECT dbid FROM master.dbo.sysdatabases     WHERE NAME=@dbName  )";
           // A null name is sent as an empty string rather than as a null parameter value.
           return DBCommon.db.GetData(sql, new SqlParameter[] { new SqlParameter("@dbName", (object)dbName ?? string.Empty) });
        }

        public void TestCon()
        {
            string sql = "select * from sys.procedures ";
            DBCommon.db.ExecuteSql(sql);

        }

        private static string QuoteLiteral(string value)
        {
            // Doubles single quotes so the value can sit inside a '...' literal, and null passes
            // through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private static string QuoteName(string value)
        {
            // Wraps the value in brackets and doubles any ], so my]db becomes [my]]db].
            return value == null ? null : "[" + value.Replace("]", "]]") + "]";
        }


        #endregion
    }
}
