/*
 * Static helpers over the ASP.NET HttpRuntime.Cache: read one entry, insert with no expiry, with a
 * sliding timeout, with an absolute lifetime in seconds or with both settings given, and remove
 * one entry or every entry.
 */
namespace EVMETOR.Food.Mobile.Service
{
    using System;
    using System.Collections;
    using System.Web;
    using System.Web.Caching;

    public class WebCache
    {
        public static object GetCache(string CacheKey)
        {
            return HttpRuntime.Cache[CacheKey];
        }

        public static void SetCache(string CacheKey, object objObject)
        {
            // Insert replaces any entry already stored under the same key.
            HttpRuntime.Cache.Insert(CacheKey, objObject);
        }

        public static void SetCache(string CacheKey, object objObject, TimeSpan Timeout)
        {
            // The expiry is only the sliding timeout, and NotRemovable keeps the entry from being
            // evicted under memory pressure.
            HttpRuntime.Cache.Insert(CacheKey, objObject, null, DateTime.MaxValue, Timeout, CacheItemPriority.NotRemovable, null);
        }

        public static void SetCache(string CacheKey, object objObject, int second)
        {
            // Absolute expiry: with second = 30 the entry expires 30 seconds after insertion,
            // however often it is read.
            HttpRuntime.Cache.Insert(CacheKey, objObject, null, DateTime.Now.AddSeconds((double)second), System.Web.Caching.Cache.NoSlidingExpiration);
        }

        public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
        {
            // ASP.NET rejects an absolute and a sliding expiry together, so one of them must be
            // NoAbsoluteExpiration or NoSlidingExpiration.
            HttpRuntime.Cache.Insert(CacheKey, objObject, null, absoluteExpiration, slidingExpiration);
        }

        public static void RemoveCache(string CacheKey)
        {
            HttpRuntime.Cache.Remove(CacheKey);
        }

        public static void RemoveAllCache()
        {
            System.Web.Caching.Cache cache = HttpRuntime.Cache;
            IDictionaryEnumerator enumerator = cache.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Every key in the process-wide cache is removed, including entries not stored
                // through this class.
                cache.Remove(enumerator.Key.ToString());
            }
        }
    }
}
