/*
 * Wraps HttpWebRequest in three blocking calls that return the response body as a string. PostJson
 * sends a raw string as a JSON body, Post turns a dictionary into a URL-encoded form body through
 * CreatePostParam, and Get appends a query string to the URL. Both POST methods catch every
 * exception and return string.Empty, so a network failure, a timeout or an HTTP error status looks
 * to the caller the same as an empty body. Get has no handler, so its exceptions reach the caller.
 * Every response is decoded as UTF-8 whatever charset the server declares.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace EVMETOR.Common.Common
{
    public static class HttpHelper
    {
        /// <summary>
        /// Http Post
        /// </summary>
        /// <param name="url"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string PostJson(string url, string content)
        {
            // Declared outside the try so that the finally block can close whatever was opened
            // before a failure.
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            Stream postStream = null;
            Stream responseStream = null;
            try
            {
                #region 发送请求并获取相应回应数据
                //发送POST请求到服务器
                byte[] postData = Encoding.UTF8.GetBytes(content);
                request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                // ContentLength is the UTF-8 byte count, not the character count. For example, the
                // two-character body "中a" is 4 bytes: 3 for the CJK character and 1 for the ASCII
                // one.
                request.ContentLength = postData.Length;
                request.ContentType = "application/json";
                // The asynchronous call is waited on synchronously, so the calling thread still
                // blocks until the stream is available.
                postStream = request.GetRequestStreamAsync().GetAwaiter().GetResult();
                postStream.Write(postData, 0, postData.Length);
                postStream.Close();
                //接收服务器返回的数据
                request.Timeout = 30000;
                request.Headers.Set("Pragma", "no-cache");
                // GetResponse throws WebException for a 4xx or 5xx status, and the catch below
                // turns that into an empty string.
                response = (HttpWebResponse)request.GetResponse();
                responseStream = response.GetResponseStream();
                using (StreamReader streamReader = new StreamReader(responseStream, Encoding.UTF8))
                {
                    string retString = streamReader.ReadToEnd();
                    return retString;
                }
                #endregion
            }
            catch (Exception)
            {
                return string.Empty;
            }
            finally
            {
                if (responseStream != null)
                {
                    responseStream.Close();
                }
                if (postStream != null)
                {
                    postStream.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
            }
        }

        /// <summary>
        /// The body is always form-encoded by CreatePostParam. contentType changes only the header,
        /// which defaults to application/x-www-form-urlencoded when contentType is null.
        /// </summary>
        public static string Post(string url, Dictionary<string, object> data, string contentType = null)
        {
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            Stream postStream = null;
            Stream responseStream = null;
            try
            {
                #region 发送请求并获取相应回应数据
                //发送POST请求到服务器
                byte[] postData = Encoding.UTF8.GetBytes(CreatePostParam(data));

                request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                request.ContentLength = postData.Length;
                request.ContentType = contentType == null ? "application/x-www-form-urlencoded" : contentType;
                postStream = request.GetRequestStream();
                postStream.Write(postData, 0, postData.Length);
                postStream.Close();
                //接收服务器返回的数据
                request.Timeout = 60000;
                request.Headers.Set("Pragma", "no-cache");
                response = (HttpWebResponse)request.GetResponse();
                responseStream = response.GetResponseStream();
                using (StreamReader streamReader = new StreamReader(responseStream, Encoding.UTF8))
                {
                    string retString = streamReader.ReadToEnd();
                    return retString;
                }
                #endregion
            }
            catch
            {
                return string.Empty;
            }
            finally
            {
                if (responseStream != null)
                {
                    responseStream.Close();
                }
                if (postStream != null)
                {
                    postStream.Close();
                }
                if (response != null)
                {
                    response.Close();
                }

            }
        }

        public static string Get(string url, string query)
        {
            // query is appended after a literal '?' without encoding, so it must arrive already
            // encoded. An empty query leaves a trailing '?'.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url + "?" + query);
            request.Method = "GET";
            request.ContentType = "application/json";
            //接收服务器返回的数据
            request.Timeout = 60000;
            request.Headers.Set("Pragma", "no-cache");
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream resStream = response.GetResponseStream();
            StreamReader streamReader = new StreamReader(resStream, Encoding.UTF8);
            string retString = streamReader.ReadToEnd();
            return retString;
        }


        /// <summary>
        /// Builds key=value pairs joined by '&amp;' and URL-encodes both sides, so {"a": "1 2",
        /// "b": 3} gives a=1+2&amp;b=3. A null or empty dictionary yields an empty body. A null
        /// value throws on ToString, which Post catches and reports as string.Empty.
        /// </summary>
        private static string CreatePostParam(Dictionary<string, object> data)
        {
            if (data == null || data.Count <= 0)
            {
                return string.Empty;
            }
            List<string> postDatalist = new List<string>();
            foreach (var item in data)
            {
                postDatalist.Add(string.Format("{0}={1}", WebUtility.UrlEncode(item.Key), WebUtility.UrlEncode(item.Value.ToString())));
            }
            return String.Join("&", postDatalist);
        }
    }
}
