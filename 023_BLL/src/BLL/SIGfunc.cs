/*
 * Static helpers for business code: reading and writing named system parameters in two parameter
 * stores through their DAL classes, looking up mobile bindings, splitting slash-separated values,
 * and converting loosely typed values such as database cells into numbers, strings and dates. The
 * numeric converters and the two-argument TryDateTime return the caller's default on null, DBNull,
 * empty or unparsable input. The one-argument TryDateTime lets Convert.ToDateTime throw.
 */
using System;
using System.Data.OleDb;
using EVMETOR.AutoMess_SOLDABEX.Model;
using EVMETOR.AutoMess_SOLDABEX.DAL;
using System.Web;
using System.Globalization;

namespace EVMETOR.AutoMess_SOLDABEX
{
    public static class SIGfunc
    {
        /// <summary>
        /// 获取系统参数
        /// </summary>
        /// <param name="varId"></param>
        /// <returns></returns>
        public static string GetSysParm(string varId, string defaultValue)
        {
            // Unlike GetMessSysParm there is no try block, so a DAL failure reaches the caller. A
            // missing row or a null or empty value yields defaultValue; any other value is
            // returned trimmed.
            SYSSystemDal sysDal = new SYSSystemDal();
            t_sys_system sys = sysDal.GetModel(varId);
            if (sys == null) return defaultValue;
            if (string.IsNullOrEmpty(sys.sys_var_value)) return defaultValue;
            return sys.sys_var_value.Trim();
        }

        /// <summary>
        /// 设置系统参数
        /// </summary>
        /// <param name="varId">参数编码</param>
        /// <param name="parm">参数值</param>
        /// <returns>设置是否成功</returns>
        public static bool SetSysParm(string varId, string parm)
        {
            // Works as an upsert. Any exception is swallowed and reported as false, including a
            // NullReferenceException from a null varId or parm at Trim.
            try
            {
                SYSSystemDal sysDal = new SYSSystemDal();
                t_sys_system sys = new t_sys_system();
                sys.sys_var_id = varId.Trim();
                sys.sys_var_value = parm.Trim();
                sys.sys_var_name = sys.sys_var_id;
                if (sysDal.Exists(varId))
                {
                    sysDal.Update(sys);
                }
                else
                {
                    sysDal.Insert(sys);
                }
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取系统参数
        /// </summary>
        /// <param name="varId"></param>
        /// <returns></returns>
        public static string GetMessSysParm(string varId, string defaultValue)
        {
            // Every exception is swallowed, so a database failure returns defaultValue just as a
            // missing parameter does.
            try
            {
                MessSystemDal sysDal = new MessSystemDal();
                mess_t_sys_system sys = sysDal.GetModel(varId);
                if (sys == null) return defaultValue;
                if (string.IsNullOrEmpty(sys.sys_var_value)) return defaultValue;
                return sys.sys_var_value.Trim();
            }
            catch (Exception e)
            {

            }
            return defaultValue;
        }

        /// <summary>
        /// 设置系统参数
        /// </summary>
        /// <param name="varId">参数编码</param>
        /// <param name="parm">参数值</param>
        /// <returns>设置是否成功</returns>
        public static bool SetMessSysParm(string varId, string parm)
        {
            try
            {
                MessSystemDal sysDal = new MessSystemDal();
                mess_t_sys_system sys = new mess_t_sys_system();
                sys.sys_var_id = varId.Trim();
                sys.sys_var_value = parm.Trim();
                sys.sys_var_name = sys.sys_var_id;
                if (sysDal.Exists(varId))
                {
                    sysDal.Update(sys);
                }
                else
                {
                    sysDal.Insert(sys);
                }
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 校验此移动端是否已经和会员卡绑定
        /// </summary>
        /// <param name="mobile">要校验移动手机号</param>
        /// <returns>是或否</returns>
        public static bool IsBindMobile(string mobile)
        {
            // A failed lookup is reported as not bound.
            try
            {
                SYSSystemDal sysDal = new SYSSystemDal();
                return sysDal.IsBindMobile(mobile);
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// 根据手机号，返回主卡号码
        /// </summary>
        /// <param name="mobile">要校验移动手机号</param>
        /// <returns>主卡号码</returns>
        public static string GetCardIDByMobile(string mobile)
        {
            try
            {
                SYSSystemDal sysDal = new SYSSystemDal();
                return sysDal.GetCardIDByMobile(mobile);
            }
            catch (Exception e)
            {
                // On any exception the caller gets an empty string.
                return "";
            }
        }

        /// <summary>
        /// 解析ashx传入的区段参数
        /// </summary>
        /// <param name="value">字符串 如1/2/3/10 </param>
        /// <returns></returns>
        public static string[] ResolveSysValue(string value)
        {
            try
            {
                // Null or empty input yields null, not an empty array. Empty segments are dropped,
                // so "1//2/3/" gives ["1","2","3"].
                if (string.IsNullOrEmpty(value)) return null;
                string[] list = value.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                return list;
            }
            catch
            {
                return null;
            }
        }

        //下面是类型转换的方法
        public static int TryInt(object obj)
        {
            return TryInt(obj, 0);
        }

        /// <summary>
        /// Null, DBNull and the empty string return defInt. Any other object is converted through
        /// ToString, so boxed numbers are accepted too.
        /// </summary>
        public static int TryInt(object obj, int defInt)
        {
            int result = 0;
            if (obj == null || obj == DBNull.Value || (obj as string) == string.Empty) return defInt;
            obj = obj.ToString().Replace("￥", "").Replace("$", "");
            // Values with a dot go through decimal parsing in the current culture, which allows
            // thousands separators, and are truncated toward zero: "1,234.9" becomes 1234 and
            // "-3.7" becomes -3. Without a dot, Int32.TryParse's default style rejects separators,
            // so "1,234" returns defInt. Out-of-range input such as "3000000000" also returns
            // defInt.
            if (obj.ToString().Contains("."))
            {
                decimal d;
                if (decimal.TryParse(obj.ToString(), NumberStyles.Float | NumberStyles.AllowThousands, NumberFormatInfo.CurrentInfo, out d))
                    obj = Math.Truncate(d);
            }
            if (Int32.TryParse(obj.ToString(), out result))
                return result;
            else
                return defInt;
        }

        public static long TryLong(object obj)
        {
            return TryLong(obj, 0);
        }
        /// <summary>
        /// Same rules as TryInt, but parsed as long. The default parameter is an int widened to
        /// long.
        /// </summary>
        public static long TryLong(object obj, int defLong)
        {
            long result = 0;
            if (obj == null || obj == DBNull.Value || (obj as string) == string.Empty) return defLong;
            obj = obj.ToString().Replace("￥", "").Replace("$", "");
            if (obj.ToString().Contains("."))
            {
                decimal d;
                if (decimal.TryParse(obj.ToString(), NumberStyles.Float | NumberStyles.AllowThousands, NumberFormatInfo.CurrentInfo, out d))
                    obj = Math.Truncate(d);
            }
            if (long.TryParse(obj.ToString(), out result))
                return result;
            else
                return defLong;
        }

        public static decimal TryDec(object obj)
        {
            return TryDec(obj, 0);
        }

        /// <summary>
        /// There is no truncation step here. After ￥ and $ are stripped, Decimal.TryParse in the
        /// current culture accepts thousands separators, so "￥1,234.50" gives 1234.50.
        /// </summary>
        public static decimal TryDec(object obj, decimal defDec)
        {
            decimal result = 0;
            if (obj == null || obj == DBNull.Value || (obj as string) == string.Empty) return defDec;
            obj = obj.ToString().Replace("￥", "").Replace("$", "");
            if (Decimal.TryParse(obj.ToString(), out result))
                return result;
            else
                return defDec;
        }

        /// <summary>
        /// Parses with double's default float and thousands styles in the current culture. There is
        /// no one-argument overload.
        /// </summary>
        public static double TryDou(object obj, double defDou)
        {
            double result = 0;
            if (obj == null || obj == DBNull.Value || (obj as string) == string.Empty) return defDou;
            obj = obj.ToString().Replace("￥", "").Replace("$", "");
            if (Double.TryParse(obj.ToString(), out result))
                return result;
            else
                return defDou;
        }

        public static string TryStr(object obj)
        {
            return TryStr(obj, string.Empty);
        }

        /// <summary>
        /// Null and DBNull give an empty string. Only a boxed decimal is formatted with format, so
        /// 12.5m with "0.00" gives "12.50"; other types use plain ToString and ignore format.
        /// </summary>
        public static string TryStrWithFormat(object obj, string format)
        {
            if (Object.Equals(obj, DBNull.Value) || obj == null)
                return string.Empty;

            String _rVal = obj.ToString();
            if (obj.GetType() == typeof (decimal))
            {
                _rVal = Convert.ToDecimal(obj).ToString(format);
            }

            return _rVal;
        }

        /// <summary>
        /// Unlike the numeric converters, an empty string is returned as it is rather than replaced
        /// by defstr.
        /// </summary>
        public static string TryStr(object obj, string defstr)
        {
            if (Object.Equals(obj, DBNull.Value) || obj == null)
                return defstr;
            else
                return obj.ToString();
        }

        /// <summary>
        /// Returns null for null, DBNull or an empty string. Other input goes to Convert.ToDateTime
        /// with no catch, so an unparsable string throws FormatException.
        /// </summary>
        public static DateTime? TryDateTime(object obj)
        {
            if (Object.Equals(obj, DBNull.Value) || obj == null || Object.Equals(obj, string.Empty))
                return null;
            else
                return Convert.ToDateTime(obj);
        }

        /// <summary>
        /// Same checks as above, but any conversion exception is caught and defDt is returned.
        /// </summary>
        public static DateTime TryDateTime(object obj, DateTime defDt)
        {
            try
            {
                if (Object.Equals(obj, DBNull.Value) || obj == null || Object.Equals(obj, string.Empty))
                    return defDt;
                else
                    return Convert.ToDateTime(obj);
            }
            catch
            {
                return defDt;
            }
        }
    }
}
