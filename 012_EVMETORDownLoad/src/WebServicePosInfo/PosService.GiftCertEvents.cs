using System.Web;

namespace EVMETOR.DownLoad.WebServicePosInfo
{
    public partial class PosService 
    {
        /// <summary>
        /// 获取代金劵使用记录
        /// </summary>
        public event GetMemberUsedNumFromGiftCompletedEventHandler GetMemberUsedNumFromGiftCompleted;
        /// <summary>
        /// 获取正常状态的ＩＣ卡信息
        /// </summary>
        public event GetPosCertficateDataTableCompletedEventHandler GetPosCertficateDataTableCompleted;
        /// <summary>
        /// 是否存在ＩＣ卡信息
        /// </summary>
        public event IsExistGiftCertNoCompletedEventHandler IsExistGiftCertNoCompleted;
        /// <summary>
        /// 保存ＩＣ卡信息
        /// </summary>
        public event SaveGiftCertNoCompletedEventHandler SaveGiftCertNoCompleted;
        /// <summary>
        /// 删除一条ＩＣ卡信息
        /// </summary>
        public event DeleteGiftCertNoCompletedEventHandler DeleteGiftCertNoCompleted;
        /// <summary>
        /// 取出一条代金劵完整信息
        /// </summary>
        public event GetGiftCertInfoCompletedEventHandler GetGiftCertInfoCompleted;
        /// <summary>
        /// 根据多个代金劵卡号取出代金劵完整信息
        /// </summary>
        public event GetGiftCertInfoListCompletedEventHandler GetGiftCertInfoListCompleted;
        /// <summary>
        /// 获取最新的与会员相关的全部代金劵信息和预消费信息
        /// </summary>
        public event GetVipGiftCertInfoNewCompletedEventHandler GetVipGiftCertInfoNewCompleted;
        /// <summary>
        /// 获取最新的与会员相关的全部代金劵信息和预消费信息（基本信息）
        /// </summary>
        public event GetVipGiftCertInfoCompletedEventHandler GetVipGiftCertInfoCompleted;
        /// <summary>
        /// 更新发行状态
        /// </summary>
        public event UpdateGiftCertSendFlowCompletedEventHandler UpdateGiftCertSendFlowCompleted;
        /// <summary>
        /// 根据销售单号查询相关代金劵信息
        /// </summary>
        public event GetGiftCertInfoBySaleFlowNoCompletedEventHandler GetGiftCertInfoBySaleFlowNoCompleted;

        /// <summary>
        /// 更新代金劵状态
        /// </summary>
        public event UpdateGiftCertStatusCompletedEventHandler UpdateGiftCertStatusCompleted;
        /// <summary>
        /// 判断销售门店是否可发劵
        /// </summary>
        public event IsLimitSendBranchCompletedEventHandler IsLimitSendBranchCompleted;
        /// <summary>
        /// 获取已发劵数量
        /// </summary>
        public event GetSendedGiftNumCompletedEventHandler GetSendedGiftNumCompleted;
        /// <summary>
        /// 获取使用过代金卷数
        /// </summary>
        public event GetMemberUsedCertNumsOtherCompletedEventHandler GetMemberUsedCertNumsOtherCompleted;
        /// <summary>
        /// 获取领取过代金卷数
        /// </summary>
        public event GetMemberGotCertNumsCompletedEventHandler GetMemberGotCertNumsCompleted;
        /// <summary>
        /// 获取福满劵
        /// </summary>
        public event GiftCertLCompletedEventHandler GiftCertLCompleted;
        /// <summary>
        /// 使用福满劵支付
        /// </summary>
        public event LGQPayCompletedEventHandler LGQPayCompleted;
        /// <summary>
        /// 获取可用、未使用、领取未过期的代金劵、福满劵
        /// </summary>
        public event GetGiftNewOtherCompletedEventHandler GetGiftNewOtherCompleted;
        /// <summary>
        /// 获取卡劵基本信息(代金券、福満券)
        /// </summary>
        public event GetGiftInfoOtherCompletedEventHandler GetGiftInfoOtherCompleted;
        /// <summary>
        /// 获取全部卡劵基本信息(代金券、福満券)
        /// </summary>
        public event GetCertBaseInfoLstCompletedEventHandler GetCertBaseInfoLstCompleted;

        /// <summary>
        /// 电子秤码条截取
        /// </summary>
        public event GetItemBarCodeInfoCompletedEventHandler GetItemBarCodeInfoCompleted;

        /// <summary>
        /// 电子秤码条截取-有效期
        /// </summary>
        public event GetItemBarCodeInfoValidDateCompletedEventHandler GetItemBarCodeInfoValidDateCompleted;

        /// <summary>
        /// 电子秤码条截取 -pwt
        /// </summary>
        public event GetItemBarCodeInfoPWTCompletedEventHandler GetItemBarCodeInfoPWTCompleted;

        /// <summary>
        /// 电子秤商品销售流水表
        /// </summary>
        public event InserGoodsFlowForWeightCompletedEventHandler InserGoodsFlowForWeightCompleted;

        /// <summary>
        /// eshop5 商品销售流水表
        /// </summary>
        public event InserGoodsFlowForEshop5CompletedEventHandler InserGoodsFlowForEshop5Completed;
    }
}
