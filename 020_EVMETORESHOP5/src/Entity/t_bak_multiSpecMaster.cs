namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 多规格商品的保存请求：一行及其操作（bakSaveMode：add、update、delete）
    /// </summary>
    public class t_bak_multiSpecMaster
    {
        public int Id { get; set; }
        public string item_no { get; set; }
        public string spec_item_no { get; set; }
        public string spec_item_easyname { get; set; }
        public int? status { get; set; }
        public string oper { get; set; }
        public string bakSaveMode { get; set; }
    }
}
