/*
 * Holds one process-wide, in-memory map from string keys to scan-code order models, reached
 * through Manager. Reads, writes and removals each lock the map, so concurrent callers see
 * consistent entries.
 */
using System.Collections.Generic;
using EVMETOR.Food.Middleware.Models.Pos;

namespace EVMETOR.Food.Mobile.Service.DataAccess
{
    public class OrderCacheMgr
    {
        private static OrderCacheMgr _instance = null;
        private Dictionary<string, ScanCodeOrderMasterModel> dictOrder = new Dictionary<string, ScanCodeOrderMasterModel>();

        private static object LOCK_ITEM = new object();
        private OrderCacheMgr()
        {

        }

        public static OrderCacheMgr Manager
        {
            get
            {
                // The outer check skips locking once the instance exists; the inner one stops two
                // threads that both saw null from each creating an instance.
                if (_instance == null)
                {
                    lock (LOCK_ITEM)
                    {
                        if (_instance == null)
                        {
                            _instance = new OrderCacheMgr();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Returns null for an absent key, so callers can't tell a missing entry from one stored as
        /// null.
        /// </summary>
        public ScanCodeOrderMasterModel GetCacheOrder(string key)
        {
            lock (dictOrder)
            if (dictOrder.ContainsKey(key))
            {
                return dictOrder[key];
            }
            return null;
        }

        /// <summary>
        /// Adds or overwrites, so setting a key twice keeps only the last order.
        /// </summary>
        public void SetCacheOrder(string key, ScanCodeOrderMasterModel order)
        {
            lock (dictOrder)
            if (!dictOrder.ContainsKey(key))
            {
                dictOrder.Add(key, order);
            }
            else
            {
                dictOrder[key] = order;
            }
        }

        /// <summary>
        /// Removing an absent key does nothing.
        /// </summary>
        public void RemoveCacheOrder(string key)
        {
            lock (dictOrder)
            if (dictOrder.ContainsKey(key))
            {
                dictOrder.Remove(key);
            }
        }
    }
}
