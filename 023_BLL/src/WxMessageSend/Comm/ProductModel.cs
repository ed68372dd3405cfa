/*
 * Static properties hold product, database, account, customer and site settings for the whole
 * process. Each starts null until some caller assigns it, and keeps its value for the life of the
 * process.
 */
using System.Windows.Forms;
using System.Configuration.Install;
using System.ServiceProcess;

namespace WxMessageSend.Comm
{
    public static class ProductModel
    {
        public static string ProductName { get; set; }
        public static string ExampleName { get; set; }
        public static string ProductId { get; set; }
        public static string DBPort { get; set; }
        public static string DBName { get; set; }
        public static string Password { get; set; }
        public static string Account { get; set; }
        public static string Product { get; set; }
        public static string CustomerName { get; set; }
        public static string SiteUrl { get; set; }
    }
}
