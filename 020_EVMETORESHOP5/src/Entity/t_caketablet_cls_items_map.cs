using SqlSugar;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 【盘点云】分类和商品映射关系
    /// </summary>
    public class t_caketablet_cls_items_map
    {
        /// <summary>
        /// 【SQLITE关键词，必填，且为 INTEGER 类型才有自动增长的效果， 大小写均可，重建时不会被清除】
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public long? Id { get; set; }
        /// <summary>
        /// 【分类ID】
        /// </summary>
        public long? cls_id { get; set; }

        /// <summary>
        /// 【商品编码】
        /// </summary>
        public string item_no { get; set; }


        /// <summary>
        /// 【排序】
        /// </summary>
        public string xh { get; set; }


    }
}
