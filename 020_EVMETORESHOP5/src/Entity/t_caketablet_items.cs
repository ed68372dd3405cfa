using SqlSugar;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 【盘点云】商品扩展备注，重建时有逻辑不会被清除！
    /// </summary>
    public class t_caketablet_items
    {
        /// <summary>
        /// 【宝贝成长表有主键，且 SqlliteTable 对应的类必须有和表中主键一致的属性，大小写均可，重建时不会被清除】
        /// 【记得加 SugarColumn("item_no",IsPrimaryKey = true) 且别给属性默认值哦！说是需要固定时间的序列号属性 添加 SugarColumn(IsTimestamp=true)，该类型需 byte[] 】
        /// </summary>
        [SugarColumn(IsPrimaryKey = true)]
        public string item_no { get; set; }
        /// <summary>
        /// 【扩展图片地址】
        /// </summary>
        public string img_extend { get; set; }

        /// <summary>
        /// 【商品描述 可不存 可爬虫 用作检索集合】
        /// </summary>
        public string info { get; set; }

        /// <summary>
        /// 【商品副名称】
        /// </summary>
        public string item_subtitle { get; set; }

    }

}
