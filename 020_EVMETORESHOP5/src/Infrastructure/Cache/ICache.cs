using System;

namespace EVMETOR.ESHOP5.Infrastructure.Cache
{
    /// <summary>
    /// 描述缓存系统的元素的接口。
    /// </summary>
    public interface ICache
    {
        /// <summary>
        /// 获取缓存的元素的数目。
        /// </summary>
        int Count { get; }

        /// <summary>
        /// 获取或者设置的指定缓存元素。
        /// </summary>
        /// <param name="key">缓存关键字。</param>
        /// <returns>返回指定缓存元素。</returns>
        object this[string key] { get; set; }

        /// <summary>
        /// 根据指定关键字从当前Cache实例中获取缓存信息。
        /// </summary>
        /// <param name="key">缓存关键字。</param>
        /// <returns>返回指定关键字的缓存信息。</returns>
        object Get(string key);

        /// <summary>
        /// 往当前Cache实例中插入数据。
        /// </summary>
        /// <param name="key">缓存关键字。</param>
        /// <param name="value">往缓存中插入的对象。</param>
        object Add(string key, object value);

        /// <summary>
        /// 往当前Cache实例中插入数据。
        /// </summary>
        /// <param name="key">缓存关键字。</param>
        /// <param name="value">往缓存中插入的对象。</param>
        /// <param name="absoluteExpiration">缓存数据绝对过期的日期和时间。</param>
        object Add(string key, object value,  DateTime absoluteExpiration);

        /// <summary>
        /// 往当前Cache实例中插入数据。
        /// </summary>
        /// <param name="key">缓存关键字。</param>
        /// <param name="value">往缓存中插入的对象。</param>
        /// <param name="slidingExpiration">缓存数据可调过期的时间间隔。</param>
        object Add(string key, object value, TimeSpan slidingExpiration);

        /// <summary>
        /// 往当前Cache实例中插入数据。
        /// </summary>
        /// <param name="key">缓存关键字。</param>
        /// <param name="value">往缓存中插入的对象。</param>
        void Insert(string key, object value);

        /// <summary>
        /// 往当前Cache实例中插入数据。
        /// </summary>
        /// <param name="key">缓存关键字。</param>
        /// <param name="value">往缓存中插入的对象。</param>
        /// <param name="absoluteExpiration">缓存数据绝对过期的日期和时间。</param>
        void Insert(string key, object value,  DateTime absoluteExpiration);

        /// <summary>
        /// 往当前Cache实例中插入数据。
        /// </summary>
        /// <param name="key">缓存关键字。</param>
        /// <param name="value">往缓存中插入的对象。</param>
        /// <param name="slidingExpiration">缓存数据可调过期的时间间隔。</param>
        void Insert(string key, object value, TimeSpan slidingExpiration);

        /// <summary>
        /// 从当前Cache实例中移除指定的缓存。
        /// </summary>
        /// <param name="key">缓存关键字。</param>
        /// <returns>移除的指定的缓存。</returns>
        object Remove(string key);
    }
}
