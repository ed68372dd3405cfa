/*
 * Post sends an optional UTF-8 JSON body with a ten-second timeout and returns the response text
 * as a string. Any failure along the way yields null instead of an exception.
 */
using System.Text;
using System.Net;

namespace WxMessageSend.Comm
{
    public class SmartHttp
    {
        /// <summary>
        /// Post数据
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string Post(string url, string data = null)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
                request.Method = "POST";
                request.ContentType = "application/json";
                request.Timeout = 10 * 1000;
                request.Headers.Set("Pragma", "no-cache");

                // Null or whitespace data sends an empty body with ContentLength 0 instead of
                // opening the request stream.
                if (!string.IsNullOrWhiteSpace(data))
                {
                    byte[] buffer = Encoding.UTF8.GetBytes(data);
                    request.ContentLength = buffer.Length;
                    using (var stream = request.GetRequestStream())
                    {
                        stream.Write(buffer, 0, buffer.Length);
                    }
                }
                else
                {
                    request.ContentLength = 0;
                }

                // GetResponse throws WebException for error status codes, so a 404 or 500 ends in
                // the catch and returns null, just as a timeout or a bad URL does.
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var stream = response.GetResponseStream())
                using (var reader = new System.IO.StreamReader(stream, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
            catch
            {
                return null;
            }
        }

        public static T Post<T>()
        {
            return default(T);
        }


        /// <summary>
        /// Get
        /// </summary>
        /// <returns></returns>
        public static string Get()
        {
            return string.Empty;
        }
        
        public static T Get<T>()
        {
            return default(T);
        }
    }
}
