/*
 * Keeps an in-memory map from merchant key to DatabaseInfo, loaded from one file under the common
 * application data folder and reloaded when that file's last-write time changes. The lazily
 * created singleton from Manager creates the directory and an empty file if they are absent,
 * starts a FileSystemWatcher, and does the first load. Later watcher events rerun the same load.
 * Loads, lookups and clearing all serialize on the static LOCK_ITEM, and a failed load leaves the
 * previous map in place. A separate string-keyed object cache lives in _cacheItems and is guarded
 * by locking that dictionary itself.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EVMETOR.Food.Mobile.Middleware;
using System.IO;
using System.Threading;
using EVMETOR.Food.Mobile.Middleware.Models;
using EVMETOR.ESHOP5.Common;

namespace EVMETOR.Food.Mobile.Service.DataAccess
{
    /// <summary>
    /// 数据库连接信息管理类，用于处理数据库连接文件的监控和缓存
    /// </summary>
    public class DatabaseInfoMgr
    {
        private System.Threading.Thread _thread;

        private FileSystemWatcher _watcher;

        /// <summary>
        /// Invoked with the error text when the configuration file is missing at load time; being
        /// static, one subscriber list serves the whole process, and it is checked for null before
        /// each call.
        /// </summary>
        public static DataBaseCallEventHandle CallEvent;

        /// <summary>
        /// 数据库信息缓存
        /// </summary>
        private Dictionary<string, DatabaseInfo> _cacheDict;
        /// <summary>
        /// Runs once, from Manager while LOCK_ITEM is held; the nested lock taken in
        /// InitDatabaseInfos is reentrant on the same thread, so the first load does not block.
        /// </summary>
        private DatabaseInfoMgr()
        {
            _cacheDict = new Dictionary<string, DatabaseInfo>();
            string path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "issmst6");
            Logger.Info("开始检测文件路径:" + path);
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                localPath = System.IO.Path.Combine(path, "EvmeTor.Food.bin");
                // An empty file gives the watcher a target from the start; until real content is
                // written, loading it counts as a failure and the map stays empty.
                if (!File.Exists(localPath))
                {
                    using (FileStream file = new FileStream(localPath, FileMode.OpenOrCreate)) { 
                        
                    }
                }

            }
            catch (Exception ex)
            {
                // Directory or file creation errors are only logged; watcher setup and the first
                // load still go ahead.
                Logger.Error(ex.Message);
            }

            Logger.Info("开始文件监控初始化：" + localPath);
            _watcher = new FileSystemWatcher();
            _watcher.Path = path;
            _watcher.Filter = Path.GetFileName(localPath);
            _watcher.NotifyFilter = NotifyFilters.LastWrite;
            _watcher.Changed += new FileSystemEventHandler(watcher_Changed);
            _watcher.EnableRaisingEvents = true;
            Logger.Info("文件监控初始化完成");

            InitDatabaseInfos();
        }

        //当停止API 停止监控
        public void StopWatch()
        {
            if (_watcher != null)
            {
                _watcher.EnableRaisingEvents = false;
                _watcher.Dispose();
            }
        }
        
        /// <summary>
        /// Runs on a watcher thread; one save can raise several Changed events, and each one
        /// rereads the whole file.
        /// </summary>
        private void watcher_Changed(object sender, FileSystemEventArgs e)
        {
            InitDatabaseInfos();
        }

        #region 主逻辑

        static DatabaseInfoMgr _instance = null;

        #region 自动监控文件修改事件加载
        public static DatabaseInfoMgr Manager
        {
            get

            {
                // The unlocked check skips the lock once the instance exists; the second check
                // inside the lock stops two threads that both saw null from building two
                // instances.
                if (_instance == null)
                {
                    lock (LOCK_ITEM)
                    {
                        if (_instance == null)
                        {
                            _instance = new DatabaseInfoMgr();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 不适用轮询的方式来实现数据库的初始化
        /// </summary>
        private void InitDatabaseInfos()
        {
            // Serializes rereads from watcher events with Clear, Get and GetAll.
            lock (LOCK_ITEM)
            {
                // A missing file is logged and reported through CallEvent, and the method returns
                // without touching the map, so lookups keep whatever was loaded before.
                if (!File.Exists(localPath))
                {
                    string errormessage = string.Format("请先安装Fabrikam在线助手！");
                    Logger.Error(errormessage);
                    if (CallEvent != null)
                    {
                        CallEvent(errormessage);
                    }
                    return;
                }
                Logger.Info("开始读取本地配置文件");
                ReadConfig(1);
            }
        }
        #endregion


        //读取本地数据库配置文件的binary内容
        private void ReadConfig(object time)
        {
            bool error = false;
            Logger.Info(localPath);
            try
            {
                string tempText = string.Empty;
                FileInfo fileInfo = new FileInfo(localPath);
                // A zero-length file counts as a failed read: no parsing is tried and the current
                // map is kept.
                if (fileInfo.Length == 0)
                {
                    error = true;
                }
                else
                {
                    using (FileStream fileStreamRead = new FileStream(localPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (BinaryReader sr = new BinaryReader(fileStreamRead))
                        {
                            byte[] bytes = sr.ReadBytes((int)fileStreamRead.Length);
                            // The bytes become a string through the platform default encoding, and
                            // that string goes through Utility.Base64Decode before it is converted
                            // to a list.
                            tempText = System.Text.Encoding.Default.GetString(bytes);
                        }
                    }

                    tempText = Utility.Base64Decode(tempText);

                    // The list is parsed into a new dictionary that replaces the cache only
                    // when conversion succeeds; otherwise the previous entries stay.
                    var newDict = new Dictionary<string, DatabaseInfo>();
                    foreach (var item in Utility.ConvertToObject<List<DatabaseInfo>>(tempText))
                    {
                        // Entries with a null or empty Key are dropped, and the first entry wins
                        // for a repeated key. For example, keys "M1", "", "M1" give one entry,
                        // "M1", taken from the first item.
                        if (!string.IsNullOrEmpty(item.Key) && !newDict.ContainsKey(item.Key))
                        {
                            newDict.Add(item.Key, item);
                        }
                    }
                    // The finished dictionary is swapped in under the caller's lock, so readers
                    // see either the old map or the complete new one.
                    _cacheDict = newDict;
                    Logger.Info("读取完成");
                }
            }
            catch (Exception)
            {
                // Any exception ends here with the previous map unchanged, including a null list
                // from the conversion, which makes the foreach throw.
                Logger.Info("读取失败");
                error = true;
            }
            finally
            {
                if (error)
                {
                    Logger.Error("本地数据库连接配置读取失败！");
                }
            }
        }

        //内存中维护 商户商户与数据库连接配置文件的对应关系
        private Dictionary<string, object> _cacheItems = new Dictionary<string, object>();

        private static object LOCK_ITEM = new object();

        private string localPath = "";
        #endregion

        /// <summary>
        /// 根据指定查询条件获取指定商户商户对应的数据库连接对象
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        /// <exception cref="APIMessageException">未能找到数据库连接</exception>
        public DatabaseInfo Get(string key)
        {
            lock (LOCK_ITEM)
            {
                // Matching is exact and case-sensitive; a null key makes ContainsKey throw
                // ArgumentNullException instead of the not-found exception below.
                if (_cacheDict.ContainsKey(key))
                {
                    return _cacheDict[key];
                }
            }

            // The lock is already released. An unknown merchant is logged and surfaces as
            // APIMessageException, which is what a BaseDataAccess constructor then throws.
            string message = string.Format("商户({0}),请求API服务，未能找到其数据库连接！", key);
            Logger.Error(message);

            throw new APIMessageException(message) { Source = this.GetType().FullName + " Get方法" };
        }

        public List<DatabaseInfo> GetAll()
        {
            lock (LOCK_ITEM)
            {
                // Returns a copy of the values, so callers can iterate it while a reload swaps the
                // map.
                return _cacheDict.Values.ToList();
            }
        }
        /// <summary>
        /// 清空缓存的数据库信息
        /// </summary>
        public void Clear()
        {
            lock (LOCK_ITEM)
            {
                _cacheDict.Clear();
            }
        }

        /// <summary>
        /// 添加指定内容的缓存信息
        /// </summary>
        /// <param name="key">缓存信息对应的key值</param>
        /// <param name="value">缓存的内容信息</param>
        public void AddCache(string key, object value)
        {
            // Add or replace under the cache lock.
            lock (_cacheItems)
            {
                // An existing key has its value overwritten instead of making Dictionary.Add
                // throw.
                if (_cacheItems.ContainsKey(key))
                {
                    _cacheItems[key] = value;
                    return;
                }
                _cacheItems.Add(key, value);
            }
        }

        /// <summary>
        /// 根据指定key值获取对应的缓存信息
        /// </summary>
        /// <param name="key">key值</param>
        /// <returns>缓存的对象</returns>
        public object GetCache(string key)
        {
            lock (_cacheItems)
            {
                if (_cacheItems.ContainsKey(key))
                {
                    return _cacheItems[key];
                }
            }
            return null;
        }

        /// <summary>
        /// 根据指定key值获取对应的缓存信息
        /// </summary>
        /// <typeparam name="T">缓存类型</typeparam>
        /// <param name="key">key值</param>
        /// <returns></returns>
        public T GetCache<T>(string key) where T : class
        {
            lock (_cacheItems)
            {
                if (_cacheItems.ContainsKey(key))
                {
                    var item = _cacheItems[key];
                    // Returns null both when the key is absent and when the stored object is not a
                    // T.
                    return item as T;
                }
            }
            return null;
        }

        /// <summary>
        /// 清除指定key值的缓存
        /// </summary>
        /// <param name="key"></param>
        public void RemoveCache(string key)
        {
            lock (_cacheItems)
            {
                if (_cacheItems.ContainsKey(key))
                {
                    _cacheItems.Remove(key);
                }
            }
        }

        public delegate void DataBaseCallEventHandle(string message);

        /// <summary>
        /// 清除指定key值的缓存
        /// </summary>
        /// <param name="keyStart">key值开始字符</param>
        /// <param name="keyEnd">key值结尾字符</param>
        public void RemoveCache(string keyStart, string keyEnd)
        {
            lock (_cacheItems)
            {
                // Indexes run from last to first and each key is re-read by position, so entries
                // are removed without an open foreach over the dictionary.
                for (int i = _cacheItems.Count - 1; i >= 0; i--)
                {
                    var key = _cacheItems.Keys.ElementAt(i);
                    var isOK = false;
                    // A key is removed only when keyStart is non-empty and starts it, and also, if
                    // keyEnd is non-empty, when it ends with keyEnd; an empty keyStart removes
                    // nothing. For keys "a_1_x", "a_2_y" and "b_1_x", RemoveCache("a_", "_x")
                    // removes only "a_1_x".
                    if (!string.IsNullOrEmpty(keyStart) && key.StartsWith(keyStart))
                    {
                        isOK = true;
                    }
                    if (!string.IsNullOrEmpty(keyEnd))
                    {
                        if (!key.EndsWith(keyEnd))
                        {
                            isOK = false;
                        }
                    }
                    if (isOK)
                    {
                        _cacheItems.Remove(key);
                    }
                }
            }
        }
    }
}
