using AutoMapper;
using EVMETOR.ESHOP5.Entity;
using EVMETOR.ESHOP5.Common;
using EVMETOR.Food.Mobile.Middleware.Models;
using EVMETOR.Food.Mobile.Middleware;

namespace EVMETOR.Food.Mobile.Service.DataAccess
{
    /// <summary>
    /// 数据访问基类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class BaseDataAccess<T> where T : class
    {
        /// <summary>
        /// 当前数据库连接信息
        /// </summary>
        public DatabaseInfo _dbInfo;

        /// <summary>
        /// 当前请求上下文环境
        /// </summary>
        public ContextModel _context;

        /// <summary>
        /// 当前商户零售数据访问接口
        /// </summary>
        protected T _NORVANIXDataAccess;

        /// <summary>
        /// 当前商家商户服务店数据访问接口
        /// </summary>
        protected T _MSTDataAccess;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="context"></param>
        public BaseDataAccess(ContextModel context)
        {
            _context = context;
            // Throws APIMessageException here if the merchant has no entry, so no instance exists
            // without database settings.
            _dbInfo = DatabaseInfoMgr.Manager.Get(context.MerchantNo);
        }

        /// <summary>
        /// 获取当前商户对应的数据访问接口
        /// </summary>
        /// <returns></returns>
        protected T GetDataAccess()
        {
            // Any data source other than NORVANIX, including unknown values, uses the MST access
            // object.
            switch (_dbInfo.DataSourceType)
            {
                case DataSourceType.MST:
                    return MSTDataAccess;
                case DataSourceType.NORVANIX:
                    return NORVANIXDataAccess;
                default:
                    return MSTDataAccess;
            }
        }
        /// <summary>
        /// 获取商家商户服务店数据访问接口
        /// </summary>
        protected abstract T MSTDataAccess { get; }
        /// <summary>
        /// 获取商户零售数据访问接口
        /// </summary>
        protected abstract T NORVANIXDataAccess { get; }

    }
}
