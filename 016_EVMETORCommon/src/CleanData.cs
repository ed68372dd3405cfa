using System.Data.SqlClient;

namespace EVMETOR.Common
{
    /// <summary>
    /// 历史数据清理：删除指定日期以前的操作日志和传秤日志
    /// </summary>
    public class CleanData
    {
        /// <summary>
        /// 删除 date（yyyy-MM-dd）以前的历史数据，返回删除的行数
        /// </summary>
        public int Clean(string date)
        {
            int count = 0;
            try
            {
                count += DBCommon.db.ExecuteSql("DELETE FROM t_tool_operator_log WHERE oper_date < @date", new SqlParameter("@date", date));
                count += DBCommon.db.ExecuteSql("DELETE FROM t_cm_scale_trans_log WHERE oper_date < @date", new SqlParameter("@date", date));
                LogDal.SaveLog("清除" + date + "以前的历史数据，共" + count + "条", LogType.操作日志, "历史数据删除", "D", "", Gfunc.AppTitle);
            }
            catch (System.Exception ex)
            {
                FileOper.WriteLog("历史数据删除出错：" + ex.Message);
            }
            return count;
        }
    }
}
