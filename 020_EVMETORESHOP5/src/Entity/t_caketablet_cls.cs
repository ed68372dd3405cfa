using SqlSugar;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 【盘点云】分类数
    /// </summary>
    public class t_caketablet_cls
    {
        /// <summary>
        /// 【SQLITE关键词，必填，且为 INTEGER 类型才有自动增长的效果， 大小写均可，重建时不会被清除】
        /// </summary>
        [SugarColumn(IsPrimaryKey = true, IsIdentity = true)]
        public long? Id { get; set; }

        /// <summary>
        /// 【分类名称】
        /// </summary>
        public string name { get; set; }


        /// <summary>
        /// 【分类描述】
        /// </summary>
        public string info { get; set; }

        /// <summary>
        /// 【排序】
        /// </summary>
        public int xh { get; set; }

    }
}
