/*
 * Holds process-wide POS settings and session state as static properties. Most switches read a
 * system parameter through the shared PosBll on every access, with no caching, and treat the text
 * "1" as on. A failed or empty read gives the property's default. PrtItemName instead reads the
 * local INI file named by InitFile through Gfunc. The rest are plain fields that other code sets
 * and reads: display formats, the current cashier, branch and sale clerk, the working date, and
 * the title parts that AppTitle combines.
 */
using System;
using System.Windows.Forms;
using PubPromotionFunc.BLL;

namespace PubPromotionFunc.Commen
{
    public static class RetailGlobal
    {
        public static bool OpenBrandOneLevel6bit
        {
            get
            {
                // Each access queries the data layer again, so a change in the parameter table
                // shows on the next read.
                return Bll.GetSysParameter("brand_one_level_6bit", "0") == "1" ? true : false;
            }
        }

        /// <summary>
        /// 是否对活动特价商品也在正常售价基础上参与累计满赠等优惠
        /// </summary>
        public static bool IsSpePriceJoinFull
        {
            get
            {
                // Unlike the switches around it, this one defaults to "1", so it is on when the
                // parameter is empty or cannot be read.
                return Bll.GetSysParameter("pos_amt_join_full", "1") == "1" ? true : false;
            }
        }

        /// <summary>
        /// 是否按原始售价参与促销
        /// </summary>
        public static bool IsPromotionBySource
        {
            get
            {
                return Bll.GetSysParameter("pos_amt_on_source", "0") == "1" ? true : false;
            }
        }

        /// <summary>
        /// 是否启用银河套餐
        /// </summary>
        public static bool IsPosYCTJ
        {
            get
            {
                return Bll.GetSysParameter("pos_yctj", "0") == "1" ? true : false;
            }
        }

        /// <summary>
        /// 打印名称
        /// </summary>
        public static string PrtItemName
        {
            get
            {
                // Read from the pos section of the file at InitFile, with "1" as the default. The
                // text is returned as is, not turned into a bool.
                return Gfunc.GetLocalSysParam("pos", "pos_prn_itemname", "1", InitFile);
            }
        }

        /// <summary>
        /// 是否参加会员打折
        /// </summary>
        public static bool PlanPsCardTypeDis
        {
            get
            {
                return Bll.GetSysParameter("plan_vip_ps", "0") == "1" ? true : false;
            }
        }

        /// <summary>
        /// 促销是否参与会员卡类型折扣
        /// </summary>
        public static bool VipDctItem
        {
            get
            {
                return Bll.GetSysParameter("pos_vip_dct_item", "0") == "1" ? true : false;
            }
        }

        #region <POS运行参数>

        /// <summary>
        /// 配置档路径
        /// </summary>
        public static string InitFile
        {
            get
            {
                // A fixed file name in the program's startup folder.
                return Application.StartupPath + "\\JalviNo.BrinoRia6.Pos.ini";
            }
        }

        /// <summary>
        /// 金额/折额显示小数位数(AA=折额AQ=金额)POS参数
        /// rp_disp_amt_pointf
        /// </summary>
        private static string _posSaleAmtPointF = "N2";
        /// <summary>
        /// A standard .NET numeric format string. The initial "N2" shows two decimals with group
        /// separators.
        /// </summary>
        public static string PosSaleAmtPointF
        {
            get
            {
                return _posSaleAmtPointF;
            }
            set
            {
                _posSaleAmtPointF = value;
            }
        }
        /// <summary>
        /// 销售合计显示金额的小数位数POS参数, 单价折扣额等其它数据显示小数位数[部分销售/订货合计]
        /// pos_saleamt_pointf
        /// </summary>
        private static string _posSalePrcPointF = "N4";
        /// <summary>
        /// Also a numeric format string, starting at four decimals. Nothing in this class reads it;
        /// other code sets and uses it.
        /// </summary>
        public static string PosSalePrcPointF
        {
            get
            {
                return _posSalePrcPointF;
            }
            set
            {
                _posSalePrcPointF = value;
            }
        }
        /// <summary>
        /// 活动是否参与促销标识
        /// </summary>
        public static bool SpecialPlanNoVipPrice
        {
            get
            {
                // On only when the parameter reads exactly "1". Any other text, including an empty
                // or failed read, is off.
                return Bll.GetSysParameter("pos_te_not_vprice", "0").Equals("1");
            }
        }
        /// <summary>
        /// 商品业务数据
        /// </summary>
        private static PosBll _bll = new PosBll();
        /// <summary>
        /// The single PosBll, created when the class is first used. Every parameter property here
        /// goes through it.
        /// </summary>
        public static PosBll Bll
        {
            get
            {
                return _bll;
            }
        }
        /// <summary>
        /// 系统当前时间
        /// </summary>
        private static DateTime _defDateTime = DateTime.Now;
        /// <summary>
        /// 当前时间
        /// </summary>
        public static DateTime DefDateTime
        {
            // Fixed when the class initializes and changed only through the setter.
            // Gfunc.WriteErrorLog uses it for both the log file name and the time written with
            // each entry.
            get
            {
                return _defDateTime;
            }
            set
            {
                _defDateTime = value;
            }
        }
        /// <summary>
        /// 交易版本[POS参数]
        /// </summary>
        public static string TradeVersions
        {
            get
            {
                // Empty string when the parameter is unset or cannot be read.
                return Bll.GetSysParameter("TradeVersions", string.Empty);
            }
        }
        /// <summary>
        /// 零售价格传送授权 =1 不重载
        /// </summary>
        public static bool PriceDataGrant
        {
            get
            {
                return Bll.GetSysParameter("price_data_grant", "0").Equals("1");
            }
        }
        /// <summary>
        /// 会员价格类型=0使用会员销售价格,=1重新计价
        /// </summary>
        public static string VipPriceType
        {
            get
            {
                // Returned as raw text, with "0" as the default.
                return Bll.GetSysParameter("vip_price_type", "0");
            }
        }


        /// <summary>
        /// 当前收银员
        /// </summary>
        private static string _cashierNo = "";
        /// <summary>
        /// 当前收银员
        /// </summary>
        public static string CashierNo
        {
            get
            {
                return (_cashierNo);
            }
            set
            {
                _cashierNo = value;
            }
        }

        /// <summary>
        /// 当前门店
        /// </summary>
        private static string _branchNo = "00";

        /// <summary>
        /// 当前门店
        /// </summary>
        public static string BranchNo
        {
            get
            {
                return (_branchNo);
            }
            set
            {
                _branchNo = value;
            }
        }

        /// <summary>
        /// 当前营业员
        /// </summary>
        private static string _saleMan = "9999";

        /// <summary>
        /// 当前营业员
        /// </summary>
        public static string SaleMan
        {
            get
            {
                return (_saleMan);
            }
            set
            {
                _saleMan = value;
            }
        }
        /// <summary>
        /// 主标题
        /// </summary>
        private static string _appTitle;

        /// <summary>
        /// 主标题
        /// </summary>
        public static string AppTitle
        {
            get
            {
                // Only a non-blank title that contains {0} is formatted. Anything else, null
                // included, is returned unchanged.
                if (!String.IsNullOrWhiteSpace(_appTitle) && _appTitle.IndexOf("{0}") > -1)
                {
                    // In demo mode {0} is filled with a fixed demo tag. Otherwise it gets "[DN:"
                    // plus the lock number plus "]" when the lock number is non-blank, and nothing
                    // when it is blank. For "POS {0}" and lock number A12 the title is "POS
                    // [DN:A12]".
                    return String.Format(_appTitle,
                        IsDemo ? "[DN:00000000]" : (String.IsNullOrWhiteSpace(LockNo) ? "" : "[DN:" + _lockNo + "]"));
                }
                else return _appTitle;
            }
            set
            {
                _appTitle = value;
            }
        }

        /// <summary>
        ///  没插加密加固锁，使用演示功能 
        /// </summary>  
        private static bool _isDemo;

        /// <summary>
        /// 使用演示功能 
        /// </summary>  
        public static bool IsDemo
        {
            set
            {
                _isDemo = value;
            }
            get
            {
                return _isDemo;
            }
        }

        /// <summary>
        /// 加密锁序列号
        /// </summary> 
        private static string _lockNo = string.Empty;

        /// <summary>
        /// 加密锁序列号 
        /// </summary>  
        public static string LockNo
        {
            set
            {
                _lockNo = value;
            }
            get
            {
                return _lockNo;
            }
        }
        #endregion
    }//class RetailGlobal
}
