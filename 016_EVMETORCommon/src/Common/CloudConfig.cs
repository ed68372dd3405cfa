/*
 * Collects, as static strings, the relative request paths of a member and store cloud platform,
 * together with a software code and a platform id. Six root prefixes name the back-end services:
 * three under /basic-program for vendor, goods and user data, and three under /member for system,
 * points and stored-value data. Every endpoint string joins one of these roots to a fixed tail by
 * interpolation. The values carry no scheme or host, so they must be joined to a base address
 * before they can serve as a request URL. Nothing here performs I/O; the class holds data only.
 */
namespace EVMETOR.Common.Common
{
    /// <summary>
    /// Static field initializers run in textual order, so each root prefix must stay above the
    /// routes that interpolate it. A route moved above its root would read null, which
    /// interpolation turns into an empty string, and the path would lose its service prefix without
    /// any error. Every member is static readonly except PlatformId, which any code can reassign at
    /// run time, so the value a caller sees depends on when it reads it. Most route tails begin
    /// with /app, while the operator creation and full resource tree routes use /admin instead.
    /// </summary>
    public class CloudConfig
    {
        /// <summary>
        /// 软件标识
        /// </summary>
        public static readonly string APP_SOFTWARE_NO = "eshopxn6";
        /// <summary>
        /// 云商城平台Id
        /// </summary>
        public static string PlatformId = "100001";


        /// <summary>
        /// 基础服务
        /// </summary>
        public static readonly string VENDOR_SERVICE_ROOT = "/basic-program/vendor-service"; // 商家服务
        /// <summary>
        /// Prefix for the goods routes: brand, category and product creation are all built on it.
        /// </summary>
        public static readonly string MATERIAL_SERVICE_ROOT = "/basic-program/material-service"; // 商品服务
        /// <summary>
        /// Prefix for member card and member level routes. These include card status, faceId
        /// lookup, binding and unbinding, card and login passwords, card login, level and equity
        /// queries, and the batch sync of members created locally.
        /// </summary>
        public static readonly string USER_SERVICE_ROOT = "/basic-program/user-service"; // 用户服务

        /// <summary>
        /// 会员中心服务
        /// </summary>
        public static readonly string SYSTEM_SERVICE_ROOT = "/member/system-service"; // 系统服务
        /// <summary>
        /// Prefix for the points routes: points order creation, confirmation and paging, and the
        /// points account lookup by card number.
        /// </summary>
        public static readonly string SCORED_SERVICE_ROOT = "/member/scored-service"; // 积分服务
        /// <summary>
        /// Prefix for the stored-value routes: single and batch recharge, recharge confirmation,
        /// order paging, refund and the stored-value account query.
        /// </summary>
        public static readonly string FINANCE_SERVICE_ROOT = "/member/finance-service"; // 储值服务


        #region 门店信息
        /// <summary>
        /// 获取门店详情
        /// </summary>
        public static readonly string MERCHANT_GET = $"{VENDOR_SERVICE_ROOT}/app/merchant/queryMerchantInfo";

        /// <summary>
        /// 7.门店更新
        /// </summary>
        public static readonly string MERCHANT_UPDATE = $"{VENDOR_SERVICE_ROOT}/app/merchant/updateByMerchantId";

        /// <summary>
        /// 删除
        /// </summary>
        public static readonly string MERCHANT_DELETE = $"{VENDOR_SERVICE_ROOT}/app/branch/deleteByBranchNo";

        #endregion

        #region 会员信息

        /// <summary>
        /// 100.单机版批量会员同步
        /// </summary>
        public static readonly string VIP_LOCAL_BATCH_CREATE = $"{USER_SERVICE_ROOT}/app/memberinfo/syncMemberCard";

        /// <summary>
        /// 101.会员开卡
        /// </summary>
        public static readonly string VIP_CREATE = $"{SYSTEM_SERVICE_ROOT}/app/user/member/addMemberOffline";


        /// <summary>
        /// 447.会员刷脸支付开卡
        /// </summary>
        public static readonly string VIP_FACE_PAY_CREATE = $"{SYSTEM_SERVICE_ROOT}/app/user/member/brushPayAddMember";

        /// <summary>
        /// 9	会员卡状态修改
        /// </summary>
        public static readonly string VIP_UPDATE_CARD_STATUS = $"{USER_SERVICE_ROOT}/app/memberinfo/updateStatus";

        /// <summary>
        /// 8.查询会员卡详情
        /// </summary>
        public static readonly string VIP_QUERY_BY_CARDNO = $"{USER_SERVICE_ROOT}/app/memberinfo/queryCardDetailByNo";

        /// <summary>
        /// 394.根据会员卡号查询会员信息(完整信息)
        /// </summary>
        public static readonly string VIP_QUERY_COMPLETEINFO_BY_CARDNO = $"{SYSTEM_SERVICE_ROOT}/app/user/member/queryMemberCompleteInfo";


        /// <summary>
        /// 10.根据会员faceId查询会员信息
        /// </summary>
        public static readonly string VIP_QUERY_BY_FACEID = $"{USER_SERVICE_ROOT}/app/memberinfo/selectByFaceId";

        /// <summary>
        /// 11.绑定faceId
        /// </summary>
        public static readonly string VIP_BIND_FACEID = $"{USER_SERVICE_ROOT}/app/memberinfo/bindingFaceId";

        /// <summary>
        /// 12.解绑faceId
        /// </summary>
        public static readonly string VIP_UNBIND_FACEID = $"{USER_SERVICE_ROOT}/app/memberinfo/unbindingFaceId";

        /// <summary>
        /// 13.根据会员手机号查询当前商户下的会员卡
        /// </summary>
        public static readonly string VIP_QUERY_BY_MOBILENO = $"{USER_SERVICE_ROOT}/app/memberinfo/queryMemberCardByMobile";

        /// <summary>
        /// 104.会员信息更新
        /// </summary>
        public static readonly string VIP_UPDATE = $"{SYSTEM_SERVICE_ROOT}/app/user/member/updateMemberOffline";

        /// <summary>
        /// 14.设置/修改登录密码
        /// </summary>
        public static readonly string VIP_UPDATE_LOGIN_PWD = $"{USER_SERVICE_ROOT}/app/memberinfo/updatePwd";

        /// <summary>
        /// 111.会员卡补换卡
        /// </summary>
        public static readonly string VIP_REPLACE = $"{SYSTEM_SERVICE_ROOT}/app/user/member/replaceMemberCard";

        #endregion

        #region 会员等级和会员权益

        /// <summary>
        /// 15.会员等级新建
        /// </summary>
        public static readonly string VIP_LEVEL_CREATE = $"{USER_SERVICE_ROOT}/app/memberLevel/addMemberLevel";

        /// <summary>
        /// 16.查询商户下的会员等级（不分页
        /// </summary>
        public static readonly string VIP_LEVEL_ALL_QUERY = $"{USER_SERVICE_ROOT}/app/memberLevel/queryMerchantLevel";


        /// <summary>
        /// 154.会员卡号查询会员基本信息（用于了解哪些会员有线上账号，哪些没有）
        /// </summary>
        public static readonly string VIP_COMMON_INFO = $"{SYSTEM_SERVICE_ROOT}/app/user/member/queryMemberCommonInfo";


        /// <summary>
        /// 118.会员账号信息详情
        /// </summary>
        public static readonly string VIP_ACCOUNT_INFO = $"{USER_SERVICE_ROOT}/app/memberinfo/queryMemberAccount";


        /// <summary>
        /// 110.优惠券中，单机会员卡密码更新
        /// </summary>
        public static readonly string VIP_PWD_UPDATE = $"{USER_SERVICE_ROOT}/app/memberinfo/updateCardPwd";



        /// <summary>
        /// 101.根据客户手机号更新个人信息
        /// </summary>
        public static readonly string VIP_INFO_UPDATE_BY_PHONE = $"{USER_SERVICE_ROOT}/app/memberinfo/updateMemberInfoByApp";

        /// <summary>
        /// 17.查询商户会员列表(不分页)
        /// </summary>
        public static readonly string VIP_INFO_QUERY = $"{USER_SERVICE_ROOT}/app/memberinfo/queryMchMember";

        /// <summary>
        /// 18.查询会员等级列表
        /// </summary>
        public static readonly string VIP_LEVEL_QUERY = $"{USER_SERVICE_ROOT}/app/memberLevel/queryMbrLevelList";

        /// <summary>
        /// 19.查询会员权益
        /// </summary>
        public static readonly string VIP_EQUITY_QUERY = $"{USER_SERVICE_ROOT}/app/memberLevel/queryEquity";

        #endregion

        #region 会员积分

        /// <summary>
        /// 93.批量积分充值
        /// </summary>
        public static readonly string VIP_SCORE_ORDER_CREATE = $"{SCORED_SERVICE_ROOT}/app/scored/order/addScoredOrder";

        /// <summary>
        /// 94.批量积分充值审核
        /// </summary>
        public static readonly string VIP_SCORE_ORDER_CONFIRM = $"{SCORED_SERVICE_ROOT}/app/scored/order/confirmScoredOrder";
        #endregion

        #region 会员储值

        /// <summary>
        /// 88.批量储值充值
        /// </summary>
        public static readonly string VIP_BATCH_RECHARGE = $"{FINANCE_SERVICE_ROOT}/app/finance/order/batchRecharge";

        /// <summary>
        /// 120.会员卡登陆
        /// </summary>
        public static readonly string VIP_LOGIN = $"{USER_SERVICE_ROOT}/app/memberinfo/memberCardLogin";

        /// <summary>
        /// 183.查询会员卡消费订单
        /// </summary>
        public static readonly string VIP_ORDER_QUERY = $"{SYSTEM_SERVICE_ROOT}/app/consume/order/queryConsumeOrder";

        /// <summary>
        /// 262.查询订单的汇总情况
        /// </summary>
        public static readonly string VIP_ORDER_RECORD = $"{SYSTEM_SERVICE_ROOT}/app/consume/order/statOrderRecord";

        /// <summary>
        /// 85.会员积分查询
        /// </summary>
        public static readonly string VIP_SCORE_ORDER_PAGE = $"{SCORED_SERVICE_ROOT}/scored/order/queryScoredOrder";

        /// <summary>
        /// 91.会员储值充值
        /// </summary>
        public static readonly string VIP_SAVE_ORDER_CREATE = $"{FINANCE_SERVICE_ROOT}/app/finance/order/addFinanceOrder";


        /// <summary>
        /// 92.会员储值充值审核
        /// </summary>
        public static readonly string VIP_SAVE_ORDER_CONFIRM = $"{FINANCE_SERVICE_ROOT}/app/finance/order/confirmFinanceOrder";

        /// <summary>
        /// 70.会员储值消费记录查询
        /// </summary>
        public static readonly string VIP_SAVE_ORDER_PAGE = $"{FINANCE_SERVICE_ROOT}/app/finance/order/queryFinanceOrder";
        #endregion

        #region 储值账户信息查询
        /// <summary>
        /// 115.查询储值账户信息
        /// </summary>
        public static readonly string VIP_QUERY_SAV_ACCOUNT = $"{FINANCE_SERVICE_ROOT}/app/financeAccount/queryFinanceAccount";

        /// <summary>
        /// 储值订单退款
        /// </summary>
        public static readonly string VIP_SAVE_ORDER_REFUND = $"{FINANCE_SERVICE_ROOT}/app/finance/order/refundFinanceOrder";



        /// <summary>
        /// 130.查询积分账户信息
        /// </summary> 
        public static readonly string VIP_QUERY_SCORE_ACCOUNT = $"{SCORED_SERVICE_ROOT}/app/scored/account/queryScoredAccountByCardNo";
        #endregion

        #region 机构信息

        /// <summary>
        /// 机构新建
        /// </summary>
        public static readonly string BRANCH_CREATE = $"{VENDOR_SERVICE_ROOT}/app/branch/createBranch";

        /// <summary>
        /// 机构批量新建
        /// </summary>
        public static readonly string BRANCH_BATCH_CREATE = $"{VENDOR_SERVICE_ROOT}/app/branch/batchCreateBranch";

        /// <summary>
        /// 机构更新
        /// </summary>
        public static readonly string BRANCH_UPDATE = $"{VENDOR_SERVICE_ROOT}/app/branch/updateBranchInfo";

        /// <summary>
        /// 机构删除
        /// </summary>
        public static readonly string BRANCH_DELETE = $"{VENDOR_SERVICE_ROOT}/app/branch/deleteByBranchNo";

        /// <summary>
        /// 机构查询
        /// </summary>
        public static readonly string BRANCH_QUERY = $"{VENDOR_SERVICE_ROOT}/app/branch/getBranchInfoByParam";

        /// <summary>
        /// 商户下的机构列表
        /// </summary>
        public static readonly string BRANCH_LIST = $"{VENDOR_SERVICE_ROOT}/app/branch/getBranchByMerchantId";

        #endregion

        #region 操作员和角色

        /// <summary>
        /// 操作员批量导入
        /// </summary>
        public static readonly string OPER_BATCH_CREATE = $"{VENDOR_SERVICE_ROOT}/app/manager/import";

        /// <summary>
        /// 操作员新建
        /// </summary>
        public static readonly string OPER_CREATE = $"{VENDOR_SERVICE_ROOT}/admin/manager/add";

        /// <summary>
        /// 操作员登录
        /// </summary>
        public static readonly string OPER_LOGIN = $"{VENDOR_SERVICE_ROOT}/app/user/login";

        /// <summary>
        /// 操作员权限授权
        /// </summary>
        public static readonly string OPER_ADMIN_UPDATE = $"{VENDOR_SERVICE_ROOT}/app/manager/authPermission";

        /// <summary>
        /// 角色新建
        /// </summary>
        public static readonly string ROLE_CREATE = $"{VENDOR_SERVICE_ROOT}/app/role/add";

        /// <summary>
        /// 角色删除
        /// </summary>
        public static readonly string ROLE_DELETE = $"{VENDOR_SERVICE_ROOT}/app/role/delete";

        /// <summary>
        /// 角色更新
        /// </summary>
        public static readonly string ROLE_UPDATE = $"{VENDOR_SERVICE_ROOT}/app/role/update";

        /// <summary>
        /// 商户资源列表
        /// </summary>
        public static readonly string RESOURCE_LIST = $"{VENDOR_SERVICE_ROOT}/app/resource/getMerchantResourceList";

        /// <summary>
        /// 全部资源树列表
        /// </summary>
        public static readonly string RESOURCE_ALL_TREE_LIST = $"{VENDOR_SERVICE_ROOT}/admin/resource/getAllSourceTreeList";

        #endregion

        #region 商品信息

        /// <summary>
        /// 品牌新建
        /// </summary>
        public static readonly string BRAND_CREATE = $"{MATERIAL_SERVICE_ROOT}/app/brand/add";

        /// <summary>
        /// 类别新建
        /// </summary>
        public static readonly string CLS_CREATE = $"{MATERIAL_SERVICE_ROOT}/app/category/add";

        /// <summary>
        /// 商品新建
        /// </summary>
        public static readonly string ITEM_CREATE = $"{MATERIAL_SERVICE_ROOT}/app/product/add";

        #endregion
    }
}
