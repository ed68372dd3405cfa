/*
 * Business-layer wrapper that forwards backup, restore, connection-listing and test calls to one
 * BackupRestoreDal instance. KillDBConnect combines two data-layer calls: it lists the sessions
 * attached to a database, then ends each one.
 */
using System.Data;

namespace EVMETOR.Common.ComFun
{
    /// <summary>
    /// SQL Server 备份还原
    /// </summary>
    public class BackupRestoreBll
    {

        #region SQL Server 备份还原
        private BackupRestoreDal _dal = new BackupRestoreDal();
        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="savePath">路径</param>
        /// <param name="sourceDB">库名</param>
        public void BackupDataBase(string savePath, string sourceDB)
        {
            _dal.BackupDataBase(savePath, sourceDB);
        }




        /// <summary>
        /// 还原数据库
        /// </summary>
        /// <param name="srcPath">路径</param>
        /// <param name="name">库名</param>
        public void RestoreDataBase(string srcPath, string name, string moveName)
        {
            _dal.RestoreDataBase(srcPath, name, moveName);
        }

        /// <summary>
        /// 杀链接
        /// </summary>
        /// <param name="dbName">库名</param>
        public void KillDBConnect(string dbName)
        {
            //kill中请求spid
            DataTable dt = _dal.GetConnectInfo(dbName);
            foreach (DataRow dr in dt.Rows)
            {
                // Each row is a master.dbo.sysprocesses record, and its spid builds a statement
                // such as "kill 57" that is run one at a time.
                _dal.KillDBConnect("kill " + dr["spid"]);
            }
        }


        ///取数据库连接数
        public DataTable GetConnectInfo(string dbName)
        {   
            DataTable dt= _dal.GetConnectInfo(dbName);
            return dt;
        }

        /// <summary>
        /// Passes straight through to the data layer's connectivity query.
        /// </summary>
        public void TestCon()
        {
            _dal.TestCon();

        }
        #endregion
    }
}
