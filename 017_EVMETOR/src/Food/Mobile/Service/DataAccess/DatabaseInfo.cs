/*
 * Holds one merchant database's settings, read from JSON (connection string, key, on/off state,
 * remote port), and builds SQL Server contexts from the connection string with a 60-second command
 * timeout. The request-based Context refuses to work for a disabled shop and keeps one context per
 * HTTP request in the request's Properties, so repeated calls during one request share it. The
 * parameterless Context has no state check and returns a new context each time. DBType is derived
 * from the prefix of Key, and DataSourceType turns that string into the enum.
 */
using Newtonsoft.Json;
using EVMETOR.Core.Data.Flying;
using EVMETOR.Core.Data.Flying.Drivers.SqlServer;
using System;
using System.Net.Http;
using EVMETOR.Food.Mobile.Middleware.Models;

namespace EVMETOR.Food.Mobile.Service.DataAccess
{
    public class DatabaseInfo
    {
        private string _connectionString;
        [JsonProperty("connstr")]
        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        public IDbContext Context(HttpRequestMessage request)
        {
            // The State check runs before the request cache is consulted, so a disabled shop fails
            // even when a context is already stored for this request.
            if (!State)
                throw new MerchantStopException("当前店铺的扫码点餐功能已停用，请联系代理商开启！");
            IDbContext ctx = null;
            // The first call in a request creates and stores the context, and later calls return
            // the stored one; if something else is stored under this key, the "as" cast gives
            // null.
            if (!request.Properties.ContainsKey("DB_CONTEXT"))
            {
                ctx = new MsSqlContext(_connectionString);
                ctx.Session.CommandTimeout = 60;
                request.Properties.Add("DB_CONTEXT", ctx);
            }
            else
            {
                ctx = request.Properties["DB_CONTEXT"] as IDbContext;
            }
            return ctx;
        }

        /// <summary>
        /// This overload skips the State check and caches nothing, so the caller owns the new
        /// context.
        /// </summary>
        public IDbContext Context()
        {
            MsSqlContext ctx = new MsSqlContext(_connectionString);
            ctx.Session.CommandTimeout = 60;
            return ctx;
        }

        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("state")]
        public bool State { get; set; }

        [JsonProperty("remotePort")]
        public string RemotePort { get; set; }

        /// <summary>
        /// Key must be set. Only keys beginning with NORVANIX map to NORVANIX; every other key maps to MST.
        /// </summary>
        public string DBType
        {
            get
            {
                // StartsWith here is case-sensitive: Key "NORVANIX01" gives "NORVANIX", but
                // "norvanix01" gives "MST".
                if (Key.StartsWith("NORVANIX"))
                {
                    return "NORVANIX";
                }
                return "MST";
            }
        }

        public DataSourceType DataSourceType
        {
            get
            {
                if (string.IsNullOrEmpty(DBType)) return EVMETOR.Food.Mobile.Service.DataAccess.DataSourceType.MST;
                // DBType only ever yields "NORVANIX" or "MST", so this maps "NORVANIX" to
                // DataSourceType.NORVANIX and everything else to MST.
                if (DBType.ToUpper() == "NORVANIX") return EVMETOR.Food.Mobile.Service.DataAccess.DataSourceType.NORVANIX;
                return EVMETOR.Food.Mobile.Service.DataAccess.DataSourceType.MST;
            }
        }
    }
}
