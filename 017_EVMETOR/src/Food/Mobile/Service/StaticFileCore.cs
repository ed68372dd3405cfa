/*
 * Serves files from disk as HTTP responses with version-based cache negotiation. Get picks a
 * content type from the file extension through GetMime and MIMEDict. It answers 304 when the
 * client's entity tag matches the configured file version, and otherwise returns the file body
 * with public caching headers. The tag comes from the fileVersion app setting, so every file
 * shares one tag, and changing that setting makes clients fetch every file again.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.IO;
using EVMETOR.ESHOP5.Common;

namespace EVMETOR.Food.Mobile.Service
{
    /// <summary>
    /// 静态文件
    /// </summary>
    public class StaticFileCore
    {
        /// <summary>
        /// 静态实例
        /// </summary>
        public static StaticFileCore instance = new StaticFileCore();
        private StaticFileCore()
        {
        }

        /// <summary>
        /// 静态实例
        /// </summary>
        public static StaticFileCore Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Cached after the first non-null read; if the setting is absent, this stays null and
        /// AppSettings is read again on every access.
        /// </summary>
        private static string fileVersion = null;
        /// <summary>
        /// 带配置功能的文件版本
        /// </summary>
        public static string FileVersion
        {
            get
            {
                if (fileVersion == null)
                {
                    fileVersion = ConfigurationManager.AppSettings["fileVersion"];
                }
                return fileVersion;
            }
        }

        public HttpResponseMessage Get(HttpRequestMessage request, string path,bool notCache = false)
        {
            //检测文件是否存在
            if (File.Exists(path))
            {
                HttpResponseMessage resp = new HttpResponseMessage();
                var file = new FileInfo(path);
                //生成版本号
                string fileTag = string.Format("\"{0}\"", FileVersion);
                // Negotiation is on unless Enable304 is exactly "false"; a missing setting leaves
                // it on, and notCache turns it off for this call.
                var enable304 = ConfigurationManager.AppSettings["Enable304"] != "false";
                //手动传参数，控制是否支持文件缓存协商
                if (notCache)
                {
                    enable304 = false;
                }
                //检测当前文件版本是否与客户端的版本(If-None-Match)的相同
                var temp = request.Headers.IfNoneMatch.FirstOrDefault();
                //如果相同 就响应304 ，告诉浏览器（The condition specified by the conditional header(s) was not met for a read operation.），文件未改变，可直接使用缓存的文件
                if (request.Headers.IfModifiedSince.HasValue && temp != null && temp.Tag == fileTag && enable304)
                {
                    resp.StatusCode = HttpStatusCode.NotModified;
                }
                else
                {
                    var mime = GetMime(path);
                    if (mime.StartsWith("text"))
                    {
                        resp.Content = new StringContent(File.ReadAllText(path), Encoding.UTF8);
                    }
                    else if (mime.StartsWith("image")||mime.StartsWith("application"))
                    {
                        // Image and application types are streamed; the FileStream belongs to the
                        // StreamContent and is released when the response content is disposed.
                        var fs = File.OpenRead(path);
                        resp.Content = new StreamContent(fs);
                    }
                    else
                    {
                        resp.Content = new StringContent(File.ReadAllText(path), Encoding.UTF8);
                    }

                    // Replaces the text/plain; charset=utf-8 type that StringContent sets, so text
                    // responses carry the mapped type without a charset.
                    resp.Content.Headers.ContentType = new MediaTypeHeaderValue(mime);

                    if (!notCache)
                    {
                        // Clients may cache for 48 hours. Last-Modified is the response time, not
                        // the file's time, so only the ETag check decides a 304.
                        resp.Headers.ETag = new EntityTagHeaderValue(fileTag);
                        resp.Headers.CacheControl = new CacheControlHeaderValue();
                        resp.Headers.CacheControl.Public = true;
                        resp.Headers.CacheControl.MaxAge = TimeSpan.FromHours(48);
                        resp.Content.Headers.Expires = DateTimeOffset.Now.AddDays(2);
                        resp.Content.Headers.LastModified = DateTime.Now;
                    }
                }

                return resp;
            }
            Logger.Error("服务器收到静态文件请求，但是没有找到对应文件：" + path);
            return new HttpResponseMessage(HttpStatusCode.NotFound);
        }
        Dictionary<string, string> mimedict;
        /// <summary>
        /// 内容类型集合
        /// </summary>
        public Dictionary<string, string> MIMEDict
        {
            get
            {
                // Built on first use and kept for the instance's lifetime; lookups are
                // case-sensitive, so GetMime lower-cases the extension first.
                if (mimedict == null)
                {
                    var dict = new Dictionary<string, string>();

                    dict.Add("css", "text/css");
                    dict.Add("js", "text/javascript");
                    dict.Add("htm", "text/html");
                    dict.Add("html", "text/html");
                    dict.Add("png", "image/png");
                    dict.Add("jpg", "image/jpeg");
                    dict.Add("bmp", "image/bmp");
                    dict.Add("gif", "image/gif");
                    dict.Add("eot", "application/octet-stream");
                    dict.Add("svg", "image/svg+xml");
                    dict.Add("otf", "application/x-font-opentype");
                    dict.Add("ttf", "application/x-font-truetype");
                    dict.Add("woff", "application/x-font-woff");
                    dict.Add("woff2", "application/x-font-woff2");
                    mimedict = dict;
                }
                return mimedict;
            }
        }

        /// <summary>
        /// 获取资源类型
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public string GetMime(string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                //获取文件类型
                var arr = path.Split(new char[] { '.' });
                // Takes the text after the last dot, lower-cased: "css/Site.CSS" gives "css" and
                // "text/css". A path with no dot uses the whole path as the key, so "README" falls
                // back to "text/plain".
                var tyep = arr[arr.Length - 1].ToLower();
                if (MIMEDict.ContainsKey(tyep))
                {
                    return MIMEDict[tyep];
                }
            }
            return "text/plain";
        }
    }
}
