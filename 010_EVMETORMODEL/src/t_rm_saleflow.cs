/*
 * Holds one sale line: item data, prices, quantities, operator and shift, VIP and card data,
 * promotion plan links, and set-item and combination links, almost all as stored values with
 * defaults. PieceQty is the only derived member, reading measure_type and the sale quantity. Clone
 * makes a shallow copy, so the plan lists and suit_items stay shared. t_rm_saleflow_jc adds three
 * string fields. ExtForJc copies public property values by name between any two types through
 * reflection, which can turn a t_rm_saleflow into a t_rm_saleflow_jc and back.
 */
using System;
using System.Collections.Generic;
using EVMETOR.ESHOP5.Garnonix;

namespace EVMETOR.MODEL
{
    /// <summary>
    /// 销售流水
    /// </summary>
    [Serializable]
    public class t_rm_saleflow : ICloneable,It_rm_saleflow
    {
        private int _cdt_flag = 0;
        public int Cdt_flag
        {
            get { return _cdt_flag; }
            set { _cdt_flag = value; }
        }
        public string HungBillOtherNo { get; set; }
        /// <summary>
        /// Hung_no starts as an empty string, while HungBillOtherNo, an auto property, starts null,
        /// so the two need different empty checks.
        /// </summary>
        private string hung_no = "";
        public string Hung_no
        {
            get { return hung_no; }
            set { hung_no = value; }
        }
        private int _flow_id;
        public int flow_id
        {
            get { return _flow_id; }
            set { _flow_id = value; }
        }
        /// <summary>
        /// A string starting empty, while flow_id above is an int, so comparing the two needs a
        /// conversion.
        /// </summary>
        private string _oldflow_id = "";
        public string oldflow_id
        {
            get { return _oldflow_id; }
            set { _oldflow_id = value; }
        }
        /// <summary>
        /// flow_no, branch_no and item_no have no initializer and read null until set, unlike most
        /// string fields here, which start as empty strings.
        /// </summary>
        private string _flow_no;
        public string flow_no
        {
            set { _flow_no = value; }
            get { return _flow_no; }
        }
        private string _branch_no;
        public string branch_no
        {
            set { _branch_no = value; }
            get { return _branch_no; }
        }
        private string _item_no;
        public string item_no
        {
            set { _item_no = value; }
            get { return _item_no; }
        }
        /// <summary>
        /// source_price, sale_price, sale_money and source_money are separate stored decimals; no
        /// setter here recomputes one from another or from sale_qnty.
        /// </summary>
        private decimal _source_price;
        public decimal source_price
        {
            set { _source_price = value; }
            get { return _source_price; }
        }
        private decimal _sale_price;
        public decimal sale_price
        {
            set { _sale_price = value; }
            get { return _sale_price; }
        }
        /// <summary>
        /// vip_price_bak and vip_sale_bak are stored apart from vip_price, and no member of this
        /// class fills them.
        /// </summary>
        private decimal _vip_price_bak;
        public decimal vip_price_bak
        {
            set { _vip_price_bak = value; }
            get { return _vip_price_bak; }
        }
        private decimal _vip_sale_bak;
        public decimal vip_sale_bak
        {
            set { _vip_sale_bak = value; }
            get { return _vip_sale_bak; }
        }

        /// <summary>
        /// Starts at 1, so a line built without a quantity counts one unit; PieceQty returns this
        /// value whenever measure_type is not "1".
        /// </summary>
        private decimal _sale_qnty = 1;
        public decimal sale_qnty
        {
            set { _sale_qnty = value; }
            get { return _sale_qnty; }
        }
        private decimal _sale_money;
        public decimal sale_money
        {
            set { _sale_money = value; }
            get { return _sale_money; }
        }
        /// <summary>
        /// A char defaulting to 'A'; comparing it with a string literal such as "A" does not
        /// compile, so comparisons use char literals.
        /// </summary>
        private char _sell_way = 'A';
        public char sell_way
        {
            set { _sell_way = value; }
            get { return _sell_way; }
        }
        private string _oper_id;
        public string oper_id
        {
            set { _oper_id = value; }
            get { return _oper_id; }
        }
        private string _sale_man;
        public string sale_man
        {
            set { _sale_man = value; }
            get { return _sale_man; }
        }
        private string _counter_no;
        public string counter_no
        {
            set { _counter_no = value; }
            get { return _counter_no; }
        }
        /// <summary>
        /// oper_date, produce_date and valid_date are DateTime values that read DateTime.MinValue
        /// until assigned and are never null.
        /// </summary>
        private DateTime _oper_date;
        public DateTime oper_date
        {
            set { _oper_date = value; }
            get { return _oper_date; }
        }
        /// <summary>
        /// shift_no, spec_flag, spec_sheet_no and memo start empty, while spec_flag_bk, an auto
        /// property further down, starts null.
        /// </summary>
        private string _shift_no = "";
        public string shift_no
        {
            set { _shift_no = value; }
            get { return _shift_no; }
        }
        private string _spec_flag = "";
        public string spec_flag
        {
            get { return _spec_flag; }
            set { _spec_flag = value; }
        }
        private decimal _pref_amt;
        public decimal pref_amt
        {
            set { _pref_amt = value; }
            get { return _pref_amt; }
        }
        private string _spec_sheet_no = "";
        public string spec_sheet_no
        {
            set { _spec_sheet_no = value; }
            get { return _spec_sheet_no; }
        }
        private decimal _in_price;
        public decimal in_price
        {
            set { _in_price = value; }
            get { return _in_price; }
        }
        private string _posid;
        public string posid
        {
            set { _posid = value; }
            get { return _posid; }
        }
        private string _memo = "";
        public string memo
        {
            set { _memo = value; }
            get { return _memo; }
        }
        private string _rdm_no;
        public string rdm_no
        {
            set { _rdm_no = value; }
            get { return _rdm_no; }
        }

        private string _last_item_name = string.Empty;
        public string last_item_name
        {
            get { return _last_item_name; }
            set { _last_item_name = value; }
        }
        private string _stock_type = "B";
        public string stock_type
        {
            get { return _stock_type; }
            set { _stock_type = value; }
        }
        /// <summary>
        /// A decimal stored apart from produce_date and valid_date; nothing here derives any of the
        /// three from the others.
        /// </summary>
        private decimal _valid_days;
        public decimal valid_days
        {
            get { return _valid_days; }
            set { _valid_days = value; }
        }
        private string _item_barcode = "";
        public string item_barcode
        {
            get { return _item_barcode; }
            set { _item_barcode = value; }
        }
        private DateTime _produce_date;
        public DateTime produce_date
        {
            get { return _produce_date; }
            set { _produce_date = value; }
        }
        private DateTime _valid_date;
        public DateTime valid_date
        {
            get { return _valid_date; }
            set { _valid_date = value; }
        }


        private string _giftcert_no = string.Empty;
        public string giftcert_no
        {
            set { _giftcert_no = value; }
            get { return _giftcert_no; }
        }


        private string _pro_code8 = string.Empty;
        public string pro_code8
        {
            set { _pro_code8 = value; }
            get { return _pro_code8; }
        }
        private string _pro_code9 = string.Empty;
        public string pro_code9
        {
            set { _pro_code9 = value; }
            get { return _pro_code9; }
        }
        private string _item_name = "";
        public string item_name
        {
            set { _item_name = value; }
            get { return _item_name; }
        }
        private string _item_englishname = "";
        public string item_englishname
        {
            set { _item_englishname = value; }
            get { return _item_englishname; }
        }

        /// <summary>
        /// Several flags start with set string values: item_flag, measure_type, combine_sta,
        /// item_saleflag, item_stock, pro_flag, allowDiscount and allowChgPrice start as "0";
        /// item_status, branch_sale and kz_flag as "1"; stock_type as "B". They are strings, so
        /// tests on them compare text, not numbers or booleans.
        /// </summary>
        private string _item_flag = "0";
        public string item_flag
        {
            set { _item_flag = value; }
            get { return _item_flag; }
        }
        /// <summary>
        /// Only the exact string "1" makes PieceQty return 1; any other value, including null or "
        /// 1", falls through to sale_qnty.
        /// </summary>
        private string _measure_type = "0";
        public string measure_type
        {
            set { _measure_type = value; }
            get { return _measure_type; }
        }

        private string _combine_sta = "0";
        public string combine_sta
        {
            set { _combine_sta = value; }
            get { return _combine_sta; }
        }
        private string _item_subno = "";
        public string item_subno
        {
            set { _item_subno = value; }
            get { return _item_subno; }
        }
        private string _item_subname = "";
        public string item_subname
        {
            set { _item_subname = value; }
            get { return _item_subname; }
        }
        /// <summary>
        /// Starts at 1, unlike most decimals here, which start at 0.
        /// </summary>
        private decimal _purchase_spec = 1;
        public decimal purchase_spec
        {
            set { _purchase_spec = value; }
            get { return _purchase_spec; }
        }
        private string _item_clsno = "";
        public string item_clsno
        {
            set { _item_clsno = value; }
            get { return _item_clsno; }
        }
        private string _unit_no = "";
        public string unit_no
        {
            set { _unit_no = value; }
            get { return _unit_no; }
        }
        private string _item_size = "";
        public string item_size
        {
            set { _item_size = value; }
            get { return _item_size; }
        }
        private decimal _stock_num = 0;
        public decimal stock_num
        {
            set { _stock_num = value; }
            get { return _stock_num; }
        }
        /// <summary>
        /// vip_price through vip_price5, together with tablevip_price1, are six independent stored
        /// decimals; none is derived from sale_price or from another.
        /// </summary>
        private decimal _vip_price;
        public decimal vip_price
        {
            set { _vip_price = value; }
            get { return _vip_price; }
        }
        private decimal _vip_price2;
        public decimal vip_price2
        {
            set { _vip_price2 = value; }
            get { return _vip_price2; }
        }
        private decimal _vip_price3;
        public decimal vip_price3
        {
            set { _vip_price3 = value; }
            get { return _vip_price3; }
        }
        private decimal _vip_price4;
        public decimal vip_price4
        {
            set { _vip_price4 = value; }
            get { return _vip_price4; }
        }
        private decimal _vip_price5;
        public decimal vip_price5
        {
            set { _vip_price5 = value; }
            get { return _vip_price5; }
        }


        private string _item_status = "1";
        public string item_status
        {
            set { _item_status = value; }
            get { return _item_status; }
        }

        private string _item_saleflag = "0";
        public string item_saleflag
        {
            set { _item_saleflag = value; }
            get { return _item_saleflag; }
        }


        private string _branch_sale = "1";
        public string branch_sale
        {
            set { _branch_sale = value; }
            get { return _branch_sale; }
        }

        private string _item_stock = "0";
        public string item_stock
        {
            set { _item_stock = value; }
            get { return _item_stock; }
        }
        private string _allowDiscount = "0";
        public string allowDiscount
        {
            set { _allowDiscount = value; }
            get { return _allowDiscount; }
        }

        private string _allowChgPrice = "0";
        public string allowChgPrice
        {
            set { _allowChgPrice = value; }
            get { return _allowChgPrice; }
        }

        private string _item_brand = "";
        public string item_brand
        {
            set { _item_brand = value; }
            get { return _item_brand; }
        }
        private string _pro_flag = "0";
        public string pro_flag
        {
            set { _pro_flag = value; }
            get { return _pro_flag; }
        }
        private decimal _dec_acc;
        public decimal dec_acc
        {
            set { _dec_acc = value; }
            get { return _dec_acc; }
        }
        private decimal _source_qnty;
        public decimal source_qnty
        {
            set { _source_qnty = value; }
            get { return _source_qnty; }
        }

        /// <summary>
        /// Stored on its own; setting it does not change sale_price or any vip price.
        /// </summary>
        private bool _isVipSale = false;     //此条数据为会员价
        public bool IsVipSale
        {
            set { _isVipSale = value; }
            get { return _isVipSale; }
        }

        /// <summary>
        /// discount 折扣商品dm
        /// </summary>
        private decimal _discount = 1;
        /// <summary>
        /// discount starts at 1 while dec_rate starts at 0; they are separate fields, and neither
        /// setter updates the other.
        /// </summary>
        public decimal discount
        {
            set { _discount = value; }
            get { return _discount; }
        }

        /// <summary>
        /// sale_rate 销售员提成比例
        /// </summary>
        private decimal _sale_rate;
        public decimal sale_rate
        {
            set { _sale_rate = value; }
            get { return _sale_rate; }
        }

        /// <summary>
        /// cost_price 标准价
        /// </summary>
        private decimal _cost_price;
        public decimal cost_price
        {
            set { _cost_price = value; }
            get { return _cost_price; }
        }

        /// <summary>
        /// acc_num 累计值
        /// </summary>
        private decimal _acc_num;
        public decimal acc_num
        {
            set { _acc_num = value; }
            get { return _acc_num; }
        }

        /// <summary>
        /// dec_rate 折扣率
        /// </summary>
        private decimal _dec_rate;
        public decimal dec_rate
        {
            set { _dec_rate = value; }
            get { return _dec_rate; }
        }

        /// <summary>
        /// card_id 促销方案使用到的会员卡号
        /// </summary>
        private string _card_id = string.Empty;
        public string card_id
        {
            set { _card_id = value; }
            get { return _card_id; }
        }

        /// <summary>
        /// card_no 促销方案使用到的会员卡内号
        /// </summary>
        private string _card_no = string.Empty;
        public string card_no
        {
            set { _card_no = value; }
            get { return _card_no; }
        }

        /// <summary>
        /// pro_id 客户编号
        /// </summary>
        private string _pro_id = string.Empty;
        public string pro_id
        {
            set { _pro_id = value; }
            get { return _pro_id; }
        }


        /// <summary>
        /// MemberwiseClone copies value fields and string references, but ListPlan, TotPlan and
        /// suit_items stay shared, and so do the CurPlan, CurPlanBak and BeforeDEPlan objects;
        /// adding to clone.ListPlan also adds to the original's list. Called on a t_rm_saleflow_jc,
        /// the result is still a t_rm_saleflow_jc, since MemberwiseClone keeps the runtime type.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        /// <summary>
        /// Starts at -1 instead of 0, so a price that was never assigned can be told apart from a
        /// real zero price.
        /// </summary>
        private decimal factualPrice = -1;  //实收单价
        /// <summary>
        /// factualPrice 实收价格【前台使用】 对于实际收银价格与在营销方案里计算出来之后的价格之间的差异，以本属性为准，在分摊完价格后更改
        /// </summary>
        public decimal FactualPrice
        {
            set { factualPrice = value; }
            get { return factualPrice; }
        }

        private decimal _tablevip_price1;          
        public decimal tablevip_price1
        {
            get { return _tablevip_price1; }
            set { _tablevip_price1 = value; }
        }

        #region 扩展属性
        /// <summary>
        /// tempStr
        /// </summary>
        private string _tempStr = "";
        public string tempStr
        {
            get { return _tempStr; }
            set { _tempStr = value; }
        }



        /// <summary>
        /// 活动加价购原商品柜组，新增代表主商品货号
        /// </summary>
        public string maf_addname { get; set; }
        public string wxOrderId { get; set; }
        /// <summary>
        /// 标准价*数量
        /// </summary>
        private decimal _source_money;
        public decimal source_money
        {
            set { _source_money = value; }
            get { return _source_money; }
        }
        /// <summary>
        /// 目前此小票涉及的所有方案，购物车页面显示，以方便客户查看优惠依据
        /// </summary>
        private List<t_rm_plan_master_extend> _listPlan = new List<t_rm_plan_master_extend>();
        /// <summary>
        /// ListPlan and TotPlan are created with each line, so they are empty rather than null
        /// until replaced; CurPlan, CurPlanBak and BeforeDEPlan start null.
        /// </summary>
        public List<t_rm_plan_master_extend> ListPlan
        {
            get { return _listPlan; }
            set { _listPlan = value; }
        }

        /// <summary>
        /// 商品参与的方案
        /// </summary>
        private t_rm_plan_master_extend _curPlan;
        public t_rm_plan_master_extend CurPlan
        {
            get { return _curPlan; }
            set { _curPlan = value; }
        }

        /// <summary>
        /// 商品参与的方案
        /// </summary>
        public t_rm_plan_master_extend CurPlanBak
        {
            get { return _curPlanBak; }
            set { _curPlanBak = value; }
        }
        private t_rm_plan_master_extend _curPlanBak;

        private List<t_rm_plan_master_extend> _totPlan = new List<t_rm_plan_master_extend>();
        public List<t_rm_plan_master_extend> TotPlan
        {
            get { return _totPlan; }
            set { _totPlan = value; }
        }

        private decimal _vip_acc;          
        public decimal vip_acc
        {
            get { return _vip_acc; }
            set { _vip_acc = value; }
        }



        #region 促销优惠券所用到的属性
        public string Item_Sn_Flag { set; get; }
        public string Item_Sn_No { get; set; }
        #endregion

        /// <summary>
        /// IsGive is a string, not a bool, and starts null; IsContiue is a bool starting false.
        /// </summary>
        public string IsGive { get; set; }
        public bool IsContiue { get; set; }

        private bool item_Get_Last_Price;
        public bool Item_Get_Last_Price
        {
            set { item_Get_Last_Price = value; }
            get { return item_Get_Last_Price; }
        }
        /// <summary>
        /// Low_Price, before_spec_price and before_plus_price are nullable, so null marks no value
        /// and differs from 0; before_de_price is a plain decimal that reads 0 until set.
        /// </summary>
        public decimal? Low_Price { get; set; }

        public string spec_flag_bk { get; set; }

        public bool IsFreshItem { get; set; }
        /// <summary>
        /// BarcodeAmt and BarcodeQty are stored apart from sale_money and sale_qnty, and nothing
        /// here keeps them in step.
        /// </summary>
        public EnumBarcodeType BarcodeType { get; set; }
        public decimal BarcodeAmt { get; set; }
        public decimal BarcodeQty { get; set; }
        public decimal PieceQty
        {
            set
            {

            }
            // Returns 1 when measure_type is "1" and sale_qnty otherwise; for example, sale_qnty
            // 2.5 gives 1 under measure_type "1" and 2.5 under the default "0".
            get
            {
                if (this.measure_type == "1")
                {
                    return 1;
                }
                else
                {
                    return this._sale_qnty;
                }
            }
        }
        /// <summary>
        /// Starts null, so a new line carries none of the listed gift codes.
        /// </summary>
        private string gift_type;//10:商品赠送;20:优惠券赠送;30:电子币赠送
        public string Gift_type
        {
            get { return gift_type; }
            set { gift_type = value; }
        }
        /// <summary>
        /// 是否调价
        /// </summary>
        private bool isJC;
        /// <summary>
        /// 是否调价
        /// </summary>
        public bool IsJC
        {
            // Separate from is_saleprice below, which has the same summary; setting one leaves the
            // other unchanged.
            set { isJC = value; }
            get { return isJC; }
        }
        /// <summary>
        /// 是否调价
        /// </summary>
        public bool is_saleprice { get; set; }
        public decimal? before_spec_price { get; set; }
        private string _kz_flag = "1";
        public string kz_flag
        {
            get { return _kz_flag; }
            set { _kz_flag = value; }
        }
        public decimal? before_plus_price { get; set; }
        public string record_no { get; set; }
        private t_rm_plan_master_extend _beforeDEPlan;
        public t_rm_plan_master_extend BeforeDEPlan
        {
            get { return _beforeDEPlan; }
            set { _beforeDEPlan = value; }
        }
        public decimal before_de_price { get; set; }
        public bool isOddNumber { get; set; }
        public string old_same_plan_no { get; set; }
        public bool isOuShuDisJiShu { get; set; }
        public string maf_price_memo { get; set; }
        public decimal maf_add_price { get; set; }
        #endregion

        #region 组套商品用到的变量

        //组套商品组合数量
        private decimal _suit_item_qty = 0;
        /// <summary>
        /// suit_item_qty and suit_no start at 0, while suit_flag and suit_item_no start null.
        /// </summary>
        public decimal suit_item_qty
        {
            set { _suit_item_qty = value; }
            get { return _suit_item_qty; }
        }
        //组套商品标志 suit_item_flag
        public string suit_flag { set; get; }
        //组套商品销售单据组号
        public int suit_no { set; get; }
        //组套商品组号下的父货号
        public string suit_item_no { set; get; }
        //组套商品集合
        private List<t_rm_saleflow> _suit_items;
        /// <summary>
        /// Holds other t_rm_saleflow lines and starts null; each of those lines has its own
        /// suit_items, so the list can nest, and Clone leaves it shared.
        /// </summary>
        public List<t_rm_saleflow> suit_items
        {
            set { _suit_items = value; }
            get { return _suit_items; }
        }

        //如果是替换商品，存原始替换商品货号ori_item_no

        private string _ori_item_no = string.Empty;
        public string ori_item_no
        {
            set { _ori_item_no = value; }
            get { return _ori_item_no; }
        }

        //是否改价操作产生的流水 
        private decimal _add_price;
        public decimal add_price
        {
            set { _add_price = value; }
            get { return _add_price; }
        }

        //搭配小票对比退货用到的变量，以便区分父子关系
        private int _parent_flowid = 0;
        /// <summary>
        /// An int like flow_id, reading 0 until assigned.
        /// </summary>
        public int parent_flowid
        {
            set { _parent_flowid = value; }
            get { return _parent_flowid; }
        }


        private string _com_flag = "0";
        /// <summary>
        /// com_flag starts "0" and com_no starts empty; nothing here ties them to each other or to
        /// suit_flag.
        /// </summary>
        public string com_flag
        {
            set { _com_flag = value; }
            get { return _com_flag; }
        }

        /// <summary>
        /// combine_no 搭配组号
        /// </summary>
        private string _com_no = "";
        public string com_no
        {
            set { _com_no = value; }
            get { return _com_no; }
        }

        #endregion

        public bool cm_flag { get; set; }
        /// <summary>
        /// 加价购是否执行数量分摊
        /// </summary>
        public bool isQtySplitDE { get; set; }
        public string share_cardid { get; set; }
        public string is_use_org_amt { get; set; }
    }
    /// <summary>
    /// Adds cust_name, cust_tel and item_sn, all null until set, on top of every base field, and
    /// keeps Clone and the base defaults.
    /// </summary>
    public class t_rm_saleflow_jc : t_rm_saleflow
    {
        public string cust_name { get; set; }
        public string cust_tel { get; set; }
        public string item_sn { get; set; }
    }

    /// <summary>
    /// 扩展任意实体
    /// </summary>
    public class ExtForJc
    {
        /// <summary>
        /// For a class T, default(T) is null, so the conditional builds a new T with its
        /// parameterless constructor, and AutoMapping then fills it from s; a null s throws inside
        /// AutoMapping when it calls GetType.
        /// </summary>
        public static T To<S, T>(S s) where S : new() where T : new()
        {
            T t = default(T) != null ? default(T) : new T();
            AutoMapping<S, T>(s, t);
            return t;
        }
        /// <summary>
        /// Maps each element in order into a new T, so an empty list yields an empty list; a null
        /// list throws at the foreach, and a null element throws in AutoMapping.
        /// </summary>
        public static List<T> To<S, T>(List<S> ls) where S : new() where T : new()
        {
            var ls_t = new List<T>();
            foreach (var l in ls)
            {
                T t = default(T) != null ? default(T) : new T();
                AutoMapping(l, t);
                ls_t.Add(t);
            }
            return ls_t;
        }
        public static System.Reflection.PropertyInfo[] GetPropertyInfos(Type type)
        {
            // Returns public instance properties, including inherited ones, with no filter for
            // read-only properties.
            return type.GetProperties(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
        }
        /// <summary>
        /// Walks the runtime type of s, not S, and looks up each property on the runtime type of t
        /// by exact, case-sensitive name. A matched property whose value is null is skipped, so the
        /// target keeps its own default. Value-type values box to non-null and are always copied,
        /// even 0, while an empty decimal? boxes to null and is skipped. Reference values such as
        /// lists are copied by reference, so source and target share them. A name found on both
        /// sides with incompatible types makes SetValue throw ArgumentException.
        /// </summary>
        public static void AutoMapping<S, T>(S s, T t)
        {
            var pros = GetPropertyInfos(s.GetType());
            var typet = t.GetType();
            System.Reflection.PropertyInfo setp = null;
            object value = null;
            foreach (var p in pros)
            {
                // GetProperty returns null when the target lacks the name; mapping a
                // t_rm_saleflow_jc into a t_rm_saleflow skips cust_name, cust_tel and item_sn, and
                // mapping the other way leaves them at their null defaults.
                setp = typet.GetProperty(p.Name);
                value = p.GetValue(s, null);
                // Example: a source Hung_no set to null leaves the target's "" in place, while a
                // source sale_qnty of 0 overwrites the target's default of 1.
                if (setp != null && value != null)
                {
                    setp.SetValue(t, value, null);
                }
            }
        }
    }
}
