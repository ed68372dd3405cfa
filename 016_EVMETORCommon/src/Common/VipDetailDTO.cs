using System;

namespace EVMETOR.Common.Common
{
    /// <summary>
    /// 会员详细实体
    /// </summary>
    public class VipDetailDTO
    {
        /// <summary>
        ///  soft delete flag
        /// </summary>
        public int deleted { get; set; }

        /// <summary>
        /// 生日类型（0为公历，1为农历）
        /// </summary>
        public int bth_flag { get; set; }

        /// <summary>
        /// 出生地
        /// </summary>
        public string birthPlace { get; set; }

        /// <summary>
        /// 生日是否已修改（0表示未修改，1表示修改过）
        /// </summary>
        public int birthUpdated { get; set; }

        /// <summary>
        /// 血型
        /// </summary>
        public string bloodType { get; set; }

        /// <summary>
        /// long 原本对象
        /// </summary>
        public long branchId { get; set; }

        /// <summary>
        /// String 所属门店
        /// </summary>
        public string branchName { get; set; }

        /// <summary>
        /// 门店编号
        /// </summary>
        public string branchNo { get; set; }

        /// <summary>
        /// 工本卡
        /// </summary>
        public string cardFaceNo { get; set; }

        /// <summary>
        /// 卡号
        /// </summary>
        public string cardNo { get; set; }

        /// <summary>
        /// 证件号
        /// </summary>
        public string certNo { get; set; }

        /// <summary>
        /// 证件类型
        /// </summary>
        public int certType { get; set; }

        /// <summary>
        /// 工作单位
        /// </summary>
        public string company { get; set; }

        /// <summary>
        /// 单位电话
        /// </summary>
        public string companyTel { get; set; }

        /// <summary>
        /// 最高学历
        /// </summary>
        public string degree { get; set; }

        /// <summary>
        /// 职务
        /// </summary>
        public string duty { get; set; }
        /// <summary>
        /// 电子邮件
        /// </summary>
        public string email { get; set; }

        /// <summary>
        /// 卡失效日期
        /// </summary>
        public string endDate { get; set; }

        /// <summary>
        /// 照片面部识别标识
        /// </summary>
        public string facePlatform { get; set; }

        /// <summary>
        /// 特征标签
        /// </summary>
        public int featureFlag { get; set; }

        /// <summary>
        /// 身高
        /// </summary>
        public decimal height { get; set; }

        /// <summary>
        /// 爱好
        /// </summary>
        public string hobby { get; set; }

        /// <summary>
        /// long 原本对象 
        /// </summary>
        public long id { get; set; }

        /// <summary>
        /// 会员等级 Long 原本对象
        /// </summary>
        public long levelId { get; set; }

        /// <summary>
        /// 会员等级 String
        /// </summary>
        public string levelName { get; set; }

        /// <summary>
        /// 会员等级编码
        /// </summary>
        public string levelNo { get; set; }

        /// <summary>
        /// 使用车牌
        /// </summary>
        public string licensePlate { get; set; }

        /// <summary>
        /// 限量发券（0：不限制，1：限制）
        /// </summary>
        public int limitQuantity { get; set; }

        /// <summary>
        /// 居住地
        /// </summary>
        public string livePlace { get; set; }

        /// <summary>
        /// 婚姻状况
        /// </summary>
        public int marriage { get; set; }

        /// <summary>
        /// 会员账户
        /// </summary>
        public string memberAccount { get; set; }

        /// <summary>
        /// 生日
        /// </summary>
        public string memberBirthday { get; set; }

        /// <summary>
        /// 会员缴费（0：开通时免费，1：开通时付费）
        /// </summary>
        public int memberFee { get; set; }

        /// <summary>
        /// long原本 会员id
        /// </summary>
        public long memberId { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string memberMobile { get; set; }

        /// <summary>
        /// 会员名称
        /// </summary>
        public string memberName { get; set; }

        /// <summary>
        /// 会员头像
        /// </summary>
        public string memberPortrait { get; set; }

        /// <summary>
        /// 性别,1男，2女，0未知
        /// </summary>
        public int memberSex { get; set; }

        /// <summary>
        /// 会员来源（0：柜面新增，1：微信端开通，2：开通链接，3：电商，4：惠加盟，5：云会员创建，6：对接其他微信会员）
        /// </summary>
        public int memberSource { get; set; }

        /// <summary>
        /// 会员状态（0未登记，1启用）
        /// </summary>
        public int memberStatus { get; set; }

        /// <summary>
        /// long原本对象
        /// </summary>
        public long merchantId { get; set; }

        /// <summary>
        /// 民族
        /// </summary>
        public string nation { get; set; }

        /// <summary>
        /// 操作时间
        /// </summary>
        public string operateDate { get; set; }

        /// <summary>
        /// 操作人ID
        /// </summary>
        public string operateId { get; set; }

        /// <summary>
        /// 实体卡ID
        /// </summary>
        public long parentCardId { get; set; }

        /// <summary>
        /// 实体卡号
        /// </summary>
        public string parentCardNo { get; set; }

        /// <summary>
        /// 职业
        /// </summary>
        public int profession { get; set; }

        /// <summary>
        /// 推荐人
        /// </summary>
        public string recommendId { get; set; }

        /// <summary>
        /// 户籍所在地
        /// </summary>
        public string registerPlace { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 工资级别
        /// </summary>
        public string salaryLevel { get; set; }

        /// <summary>
        /// 开卡日期
        /// </summary>
        public string startDate { get; set; }

        /// <summary>
        /// 卡状态（0：未激活，1：有效，2：挂失，3：止付，4：冻结，5：黑名单）
        /// </summary>
        public int status { get; set; }

        /// <summary>
        /// 固定电话
        /// </summary>
        public string telephone { get; set; }

        /// <summary>
        /// QQ
        /// </summary>
        public string tencentNo { get; set; }

        /// <summary>
        /// 上次修改人
        /// </summary>
        public string updatedBy { get; set; }
        /// <summary>
        /// 最近更新时间
        /// </summary>
        public string updatedTime { get; set; }

        /// <summary>
        /// 微信号
        /// </summary>
        public string wechatNo { get; set; }

        /// <summary>
        /// 体重
        /// </summary>
        public decimal weight { get; set; }
        /// <summary>
        /// 密码(MD5)验密后置空
        /// </summary>
        public string password { get; set; }
        /// <summary>
        /// 密码的盐(MD5)验密后置空
        /// </summary>
        public string salt { get; set; }
    }
}
