/*
 * Converts a DataSet to and from a byte array that holds its XML with an inline schema, so
 * ConvertBinaryData can read back the bytes from GetBinaryData with the table structure intact.
 * Both methods swallow any exception and return null instead.
 */
using System.IO;
using System.Data;
using System.Xml;
namespace EVMETOR.Common
{
    /// <summary>
    /// 二进制处理（序列化Dataset为byte[]及反序列化为Dataset功能）
    /// </summary>
    public class BinaryData
    {
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public BinaryData()
        {
        }
        /// <summary>
        /// 序列化Dataset为byte[]
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <returns>byte[]</returns>
        public static byte[] GetBinaryData(DataSet ds)
        {
            // Stays null when ds is null or when writing fails, so callers must check the result
            // for null.
            byte[] buf = null;
            if (ds != null)
            {
                try
                {
                    MemoryStream Stream = new MemoryStream();
                    ds.WriteXml(Stream, XmlWriteMode.WriteSchema);
                    buf = Stream.ToArray();
                    // The caller's DataSet is disposed here, so it should not be used after this
                    // call returns.
                    ds.Dispose();
                    Stream.Close();
                    Stream.Dispose();
                    Stream = null;
                }
                catch
                {
                }
            }
            return buf;
        }
        /// <summary>
        /// byte[]反序列化为Dataset
        /// </summary>
        /// <param name="byteData">byteData</param>
        /// <returns>DataSet</returns>
        public static DataSet ConvertBinaryData(byte[] byteData)
        {
            DataSet resultData = null;
            if ((byteData != null) && (byteData.Length > 0))
            {
                try
                {
                    MemoryStream Stream = new MemoryStream(byteData);
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // With DTD processing prohibited, input that contains a DTD makes the reader
                    // throw. The catch turns that into a null result, and with no resolver no
                    // external resources are fetched.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(Stream, settings))
                    {
                        DataSet ds = new DataSet();
                        // ReadSchema rebuilds the tables from the inline schema that GetBinaryData
                        // writes with WriteSchema.
                        ds.ReadXml(reader, XmlReadMode.ReadSchema);
                        resultData = ds;
                    }
                    byteData = null;
                    Stream.Close();
                    Stream.Dispose();
                    Stream = null;
                }
                catch
                {
                }
            }
            return resultData;
        }
    }
}
