using System.ComponentModel.DataAnnotations.Schema;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// 会员资料：只经 SqlSugar 与 SQL 读取，不入 EF 模型
    /// </summary>
    [NotMapped]
    public class t_rm_vip_info : BaseEntity
    {
        public string card_id { get; set; }
        public string card_no { get; set; }
        public string vip_name { get; set; }
        public string vip_tel { get; set; }
        public string mobile { get; set; }
    }
}
