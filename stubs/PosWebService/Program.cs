// Stand-in for the head office's web services (PosService.asmx, DownloadService.asmx) and its zip
// folder, on 127.0.0.1 over HttpListener. It answers the SOAP operations the download program calls,
// each in the namespace of its proxy method, builds the zips from the head-office database
// (db/012_download.sql on stubs/SqlServer) and serves them under webservice/zip/.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace PosWebService
{
    public static class Program
    {
        private const string PosNs = "http://service.example/";
        private const string PosListNs = "http://possvc.example/";
        private const string DownNs = "http://download-service.example/";

        public static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: PosWebService.exe <port> <connection string> <folder>");
                Environment.Exit(2);
            }
            Extracts data = new Extracts(args[1], args[2]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("PosWebService listening on http://127.0.0.1:{0}/", args[0]);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                System.Threading.ThreadPool.QueueUserWorkItem(_ => Handle(ctx, data));
            }
        }

        private static void Handle(HttpListenerContext ctx, Extracts data)
        {
            try
            {
                string path = ctx.Request.Url.AbsolutePath;
                if (ctx.Request.HttpMethod == "GET")
                {
                    string file = path.EndsWith(".asmx") ? null : data.FileFor(Uri.UnescapeDataString(path));
                    if (file == null || !File.Exists(file))
                    {
                        Reply(ctx, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                        return;
                    }
                    Reply(ctx, 200, "application/octet-stream", File.ReadAllBytes(file));
                    return;
                }
                XElement op = XDocument.Load(ctx.Request.InputStream).Descendants(XName.Get("Body", "http://schemas.xmlsoap.org/soap/envelope/")).Elements().First();
                Dictionary<string, string> p = op.Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
                string name = op.Name.LocalName;
                string ns = path.EndsWith("DownloadService.asmx") ? DownNs : (name == "TestConnection" ? PosNs : PosListNs);
                if (op.Name.NamespaceName != ns)
                {
                    throw new InvalidOperationException("operation " + name + " is not in namespace " + op.Name.NamespaceName);
                }
                object result = ns == DownNs ? Download(data, name, p) : Pos(data, name);
                Reply(ctx, 200, "text/xml; charset=utf-8", Envelope(name, ns, result, null));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                Reply(ctx, 500, "text/xml; charset=utf-8", Envelope(null, null, null, ex.Message));
            }
        }

        private static object Pos(Extracts data, string name)
        {
            switch (name)
            {
                case "TestConnection": return data.TestConnection();
                case "GetBranchList": return data.Query("t_bd_branch_info", "select branch_no, branch_name from t_bd_branch_info order by branch_no");
                case "GetPosList": return data.Query("t_sys_pos_status", "select branch_no, pos_id, pos_name from t_sys_pos_status order by branch_no, pos_id");
            }
            throw new NotSupportedException("PosService." + name);
        }

        private static object Download(Extracts data, string name, Dictionary<string, string> p)
        {
            Func<string, string> arg = k => p.ContainsKey(k) ? p[k] : string.Empty;
            switch (name)
            {
                case "GetMaxTS": return data.GetMaxTS(arg("tableName"));
                case "GetDataTransIniTs": return data.GetDataTransIniTs(arg("oldTS"), arg("tableName"));
                case "IsCmData": return data.IsCmData(arg("branchNo"), arg("posId"), arg("tableName"));
            }
            if (p.ContainsKey("oldTS"))
            {
                return data.Chunk(name, arg("branchNo"), arg("posId"), arg("oldTS"), arg("targetTS"), arg("deleteZipFileName"));
            }
            bool all = XmlConvert.ToBoolean(arg("isGetAll"));
            if (p.ContainsKey("minBkDateTime"))
            {
                return data.ByDate(name, arg("branchNo"), arg("posId"), all, XmlConvert.ToDateTime(arg("minBkDateTime"), XmlDateTimeSerializationMode.Local));
            }
            return data.ByTs(name, arg("branchNo"), arg("posId"), all, XmlConvert.ToInt64(arg("minFlowId")));
        }

        private static byte[] Envelope(string name, string ns, object result, string fault)
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                w.WriteStartElement("soap", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                if (fault != null)
                {
                    w.WriteStartElement("soap", "Fault", "http://schemas.xmlsoap.org/soap/envelope/");
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", fault);
                    w.WriteEndElement();
                }
                else
                {
                    w.WriteStartElement(name + "Response", ns);
                    w.WriteStartElement(name + "Result", ns);
                    DataTable dt = result as DataTable;
                    if (dt != null)
                    {
                        dt.WriteXmlSchema(w);
                        dt.WriteXml(w, XmlWriteMode.DiffGram);
                    }
                    else
                    {
                        w.WriteString(result is bool ? XmlConvert.ToString((bool)result) : Convert.ToString(result));
                    }
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + sb);
        }

        private static void Reply(HttpListenerContext ctx, int status, string type, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }
    }
}
