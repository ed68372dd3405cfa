/*
 * Stores and reads objects in the process-wide ASP.NET runtime cache, so every instance of this
 * class shares the same entries. The Add calls keep an existing entry and return it, while the
 * Insert calls and the indexer overwrite it. The two-argument Add applies a 30-minute sliding
 * expiration that the constructor sets.
 */
using System;
using System.Web;
using System.Web.Caching;

namespace EVMETOR.ESHOP5.Infrastructure.Cache
{
    public class Cache : ICache
    {
        private  DateTime _absoluteExpiration;
        private  TimeSpan _slidingExpiration;

        /// <summary>
        /// Setting overwrites any existing entry under the key; getting a missing key yields null.
        /// </summary>
        public object this[string key]
        {
            set
            {
                HttpRuntime.Cache[key] = value;
            }
            get
            {
                return HttpRuntime.Cache[key];
            }
        }

        public int Count => HttpRuntime.Cache.Count;

        public object Get(string key)
        {
            return HttpRuntime.Cache.Get(key);
        }

        /// <summary>
        /// If the key already exists, the stored value is returned and left unchanged; a newly
        /// added entry returns null.
        /// </summary>
        public object Add(string key, object value)
        {
            return HttpRuntime.Cache.Add(key, value, null, System.Web.Caching.Cache.NoAbsoluteExpiration, _slidingExpiration, CacheItemPriority.Normal, null);
        }

        public object Add(string key, object value, DateTime absoluteExpiration)
        {
            return HttpRuntime.Cache.Add(key, value, null, absoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
        }

        public object Add(string key, object value, TimeSpan slidingExpiration)
        {
            return HttpRuntime.Cache.Add(key, value, null, System.Web.Caching.Cache.NoAbsoluteExpiration, slidingExpiration, CacheItemPriority.Normal, null);
        }

       

        public void Insert(string key, object value)
        {
            // Overwrites any entry under the key, with no expiration and default priority.
            HttpRuntime.Cache.Insert(key, value);
        }

        public void Insert(string key, object value, DateTime absoluteExpiration)
        {
            HttpRuntime.Cache.Insert(key, value, null, absoluteExpiration, System.Web.Caching.Cache.NoSlidingExpiration);
        }

        public void Insert(string key, object value, TimeSpan slidingExpiration)
        {
            HttpRuntime.Cache.Insert(key, value, null, System.Web.Caching.Cache.NoAbsoluteExpiration, slidingExpiration);
        }

        

        /// <summary>
        /// Returns the removed item, or null if the key was absent.
        /// </summary>
        public object Remove(string key)
        {
            return HttpRuntime.Cache.Remove(key);
        }


        public Cache()
        {
            DateTime dt = new DateTime();
            _absoluteExpiration = dt.AddDays(1); 
            // Thirty minutes; only the two-argument Add reads this value.
            _slidingExpiration = new TimeSpan(0, 0, 30, 0);
        }
      
    }
}
