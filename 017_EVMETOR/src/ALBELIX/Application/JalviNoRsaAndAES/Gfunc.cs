/*
 * Static helpers for random integers and times, HTTP POST and GET calls that return the response
 * body as a UTF-8 string, an optional daily text log, and conversion between dictionaries and
 * key=value&key=value strings. PostHttp reports failures through WriteTextLog before rethrowing,
 * and that log writes only while the shared static isLog flag is true. The two conversion methods
 * use the same & and = separators, but DictionaryToString also sorts keys and drops empty entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Collections;

namespace EVMETOR.ALBELIX.Application.JalviNoRsaAndAES
{
    public class Gfunc
    {
        /// <summary>
        /// Shared switch for WriteTextLog. While it is false, every log call returns without
        /// touching the disk.
        /// </summary>
        public static bool isLog = false;
            
        /// <summary>
        /// 获取2个int数字中间的随机数,包含最大值
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static int GetRandom(int min, int max)
        {
            Random ran = new Random();
            // Random.Next excludes its upper bound, so adding 1 makes max reachable: GetRandom(1,
            // 3) returns 1, 2 or 3. If min is greater than max, Next throws
            // ArgumentOutOfRangeException.
            return ran.Next(min, max + 1);
        }
        /// <summary>
        /// 获取2个时间中间的随机时间,包含最大值
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static DateTime GetRandom(DateTime min, DateTime max)
        {
            // Duration makes the span non-negative, so passing the times in either order does not
            // make Next throw.
            TimeSpan ts = max.Subtract(min).Duration();//2个时间的间隔
            // Only whole minutes count: a 90-second gap truncates to 1, so the result is min or
            // min plus one minute, and the seconds are never randomised.
            int dateDiff = (int)ts.TotalMinutes;
            Random ran = new Random();
            int add = ran.Next(0, dateDiff + 1);
            return min.AddMinutes(add);
        }

        /// <summary>
        /// HTTP POST方式请求数据
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="postStr">POST的数据</param>
        /// <returns></returns>
        public static string PostHttp(string url, string postStr,int timeOut)
        {
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            string result = "";
            try
            {
                Encoding encoding = Encoding.GetEncoding("UTF-8");
                byte[] data = encoding.GetBytes(postStr);
                request = (HttpWebRequest)WebRequest.Create(url);
                // timeOut is in seconds. The response wait and each stream read or write get the
                // same limit in milliseconds, so 30 becomes 30000.
                request.Timeout = timeOut * 1000;
                request.ReadWriteTimeout = timeOut * 1000;
                request.Method = "POST";
                request.KeepAlive = false;
                request.ContentType = "application/json";
                // Stops the client from sending Expect: 100-continue and waiting for the server's
                // interim reply before it sends the body.
                request.ServicePoint.Expect100Continue = false;


                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                response = request.GetResponse() as HttpWebResponse;
                byte[] RData = new byte[800];
                using (Stream ResponseStream = response.GetResponseStream())
                {
                    int size = 1024;
                    int realsize = 0;
                    using (MemoryStream ms = new MemoryStream())
                    {
                        byte[] bytes = new byte[size];
                        // Copies the response in 1024-byte chunks until Read returns 0 at the end
                        // of the stream. The final zero-length Write adds nothing.
                        do
                        {
                            realsize = ResponseStream.Read(bytes, 0, size);
                            ms.Write(bytes, 0, realsize);
                        } while (realsize > 0);
                        RData = ms.ToArray();
                    }
                }
                // The whole body is decoded as UTF-8, whatever charset the response declares.
                result = encoding.GetString(RData);
            }
            catch (Exception ex)
            {
                // Error statuses land here too, because GetResponse throws WebException for them.
                // The message is logged only if isLog is set, and the bare throw keeps the
                // original exception and its stack.
                WriteTextLog("PostHttp", ex.Message);
                throw;
            }
            finally
            {
                // Runs on success and failure alike. It closes whatever response exists and aborts
                // the request, so the connection is released either way.
                if (response != null) response.Close();
                if (request != null) request.Abort();
            }
            return result;
        }



        public static string GetHttp(string Url)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Url);
            req.Proxy = null;
            req.KeepAlive = false;//禁止长链接  解决偶尔卡死问题
            req.Method = "GET";
            req.ContentType = "application/json; charset=UTF-8";
            // Gzip-encoded responses are inflated before reading. Deflate-encoded ones are not.
            req.AutomaticDecompression = DecompressionMethods.GZip;
            HttpWebResponse response = (HttpWebResponse)req.GetResponse();
            Stream stream = response.GetResponseStream();
            StreamReader sr = new StreamReader(stream, Encoding.UTF8);
            string html = sr.ReadToEnd();
            sr.Close();
            stream.Close();

            if (response != null)
            {
                response.Close();
            }
            if (req != null)
            {
                req.Abort();
            }
            return html;
        }

        /// <summary>
        /// 写日志文件
        /// </summary>
        /// <param name="action"></param>
        /// <param name="strMessage"></param>
        public static void WriteTextLog(string action, string strMessage)
        {
            if (isLog)
            {
                // Log files go in a Logs folder under the application base directory, one file per
                // day, named from the yyyy-MM-dd date followed by Log.txt.
                string path = AppDomain.CurrentDomain.BaseDirectory + "Logs\\";
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);
                string strPathName = path + DateTime.Now.ToString("yyyy-MM-dd") + "Log.txt";
                StringBuilder strBuilder = new StringBuilder();
                // The entry already ends in CRLF and WriteLine adds another, so entries are
                // separated by a blank line.
                strBuilder.Append(DateTime.Now.ToString() + " " + action + "：" + strMessage + "\r\n");
                StreamWriter sw;
                if (!File.Exists(strPathName))
                {
                    sw = File.CreateText(strPathName);
                }
                else
                {
                    sw = File.AppendText(strPathName);
                }
                sw.WriteLine(strBuilder.ToString());
                sw.Close();
            }
        }
        #region 字典转换字符串

        /// <summary>
        /// 把字典按Key排序后转换成字符串并返回。
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static string DictionaryToString(IDictionary<string, string> parameters)
        {
            // The SortedDictionary copy orders keys with the default string comparer, so {b=2,
            // a=1, c=""} always yields a=1&b=2.
            IDictionary<string, string> sPara = new SortedDictionary<string, string>(parameters);
            IEnumerator<KeyValuePair<string, string>> temp = sPara.GetEnumerator();

            StringBuilder sb = new StringBuilder("");

            while (temp.MoveNext())
            {
                string key = temp.Current.Key;
                string value = temp.Current.Value;
                // A pair whose key or value is null or empty is left out entirely.
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                {
                    sb.Append(key).Append("=").Append(value).Append("&");
                }
            }

            // Removes the trailing &. When no pair qualifies, the result is an empty string.
            string result = sb.Length > 0 ? sb.ToString().Substring(0, sb.Length - 1) : "";

            return result;
        }

        public static Dictionary<string, string> StringToDictionary(string parameter)
        {
            try
            {
                // Split keeps empty segments. These, like any segment without =, are skipped
                // below.
                string[] str = parameter.Split('&');

                //创建一个Dictionary用于存放分离的键值对
                Dictionary<string, string> dictionary = new Dictionary<string, string>();

                for (int i = 0; i <= str.Length - 1; i++)
                {
                    //将键值对分离成独立的参数
                    string temp = str[i];
                    int n = temp.IndexOf("=");
                    if (n == -1)
                        continue;
                    string key = temp.Substring(0, n);
                    // Splits at the first = only, so a=b=c gives key a and value b=c, and =x gives
                    // an empty key.
                    string value = temp.Substring(n + 1, temp.Length - n - 1);
                    // Add throws on a repeated key. The catch below turns that, or a null
                    // parameter, into a null result instead of an exception.
                    dictionary.Add(key, value);
                }

                return dictionary;
            }
            catch
            {
                return null;
            }
        }



        #endregion

    }
}
