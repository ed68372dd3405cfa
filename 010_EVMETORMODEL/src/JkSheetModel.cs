/*
 * Holds one row of eight string fields about an operator and a payment way; even rate and rmb are
 * strings, so no numeric checks happen here.
 */
namespace EVMETOR.MODEL
{
    public class JkSheetModel
    {
        public string oper_id { get; set; }
        public string oper_name { get; set; }
        public string pay_way { get; set; }
        public string pay_name { get; set; }
        public string par_value { get; set; }
        public string rate { get; set; }
        public string rmb { get; set; }
        public string memo { get; set; }
    }
}
