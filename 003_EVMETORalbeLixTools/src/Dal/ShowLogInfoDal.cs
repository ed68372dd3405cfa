/*
 * Fetches operator log rows for one log type within a date range, filtered by an operation-type
 * substring, newest first. ShowLogInfoBll forwards the four filter strings unchanged to
 * ShowLogInfoDal, which runs a parameterized query joined to operator names through DBCommon.db.
 */
using System.Data;
using System.Data.SqlClient;
using EVMETOR.Common;

namespace EVMETOR.albeLix.Tools.Dal
{
    public class ShowLogInfoBll
    {
        private ShowLogInfoDal _dal = new ShowLogInfoDal();

        public DataTable GetLogInfo(string startTime, string endTime, string logType,string operType)
        {
            return _dal.GetLogInfo(startTime, endTime, logType, operType);
        }

    }

    public class ShowLogInfoDal
    {
        public DataTable GetLogInfo(string startTime, string endTime, string logType,string operType)
        {
            // Only the first 10 characters of style 121 are compared, so bounds are inclusive
            // whole days and must be written in that yyyy-mm-dd form.
            string SQL = "select a.description,transno as operTypeName,a.oper_date,b.oper_name from t_tool_operator_log a "
                + " left outer join t_sys_operator b on a.oper_id=b.oper_id where a.logtype=@logType and "
                + " " + " CONVERT(varchar(10),a.oper_date,121)>=@startTime and CONVERT(varchar(10),a.oper_date,121)<=@endTime "
                + " " + "  and a.transno not like '%储值数据%' and a.transno like '%' + @operType + '%' "
                + " " + "  order by a.oper_date desc";

            // Nulls become empty strings; an empty operType yields the pattern '%%', matching
            // every transno.
            SqlParameter[] parameters = new SqlParameter[]
            {
                new SqlParameter("@logType", (object)logType ?? string.Empty),
                new SqlParameter("@startTime", (object)startTime ?? string.Empty),
                new SqlParameter("@endTime", (object)endTime ?? string.Empty),
                new SqlParameter("@operType", (object)operType ?? string.Empty)
            };

            return DBCommon.db.GetData(SQL, parameters);
        }

    }
}
