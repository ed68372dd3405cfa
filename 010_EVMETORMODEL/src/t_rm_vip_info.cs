/*
 * Holds one member-card record as a plain serializable data object. Each property reads or writes
 * a private field, and remain_num is the only member that computes anything, from acc_num and
 * dec_num. The record links by reference to a t_rm_vip_plusinfo for PLUS card data and to a
 * t_rm_vip_info_spec_mombaby, and both are null until assigned. No property validates or converts
 * its input and no call order is needed, so values are whatever the caller last set or the field
 * initializers. Some strings start empty or as codes such as "0" and others start as null, so
 * readers must handle both.
 */
using EVMETOR.ESHOP5.Garnonix;
using System;

namespace EVMETOR.MODEL
{
    /// <summary>
    /// t_rm_vip_info:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class t_rm_vip_info : It_rm_vip_info
    {
        #region Model
        /// <summary>
        /// String fields initialized to "" make a fresh instance return an empty string from these
        /// getters rather than null; assigning null through a property still replaces that default.
        /// </summary>
        private string _saleman_id = "";
        private string _card_id = "";
        private string _sale_id = "";
        private string _card_flowno = "";
        private string _card_type = "";
        private string _vip_name = "";
        /// <summary>
        /// _use_num and _consum_count are int counters starting at 0; their setters accept any int,
        /// negatives included.
        /// </summary>
        private int _use_num = 0;
        private int _consum_count = 0;
        private string _memo = "";
        /// <summary>
        /// _acc_num, _now_acc_num and _dec_num start at 0; only _acc_num and _dec_num feed
        /// remain_num.
        /// </summary>
        private decimal _acc_num = 0.0M;
        private decimal _now_acc_num = 0.0M;
        private decimal _dec_num = 0.0M;
        private string _social_id = "";
        private decimal _vip_creditamt = 0.0M;
        /// <summary>
        /// _residual_amt is a string, not a decimal like the neighbouring amounts, so any
        /// arithmetic on it needs parsing by the caller.
        /// </summary>
        private string _residual_amt = "";
        /// <summary>
        /// _card_status is a single char starting at '0', unlike the char flags of
        /// t_rm_vip_plusinfo, which have no initializer and start as '\0'.
        /// </summary>
        private char _card_status = '0';
        /// <summary>
        /// _card_pass has no initializer and reads null until set.
        /// </summary>
        private string _card_pass;
        /// <summary>
        /// _birthday is a non-nullable DateTime, so an unset birthday reads as default(DateTime)
        /// instead of null, unlike the nullable date fields further down.
        /// </summary>
        private DateTime _birthday;
        private string _bth_flag = "";
        private string _vip_tel = "";
        private string _mobile = "";
        private string _type_name = "";
        /// <summary>
        /// These fields start as code strings ("1" for _sale_way, "0" for the price and flag
        /// fields) and _discount starts at 1, so a record built without loading them already
        /// carries these values rather than empty ones.
        /// </summary>
        private string _sale_way = "1";
        private decimal _discount = 1M;
        private string _price_type = "0";
        private string _acc_flag = "0";
        private string _saving_flag = "0";
        private string _item_flag = "0";
        private string _favor = string.Empty;
        /// <summary>
        /// The nullable dates and _consum_amt start as null, which stands apart from a zero amount
        /// or a real date.
        /// </summary>
        private DateTime? _vip_start_date;
        private DateTime? _vip_end_date;
        private DateTime? _sav_end_date;
        private DateTime? _sav_start_date;
        private decimal? _consum_amt;
        private string _livPlace = string.Empty;
        private string _homeplace = string.Empty;
        private string _regplace = string.Empty;
        private string _company = "";
        /// <summary>
        /// com_flag and vip_add lack the underscore prefix used elsewhere; they back Com_flag and
        /// Vip_add.
        /// </summary>
        private string com_flag = "0";
        private string vip_add = "";
        private decimal _change_amt = 0.0M;
        /// <summary>
        /// _GWQAmt is nullable but initialized to 0, so it reads 0 rather than null until a caller
        /// assigns null explicitly.
        /// </summary>
        private decimal? _GWQAmt = 0M;
        private decimal _accCurKj = 0.00M;
        /// <summary>
        /// _quota_type starts as the code "LJ" rather than empty.
        /// </summary>
        private string _quota_type = "LJ";
        /// <summary>
        /// From here through _physical_truth the string fields have no initializer and read null
        /// until set, unlike the empty-string fields above.
        /// </summary>
        private string _entity_type;
        private string _entity_name;
        private string _dishn_age;
        private string _intro_name;
        private string _intro_id;
        private string _intro_phone;
        private string _lately_case;
        private string _hbalc;
        private string _Hypertension;
        private string _Hyperlipidemia;
        private string _Hepatopathy;
        private string _glycuresis;
        private string _now_pharmacy;
        private string _doctor_guide;
        private string _diet;
        private string _sport;
        private string _metabolism;
        private string _eye_disease;
        private string _vessel_disease;
        private string _nerve_disease;
        private string _immune;
        private string _synthesis;
        private string _other_case;
        private string _condition_describe;
        private string _jl;
        private string _by_product;
        private string _is_returnvisit;
        private string _physical_truth;
        /// <summary>
        /// _isKZ starts as "0", unlike the null-default strings just above it.
        /// </summary>
        private string _isKZ = "0";

        /// <summary>
        /// Held by reference and null until assigned; the getter hands back the same object, so
        /// changes a caller makes to it show up in this record.
        /// </summary>
        private t_rm_vip_info_spec_mombaby _mombabySpecial;
        /// <summary>
        /// _face_id, _branch_no, _openid and _vip_credentials start empty, while _vip_date starts
        /// null.
        /// </summary>
        private string _face_id = "";
        private string _branch_no = "";
        private string _openid = "";
        private string _vip_credentials = "";
        private DateTime? _vip_date;

        /// <summary>
        /// The properties below are plain pass-throughs: the setter stores the value without checks
        /// and the getter returns the field unchanged.
        /// </summary>
        public string saleman_id
        {
            set { _saleman_id = value; }
            get { return _saleman_id; }
        }
        public string card_id
        {
            set { _card_id = value; }
            get { return _card_id; }
        }
        public string sale_id
        {
            set { _sale_id = value; }
            get { return _sale_id; }
        }
        public string card_flowno
        {
            set { _card_flowno = value; }
            get { return _card_flowno; }
        }
        public string card_type
        {
            set { _card_type = value; }
            get { return _card_type; }
        }
        public string vip_name
        {
            set { _vip_name = value; }
            get { return _vip_name; }
        }
        public int use_num
        {
            set { _use_num = value; }
            get { return _use_num; }
        }
        public int consum_count
        {
            set { _consum_count = value; }
            get { return _consum_count; }
        }
        public string Memo
        {
            set { _memo = value; }
            get { return _memo; }
        }
        public decimal acc_num
        {
            set { _acc_num = value; }
            get { return _acc_num; }
        }
        public decimal now_acc_num
        {
            set { _now_acc_num = value; }
            get { return _now_acc_num; }
        }
        public decimal dec_num
        {
            set { _dec_num = value; }
            get { return _dec_num; }
        }
        /// <summary>
        /// Read-only and recomputed on every get from acc_num and dec_num; it has no backing field
        /// and no setter, so it cannot be assigned and never returns a negative value.
        /// </summary>
        public decimal remain_num
        {
            get
            {
                // Strict comparison: with acc_num 100 and dec_num 30 the result is 70, while 30
                // and 100, or 50 and 50, both fall to the else branch and give 0. now_acc_num
                // plays no part in the result.
                if (_acc_num > _dec_num)
                {
                    return _acc_num - _dec_num;
                }
                else
                {
                    return 0M;
                }
            }
        }
        public string social_id
        {
            set { _social_id = value; }
            get { return _social_id; }
        }
        public decimal vip_creditamt
        {
            set { _vip_creditamt = value; }
            get { return _vip_creditamt; }
        }
        public string residual_amt
        {
            set { _residual_amt = value; }
            get { return _residual_amt; }
        }
        public char card_status
        {
            set { _card_status = value; }
            get { return _card_status; }
        }
        public string card_pass
        {
            set { _card_pass = value; }
            get { return _card_pass; }
        }
        public DateTime birthday
        {
            set { _birthday = value; }
            get { return _birthday; }
        }
        public string bth_flag
        {
            set { _bth_flag = value; }
            get { return _bth_flag; }
        }
        public string vip_tel
        {
            set { _vip_tel = value; }
            get { return _vip_tel; }
        }
        public string mobile
        {
            set { _mobile = value; }
            get { return _mobile; }
        }
        public string type_name
        {
            set { _type_name = value; }
            get { return _type_name; }
        }
        public string sale_way
        {
            set { _sale_way = value; }
            get { return _sale_way; }
        }
        /// <summary>
        /// discount is stored as given; nothing here bounds it or applies it to any price.
        /// </summary>
        public decimal discount
        {
            set { _discount = value; }
            get { return _discount; }
        }
        public string price_type
        {
            set { _price_type = value; }
            get { return _price_type; }
        }
        public string acc_flag
        {
            set { _acc_flag = value; }
            get { return _acc_flag; }
        }
        public string saving_flag
        {
            set { _saving_flag = value; }
            get { return _saving_flag; }
        }
        public string item_flag
        {
            set { _item_flag = value; }
            get { return _item_flag; }
        }
        public DateTime? vip_start_date
        {
            set { _vip_start_date = value; }
            get { return _vip_start_date; }
        }
        public DateTime? vip_end_date
        {
            set { _vip_end_date = value; }
            get { return _vip_end_date; }
        }
        public DateTime? sav_end_date
        {
            set { _sav_end_date = value; }
            get { return _sav_end_date; }
        }
        public DateTime? sav_start_date
        {
            set { _sav_start_date = value; }
            get { return _sav_start_date; }
        }
        public decimal? consum_amt
        {
            set { _consum_amt = value; }
            get { return _consum_amt; }
        }
        public string favor
        {
            set { _favor = value; }
            get { return _favor; }
        }

        /// <summary>
        /// LivePlace, HomePlace and RegPlace start as string.Empty and return whatever was last
        /// assigned, null included.
        /// </summary>
        public string LivePlace
        {
            set { _livPlace = value; }
            get { return _livPlace; }
        }

        public string HomePlace
        {
            set { _homeplace = value; }
            get { return _homeplace; }
        }

        public string RegPlace
        {
            set { _regplace = value; }
            get { return _regplace; }
        }

        public string Company
        {
            set { _company = value; }
            get { return _company; }
        }

        public string Com_flag
        {
            set { com_flag = value; }
            get { return com_flag; }
        }
        public string Vip_add
        {
            set { vip_add = value; }
            get { return vip_add; }
        }
        public decimal change_amt
        {
            set { _change_amt = value; }
            get { return _change_amt; }
        }
        /// <summary>
        /// GWQAmt returns the nullable field as is; after an explicit null assignment, callers
        /// adding it to other amounts must handle null.
        /// </summary>
        public decimal? GWQAmt
        {
            set { _GWQAmt = value; }
            get { return _GWQAmt; }
        }

        public decimal accCurKj
        {
            set { _accCurKj = value; }
            get { return _accCurKj; }
        }

        public string quota_type
        {
            set { _quota_type = value; }
            get { return _quota_type; }
        }

        public string Entity_type
        {
            set { _entity_type = value; }
            get { return _entity_type; }
        }
        public string Entity_name
        {
            set { _entity_name = value; }
            get { return _entity_name; }
        }
        public string Dishn_age
        {
            set { _dishn_age = value; }
            get { return _dishn_age; }
        }
        public string Intro_name
        {
            set { _intro_name = value; }
            get { return _intro_name; }
        }
        public string Intro_id
        {
            set { _intro_id = value; }
            get { return _intro_id; }
        }
        public string Intro_phone
        {
            set { _intro_phone = value; }
            get { return _intro_phone; }
        }
        public string Lately_case
        {
            set { _lately_case = value; }
            get { return _lately_case; }
        }
        public string Hbalc
        {
            set { _hbalc = value; }
            get { return _hbalc; }
        }
        public string Hypertension
        {
            set { _Hypertension = value; }
            get { return _Hypertension; }
        }
        public string Hyperlipidemia
        {
            set { _Hyperlipidemia = value; }
            get { return _Hyperlipidemia; }
        }
        public string Hepatopathy
        {
            set { _Hepatopathy = value; }
            get { return _Hepatopathy; }
        }
        public string Glycuresis
        {
            set { _glycuresis = value; }
            get { return _glycuresis; }
        }
        public string Now_pharmacy
        {
            set { _now_pharmacy = value; }
            get { return _now_pharmacy; }
        }
        public string Doctor_guide
        {
            set { _doctor_guide = value; }
            get { return _doctor_guide; }
        }
        public string Diet
        {
            set { _diet = value; }
            get { return _diet; }
        }
        public string Sport
        {
            set { _sport = value; }
            get { return _sport; }
        }
        public string Metabolism
        {
            set { _metabolism = value; }
            get { return _metabolism; }
        }
        public string Eye_disease
        {
            set { _eye_disease = value; }
            get { return _eye_disease; }
        }
        public string Vessel_disease
        {
            set { _vessel_disease = value; }
            get { return _vessel_disease; }
        }
        public string Nerve_disease
        {
            set { _nerve_disease = value; }
            get { return _nerve_disease; }
        }
        public string Immune
        {
            set { _immune = value; }
            get { return _immune; }
        }
        public string Synthesis
        {
            set { _synthesis = value; }
            get { return _synthesis; }
        }
        public string Other_case
        {
            set { _other_case = value; }
            get { return _other_case; }
        }
        public string Condition_describe
        {
            set { _condition_describe = value; }
            get { return _condition_describe; }
        }
        public string Jl
        {
            set { _jl = value; }
            get { return _jl; }
        }
        public string By_product
        {
            set { _by_product = value; }
            get { return _by_product; }
        }
        public string Is_returnvisit
        {
            set { _is_returnvisit = value; }
            get { return _is_returnvisit; }
        }
        public string Physical_truth
        {
            set { _physical_truth = value; }
            get { return _physical_truth; }
        }
        /// <summary>
        /// MombabySpecial stores and returns the caller's instance without copying, so assigning
        /// the same object to two records makes them share it.
        /// </summary>
        public t_rm_vip_info_spec_mombaby MombabySpecial
        {
            set { _mombabySpecial = value; }
            get { return _mombabySpecial; }
        }

        /// <summary>
        /// 推荐人员编码
        /// </summary>
        public string referrer_id { get; set; }
        /// <summary>
        /// isKZ returns the "0" default until a value is set.
        /// </summary>
        public string isKZ
        {
            get
            {
                return _isKZ;
            }

            set
            {
                _isKZ = value;
            }
        }
        private bool? _isBirthdayDiscount;
        /// <summary>
        /// Three states: null when nothing has been set, which stays distinct from an explicit
        /// false.
        /// </summary>
        public bool? IsBirthdayDiscount
        {
            get
            {
                return _isBirthdayDiscount;
            }

            set
            {
                _isBirthdayDiscount = value;
            }
        }
        public string face_id
        {
            get
            {
                return _face_id;
            }

            set
            {
                _face_id = value;
            }
        }
        /// <summary>
        /// wx_faceid and ali_faceid are backed by fields declared after them with no initializer,
        /// so both read null until set, unlike face_id, which starts empty.
        /// </summary>
        public string wx_faceid
        {
            get
            {
                return _wx_faceid;
            }

            set
            {
                _wx_faceid = value;
            }
        }
        private string _wx_faceid;
        public string ali_faceid
        {
            get
            {
                return _ali_faceid;
            }

            set
            {
                _ali_faceid = value;
            }
        }
        private string _ali_faceid;
        /// <summary>
        /// vip_date returns null until set, because its field has no initializer.
        /// </summary>
        public DateTime? vip_date
        {
            get
            {
                return this._vip_date;
            }

            set { this._vip_date = value; }
        }
        public string branch_no
        {
            get
            {
                return _branch_no;
            }

            set
            {
                _branch_no = value;
            }
        }
        public string openid
        {
            get
            {
                return _openid;
            }

            set
            {
                _openid = value;
            }
        }

        /// <summary>
        /// vip_credentials starts empty; like every setter here it stores the value without
        /// checking format or length.
        /// </summary>
        public string vip_credentials
        {
            get
            {
                return _vip_credentials;
            }

            set
            {
                _vip_credentials = value;
            }
        }

        /// <summary>
        /// 是否PLUS会员
        /// </summary>
        private bool _isVipPlus;
        /// <summary>
        /// 是否PLUS会员
        /// </summary>
        public bool isVipPlus
        {
            // isVipPlus is a separate bool and is not derived from the t_rm_vip_plusinfo property,
            // so a record can hold a plus-info object while isVipPlus is false, or the reverse.
            get { return _isVipPlus; }
            set { _isVipPlus = value; }
        }

        /// <summary>
        /// PLUS会员卡信息
        /// </summary>
        public t_rm_vip_plusinfo t_rm_vip_plusinfo { get; set; }

        /// <summary>
        /// 消费上限
        /// </summary>
        public decimal limit_consume { get; set; }

        /// <summary>
        /// 当月PLUS会员返现金额
        /// </summary>
        public decimal cur_mon_plus_amt { get; set; }

        /// <summary>
        /// 账户余额与折扣点优惠差额
        /// </summary>
        public decimal ? giv_amt { get; set; }
        /// <summary>
        /// 类折金额类型上限
        /// </summary>
        public decimal type_ratamt_toplimit { get; set; }

        /// <summary>
        /// 会员类型到期后的折扣点
        /// </summary>
        public string vip_payacc_type { get; set; }

        #endregion Model

    }

    /// <summary>
    /// PLUS会员卡信息
    /// </summary>
    public class t_rm_vip_plusinfo
    {
        #region Model
        /// <summary>
        /// Fields of the PLUS card record: the nullable dates read null until set, and flow_id and
        /// limit_consume start at 0.
        /// </summary>
        private decimal _flow_id;
        private string _plus_no;
        private string _card_id;
        private DateTime? _start_date;
        private DateTime? _end_date;
        /// <summary>
        /// stop_flag and tip_flag are chars with no initializer, so they start as '\0', not '0' as
        /// card_status does.
        /// </summary>
        private char _stop_flag;
        private DateTime? _stop_date;
        private DateTime? _last_date;
        private char _tip_flag;
        private decimal _limit_consume;
        public decimal flow_id
        {
            set { _flow_id = value; }
            get { return _flow_id; }
        }
        public string plus_no
        {
            set { _plus_no = value; }
            get { return _plus_no; }
        }
        /// <summary>
        /// card_id here is a plain string with no link kept to the owning t_rm_vip_info.card_id;
        /// keeping the two in step is left to whoever fills both.
        /// </summary>
        public string card_id
        {
            set { _card_id = value; }
            get { return _card_id; }
        }
        public DateTime? start_date
        {
            set { _start_date = value; }
            get { return _start_date; }
        }
        public DateTime? end_date
        {
            set { _end_date = value; }
            get { return _end_date; }
        }
        public char stop_flag
        {
            set { _stop_flag = value; }
            get { return _stop_flag; }
        }
        public DateTime? stop_date
        {
            set { _stop_date = value; }
            get { return _stop_date; }
        }
        public DateTime? last_date
        {
            set { _last_date = value; }
            get { return _last_date; }
        }
        public char tip_flag
        {
            set { _tip_flag = value; }
            get { return _tip_flag; }
        }
        /// <summary>
        /// This limit_consume is separate from t_rm_vip_info.limit_consume; assigning one does not
        /// update the other.
        /// </summary>
        public decimal limit_consume
        {
            set { _limit_consume = value; }
            get { return _limit_consume; }
        }
        #endregion Model
    }
    /// <summary>
    /// t_rm_vip_info_spec_mombaby:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class t_rm_vip_info_spec_mombaby
    {
        /// <summary>
        /// Auto-properties with no defaults: every string and both dates read null until set, and
        /// CardId is not checked against any t_rm_vip_info card_id.
        /// </summary>
        public string CardId { get; set; }
        public string BabyName { get; set; }
        public string BabyZJM { get; set; }
		public string BabySex { get; set; }
        /// <summary>
        /// BabyBirthday and PreBirthDate are separate nullable dates; nothing here keeps them
        /// consistent with BabyIsBirth, which is a string rather than a bool.
        /// </summary>
        public DateTime? BabyBirthday { get; set; }
        public DateTime? PreBirthDate { get; set; }
		public string MotherName { get; set; }
		public string BabyIsBirth { get; set; }
		public string DiaperBrand { get; set; }
		public string FirstMilkBrand { get; set; }
		public string SecondMilkBrand { get; set; }
		public string ThirdMilkBrand { get; set; }
    }
}
