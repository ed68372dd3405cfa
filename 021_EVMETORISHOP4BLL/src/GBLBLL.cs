namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 市场活动类型
    /// </summary>
    public enum PromRuleNo
    {
        None = 0x0,                             //未知

        DD = 0x1,                               //商品订单满折

        DA = 0x2,                               //订单满额返促销

        DQ = 0x3,                               //订单返券

        PS = 0x4,                               //平衡促销

        PQ = 0x5,                               //平衡返券

        PE = 0x6,                               //平衡返现

        PG = 0x7,                               //平衡送赠品

        MS = 0x8,                               //商品买a送b

        MT = 0x9,                               //买指定商品送赠品

        FS = 0xA,                               //固定金额促销

        FR = 0xB,                               //固定金额返现

        FI = 0xC,                               //固定金额全免

        FG = 0xD,                               //固定金额送赠品

        FT = 0xE,                               //固定金额换购

        FH = 0xF,                               //促销加现金换商品

        /// <summary>
        /// Members that are similar by name, such as FIA, FII, FIC and FIB, are separate codes with
        /// separate values. Check the trailing rule number in each comment before reusing one.
        /// </summary>
        FA = 0x10,                               //c+data换商品  代替旧的现加钱换同类商品

        FC = 0x11,                               //款到发货，下订单后，加钱另外购买指定商品

        DM = 0x12,                               //订单不满额促销

        MP = 0x13,                               //商品买a优惠b

        FB = 0x14,                               //固定商品组合促销 规则1

        FIA = 0x15,                               //固定商品组合全免 规则2

        FII = 0x16,                               //固定商品组合金额全免 规则1

        FGA = 0x17,                               //固定商品组合送赠品 规则1

        FGI = 0x18,                               //固定商品组合金额送赠品 规则1

        FGC = 0x19,                               //固定商品组合金额送赠品 规则2

        FIC = 0x1A,                               //固定商品组合金额全免 规则2

        FGB = 0x1B,                               //固定商品组合套装送赠品 规则1

        FIB = 0x1C,                               //固定商品组合套装全免 规则1

        FN = 0x1D,                                //指定商品组合上货架时打特价

        FP = 0x1E,                               //固定商品组合全免 规则1

        FGO = 0x1F,                                //固定金额套装送赠品 规则1

        FIO = 0x20,                                //固定金额套装全免 规则1

        FIW = 0x21,                                //任选礼包全免  规则1

        FGW = 0x22,                                //任选礼包送赠品 规则1
    }





    /// <summary>
    /// 市场规则附表类型
    /// </summary>
    public enum PromUploadType
    {
        None = 0x0,             //未知

        /// <summary>
        /// 指定条码
        /// </summary>
        ImportItemNo = 0x1,

        /// <summary>
        /// 指定赠送条码
        /// </summary>
        ImportSendItemNo = 0x2,
    }

}
