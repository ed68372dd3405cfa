/*
 * Provides member-card business operations by forwarding nearly every call to one RMVipInfoDal
 * instance held per object, and adds its own logic in a few places. It maps DataTable rows from
 * the data layer into t_rm_vip_info models and turns amounts into and back from a position-shifted
 * text form (Encrypt/Decrypt). Before balance changes it decodes the stored residual balance with
 * EncryptionConvertBll.AmountDecrypt, and it checks configured limits before moving score into
 * stored value. When cards are opened it checks existence and fetches a sheet number per card, it
 * wraps tag changes in one transaction, and it quotes comma-separated code lists before they reach
 * SQL-building DAL calls. Results come back as models, DataTables, PagingBase pages, bool or int
 * status, and out, ref or '^'-separated message strings. The only state shared between calls is
 * the DAL instance and the AlterMessage text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;
using System.Data;
using EVMETOR.ESHOP5.Common;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
	/// RMVipInfoBLL
	/// </summary>
    public class RMVipInfoBll : EVMETOR.Common.ICommBll
    {
        /// <summary>
        /// The data-access object is created with each RMVipInfoBll and reused by every forwarding
        /// method, so all calls on one instance go through the same DAL object.
        /// </summary>
        private EVMETOR.ISHOP4.DAL.RMVipInfoDal _dal = new EVMETOR.ISHOP4.DAL.RMVipInfoDal();
        /// <summary>
        /// Backing value for AlterMessage. It starts as an empty string, and no method in this
        /// class assigns it except the property setter.
        /// </summary>
        private string _alterMessage = "";

        /// <summary>
        /// Checks by card id alone. InsertVipListInfo and BatchInsertVipItem call this overload to
        /// skip cards that are already stored.
        /// </summary>
        public bool Exists(string card_id)
        {
            return _dal.Exists(card_id);
        }

        /// <summary>
        /// Overload on the generic ICommModel contract; the DAL decides which fields of the model
        /// identify the record.
        /// </summary>
        public bool Exists(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        public int Insert(EVMETOR.Common.ICommModel objModel)
        {
            // Insert returns the DAL's int result unchanged and runs no duplicate check here.
            // InsertVipListInfo calls Exists before inserting to cover that.
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(EVMETOR.Common.ICommModel objModel)
        {
            // The DAL's update result is passed through unchanged, with no validation of the model
            // in this layer.
            return _dal.Update(objModel);
        }

        public int Delete(string card_id)
        {
            // Deletes by id without consulting CanDelete or CanDelete2; any guard has to be run by
            // the caller before this.
            return _dal.Delete(card_id);
        }

        public int Delete(EVMETOR.Common.ICommModel objModel)
        {
            // Model-based delete; which fields select the row is decided in the DAL.
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// 获取全部会员信息
        /// </summary>
        public DataTable Select()
        {
            // Returns the DAL's whole table in one piece, with no paging, unlike SelectAll and
            // SelectQurey.
            return _dal.Select();
        }


        public bool CanDelete2(string card_id)
        {
            // A second deletability check that forwards to a different DAL method than CanDelete,
            // so the rule applied depends on which one a caller picks.
            return _dal.CanDelete2(card_id);
        }

        /// <summary>
        /// 用于前台传递后台给用户的操作信息
        /// </summary>
        public string AlterMessage
        {
            // Returns an empty string until some caller sets a value; the setter stores whatever
            // it is given, including null.
            get { return _alterMessage; }
            set { _alterMessage = value; }
        }

        #region 添加会员操作

        public EVMETOR.ISHOP4.MODEL.t_rm_vip_info GetVipInfo(Dictionary<string, string> dict)
        {
            // The model is created up front and replaced by null below when nothing matched, so
            // callers get either a filled model or null, never an empty model.
            EVMETOR.ISHOP4.MODEL.t_rm_vip_info model = new EVMETOR.ISHOP4.MODEL.t_rm_vip_info();
            // The filter dictionary goes to the DAL as is; which keys it honours is decided there.
            DataTable dt = _dal.GetVipInfo(dict);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Only the first row is mapped and any further rows are ignored. Columns are read
                // by name, so the DAL query must return every one listed here, including joined
                // names such as oper_name, saving_flag, acc_flag and type_name; DataRow throws
                // ArgumentException for a missing column.
                model.card_id = dt.Rows[0]["card_id"].ToString();
                model.card_no = dt.Rows[0]["card_no"].ToString();
                model.card_type = dt.Rows[0]["card_type"].ToString();
                model.vip_name = dt.Rows[0]["vip_name"].ToString();
                model.vip_sex = dt.Rows[0]["vip_sex"].ToString();
                model.vip_tel = dt.Rows[0]["vip_tel"].ToString();
                model.mobile = dt.Rows[0]["mobile"].ToString();
                model.vip_email = dt.Rows[0]["vip_email"].ToString();
                model.social_id = dt.Rows[0]["social_id"].ToString();
                model.OperName = dt.Rows[0]["oper_name"].ToString();
                model.pass = dt.Rows[0]["pass"].ToString();
                // Typed fields are parsed only when the column text is non-empty.
                // DBNull.ToString() gives "", so a NULL column leaves the model's default in
                // place. Non-empty text that is not a valid date makes DateTime.Parse throw
                // FormatException out of this method.
                if (dt.Rows[0]["vip_start_date"].ToString() != "")
                {
                    model.vip_start_date = DateTime.Parse(dt.Rows[0]["vip_start_date"].ToString());
                }
                if (dt.Rows[0]["vip_end_date"].ToString() != "")
                {
                    model.vip_end_date = DateTime.Parse(dt.Rows[0]["vip_end_date"].ToString());
                }
                if (dt.Rows[0]["use_num"].ToString() != "")
                {
                    // use_num is parsed as int, so a stored value such as "12.5" would throw here,
                    // whereas the money and count columns below use decimal.Parse with the current
                    // culture.
                    model.use_num = int.Parse(dt.Rows[0]["use_num"].ToString());
                }
                if (dt.Rows[0]["save_amt"].ToString() != "")
                {
                    model.save_amt = decimal.Parse(dt.Rows[0]["save_amt"].ToString());
                }
                // residual_amt is copied as text, not parsed. The balance methods in this class
                // decode that text with EncryptionConvertBll.AmountDecrypt before using it.
                model.residual_amt = dt.Rows[0]["residual_amt"].ToString();
                if (dt.Rows[0]["consum_amt"].ToString() != "")
                {
                    model.consum_amt = decimal.Parse(dt.Rows[0]["consum_amt"].ToString());
                }
                // Status is kept as raw text; NULL becomes "".
                model.card_status = dt.Rows[0]["card_status"].ToString();
                if (dt.Rows[0]["now_acc_num"].ToString() != "")
                {
                    model.now_acc_num = decimal.Parse(dt.Rows[0]["now_acc_num"].ToString());
                }
                if (dt.Rows[0]["acc_num"].ToString() != "")
                {
                    model.acc_num = decimal.Parse(dt.Rows[0]["acc_num"].ToString());
                }
                if (dt.Rows[0]["dec_num"].ToString() != "")
                {
                    model.dec_num = decimal.Parse(dt.Rows[0]["dec_num"].ToString());
                }
                model.branch_no = dt.Rows[0]["branch_no"].ToString();
                if (dt.Rows[0]["oper_date"].ToString() != "")
                {
                    model.oper_date = DateTime.Parse(dt.Rows[0]["oper_date"].ToString());
                }
                model.memo = dt.Rows[0]["memo"].ToString();
                model.oper_id = dt.Rows[0]["oper_id"].ToString();
                if (dt.Rows[0]["sav_start_date"].ToString() != "")
                {
                    model.sav_start_date = DateTime.Parse(dt.Rows[0]["sav_start_date"].ToString());
                }
                if (dt.Rows[0]["sav_end_date"].ToString() != "")
                {
                    model.sav_end_date = DateTime.Parse(dt.Rows[0]["sav_end_date"].ToString());
                }

                // The flags and type name are text copies; a NULL column gives "" rather than
                // null.
                model.SavingFlag = dt.Rows[0]["saving_flag"].ToString();
                model.AccingFlag = dt.Rows[0]["acc_flag"].ToString();
                model.Type_Name = dt.Rows[0]["type_name"].ToString();


                model.referrer_id = dt.Rows[0]["referrer_id"].ToString();
                model.referrer_name = dt.Rows[0]["referrer_name"].ToString();
            }
            else
            {
                // A null table and a table with no rows are both reported as null, so callers must
                // null-check before reading fields.
                model = null;
            }

            return model;
        }
        /// <summary>
        /// 查询所有资料
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="dict"></param>
        /// <returns></returns>
        public PagingBase SelectAll(PagingBase pageModel, Dictionary<string, string> dict)
        {
            // The caller's paging settings go to the DAL, and the DAL's PagingBase result is
            // handed back unchanged.
            return _dal.SelectAll(pageModel, dict);
        }


        /// <summary>
        /// 组合查询
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="dict"></param>
        /// <returns></returns>
        public PagingBase SelectQurey(PagingBase pageModel, Dictionary<string, string> dict)
        {
            // Same pass-through shape as SelectAll, but a different DAL query, so the dictionary
            // keys it reads may differ.
            return _dal.SelectQurey(pageModel, dict);
        }
        /// <summary>
        /// 通过电话检测用户是否已经存在！
        /// </summary>
        /// <param name="vip_tel">电话</param>
        /// <returns>true：存在；false：不存在</returns>
        public bool TelSame(string cardID, string vip_tel)
        {
            // Both the current card id and the phone are forwarded. ExistsSocialID and CardNoSame
            // below follow the same (card id, value) pattern.
            return _dal.TelSame(cardID, vip_tel);
        }

        public bool ExistsSocialID(string cardID, string social_id)
        {
            // The ID-number uniqueness check goes straight to the DAL; the bool meaning is the
            // DAL's.
            return _dal.ExistsSocialID(cardID, social_id);
        }

        public bool CardNoSame(string cardID, string vip_card_no)
        {
            // The card-number uniqueness check takes the same (card id, value) pair as TelSame.
            return _dal.CardNoSame(cardID, vip_card_no);
        }


        /// <summary>
        /// 查询会员数量
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="dict"></param>
        /// <returns></returns>
        public PagingBase SelectVipNum(PagingBase pageModel, Dictionary<string, string> dict)
        {
            // Paged count query. SelectAllVipNum returns the unpaged DataTable form.
            return _dal.SelectVipNum(pageModel, dict);
        }


        /// <summary>
        /// 一级查询会员数量
        /// </summary>
        /// <param name="dict"></param>
        /// <returns></returns>
        public DataTable SelectAllVipNum(Dictionary<string, string> dict)
        {
            // Unpaged count table built from the same kind of filter dictionary.
            return _dal.SelectAllVipNum(dict);
        }

        public DataTable GetImportVipInfo(Dictionary<string, string> dict)
        {
            // Returns raw rows for import use; nothing is mapped into models here.
            return _dal.GetImportVipInfo(dict);
        }

        #endregion

        /// <summary>
        /// 组合查询
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="dict"></param>
        /// <returns></returns>
        public PagingBase TVSelect(PagingBase pageModel, Dictionary<string, string> dict)
        {
            // Forwards to TVSelect, a separate DAL query from SelectQurey even though both carry
            // the same summary.
            return _dal.TVSelect(pageModel, dict);
        }

        /// <summary>
        /// 能否对会员档案进行删除
        /// </summary>
        /// <param name="card_id">要删除的ID</param>
        /// <returns></returns>
        public bool CanDelete(string card_id)
        {
            // The bool comes from the DAL unchanged; Delete does not call this itself.
            return _dal.CanDelete(card_id);
        }

        #region 会员资料更新
        /// <summary>
        /// 根据卡编码，获取会员资料
        /// </summary>
        /// <param name="card_id"></param>
        /// <returns></returns>
        public EVMETOR.ISHOP4.MODEL.t_rm_vip_info GetVipInfoByCardID(string card_id)
        {
            // Rows are mapped through DataTableToList, so this DAL query must supply that method's
            // full column set. Only the first mapped model is returned.
            DataTable dt = _dal.GetVipInfoByCardID(card_id);
            if (dt != null && dt.Rows.Count > 0)
            {
                List<EVMETOR.ISHOP4.MODEL.t_rm_vip_info> models = DataTableToList(dt);
                // Returns null if mapping produced no model, matching the null returned for an
                // empty table.
                if (models.Count < 1)
                {
                    return null;
                }
                return models[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据卡号，获取会员资料
        /// </summary>
        /// <param name="card_id"></param>
        /// <returns></returns>
        public EVMETOR.ISHOP4.MODEL.t_rm_vip_info GetVipInfoByCardIDNO(string card_id)
        {
            // Same flow as GetVipInfoByCardID but calls the DAL's GetVipInfoByCardIDNO; the
            // argument keeps the name card_id either way.
            DataTable dt = _dal.GetVipInfoByCardIDNO(card_id);
            if (dt != null && dt.Rows.Count > 0)
            {
                List<EVMETOR.ISHOP4.MODEL.t_rm_vip_info> models = DataTableToList(dt);
                if (models.Count < 1)
                {
                    return null;
                }
                return models[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// DataTable转换为List
        /// </summary>
        public List<EVMETOR.ISHOP4.MODEL.t_rm_vip_info> DataTableToList(DataTable dt)
        {
            // Every row becomes a new model in row order. An empty table gives an empty list,
            // never null, while a null dt throws NullReferenceException at dt.Rows.
            List<EVMETOR.ISHOP4.MODEL.t_rm_vip_info> modelList = new List<EVMETOR.ISHOP4.MODEL.t_rm_vip_info>();
            // The count is read once before the loop.
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                EVMETOR.ISHOP4.MODEL.t_rm_vip_info model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new EVMETOR.ISHOP4.MODEL.t_rm_vip_info();
                    // Each row must carry all of these columns, including vip_zjm, photo,
                    // annex_property1 to annex_property10, the hz_ fields and openid. A missing
                    // one throws ArgumentException, so any DAL query fed in here must select them
                    // all.
                    model.card_id = dt.Rows[n]["card_id"].ToString();
                    model.card_no = dt.Rows[n]["card_no"].ToString();
                    model.card_type = dt.Rows[n]["card_type"].ToString();
                    model.vip_name = dt.Rows[n]["vip_name"].ToString();
                    model.vip_sex = dt.Rows[n]["vip_sex"].ToString();
                    model.vip_tel = dt.Rows[n]["vip_tel"].ToString();
                    model.vip_zjm = dt.Rows[n]["vip_zjm"].ToString();
                    model.mobile = dt.Rows[n]["mobile"].ToString();
                    model.vip_email = dt.Rows[n]["vip_email"].ToString();
                    model.social_id = dt.Rows[n]["social_id"].ToString();
                    model.bth_flag = dt.Rows[n]["bth_flag"].ToString();
                    // Same rule as in GetVipInfo: parse only non-empty text, so a NULL birthday
                    // leaves the model default and malformed text throws FormatException.
                    if (dt.Rows[n]["birthday"].ToString() != "")
                    {
                        model.birthday = DateTime.Parse(dt.Rows[n]["birthday"].ToString());
                    }
                    model.vip_add = dt.Rows[n]["vip_add"].ToString();
                    model.vip_zip = dt.Rows[n]["vip_zip"].ToString();
                    if (dt.Rows[n]["vip_tax"].ToString() != "")
                    {
                        // Decimal columns use decimal.Parse with the current culture; the decimal
                        // separator in the data must match that culture.
                        model.vip_tax = decimal.Parse(dt.Rows[n]["vip_tax"].ToString());
                    }
                    if (dt.Rows[n]["vip_creditamt"].ToString() != "")
                    {
                        model.vip_creditamt = decimal.Parse(dt.Rows[n]["vip_creditamt"].ToString());
                    }
                    if (dt.Rows[n]["vip_start_date"].ToString() != "")
                    {
                        model.vip_start_date = DateTime.Parse(dt.Rows[n]["vip_start_date"].ToString());
                    }
                    if (dt.Rows[n]["vip_end_date"].ToString() != "")
                    {
                        model.vip_end_date = DateTime.Parse(dt.Rows[n]["vip_end_date"].ToString());
                    }
                    if (dt.Rows[n]["use_num"].ToString() != "")
                    {
                        // use_num and consum_count are parsed as int; text with a fractional part
                        // would throw.
                        model.use_num = int.Parse(dt.Rows[n]["use_num"].ToString());
                    }
                    if (dt.Rows[n]["save_amt"].ToString() != "")
                    {
                        model.save_amt = decimal.Parse(dt.Rows[n]["save_amt"].ToString());
                    }
                    // The balance stays as encoded text here too, for later decoding by the
                    // balance methods.
                    model.residual_amt = dt.Rows[n]["residual_amt"].ToString();
                    if (dt.Rows[n]["consum_amt"].ToString() != "")
                    {
                        model.consum_amt = decimal.Parse(dt.Rows[n]["consum_amt"].ToString());
                    }
                    if (dt.Rows[n]["consum_count"].ToString() != "")
                    {
                        // consum_count is read here but not in GetVipInfo, so models from the two
                        // mappers differ in which fields are filled.
                        model.consum_count = int.Parse(dt.Rows[n]["consum_count"].ToString());
                    }
                    model.card_status = dt.Rows[n]["card_status"].ToString();
                    if (dt.Rows[n]["now_acc_num"].ToString() != "")
                    {
                        model.now_acc_num = decimal.Parse(dt.Rows[n]["now_acc_num"].ToString());
                    }
                    if (dt.Rows[n]["acc_num"].ToString() != "")
                    {
                        model.acc_num = decimal.Parse(dt.Rows[n]["acc_num"].ToString());
                    }
                    if (dt.Rows[n]["dec_num"].ToString() != "")
                    {
                        model.dec_num = decimal.Parse(dt.Rows[n]["dec_num"].ToString());
                    }
                    model.branch_no = dt.Rows[n]["branch_no"].ToString();
                    if (dt.Rows[n]["oper_date"].ToString() != "")
                    {
                        // oper_date and modify_date are both optional; a NULL leaves the default.
                        model.oper_date = DateTime.Parse(dt.Rows[n]["oper_date"].ToString());
                    }
                    model.pass = dt.Rows[n]["pass"].ToString();
                    // Card-link fields father_card and source_card_id are plain text copies.
                    model.father_card = dt.Rows[n]["father_card"].ToString();
                    if (dt.Rows[n]["item_amt"].ToString() != "")
                    {
                        model.item_amt = decimal.Parse(dt.Rows[n]["item_amt"].ToString());
                    }
                    model.source_card_id = dt.Rows[n]["source_card_id"].ToString();
                    model.marriage = dt.Rows[n]["marriage"].ToString();
                    model.homeplace = dt.Rows[n]["homeplace"].ToString();
                    model.reg_place = dt.Rows[n]["reg_place"].ToString();
                    model.live_place = dt.Rows[n]["live_place"].ToString();
                    model.company = dt.Rows[n]["company"].ToString();
                    model.duty = dt.Rows[n]["duty"].ToString();
                    model.degree = dt.Rows[n]["degree"].ToString();
                    model.salary_level = dt.Rows[n]["salary_level"].ToString();
                    model.nation = dt.Rows[n]["nation"].ToString();
                    model.branch_name = dt.Rows[n]["branch_name"].ToString();
                    model.sale_name = dt.Rows[n]["sale_name"].ToString();
                    if (dt.Rows[n]["height"].ToString() != "")
                    {
                        model.height = decimal.Parse(dt.Rows[n]["height"].ToString());
                    }
                    if (dt.Rows[n]["weight"].ToString() != "")
                    {
                        model.weight = decimal.Parse(dt.Rows[n]["weight"].ToString());
                    }
                    model.blood_type = dt.Rows[n]["blood_type"].ToString();
                    model.favor = dt.Rows[n]["favor"].ToString();
                    model.vip_credentials = dt.Rows[n]["vip_credentials"].ToString();
                    model.vip_work = dt.Rows[n]["vip_work"].ToString();
                    model.vip_intent = dt.Rows[n]["vip_intent"].ToString();
                    // photo and picture_type are copied as text; image data is not handled here.
                    model.photo = dt.Rows[n]["photo"].ToString();
                    model.picture_type = dt.Rows[n]["picture_type"].ToString();
                    model.vip_add1 = dt.Rows[n]["vip_add1"].ToString();
                    model.memo = dt.Rows[n]["memo"].ToString();
                    model.vip_add2 = dt.Rows[n]["vip_add2"].ToString();
                    model.annex_property1 = dt.Rows[n]["annex_property1"].ToString();
                    model.annex_property2 = dt.Rows[n]["annex_property2"].ToString();
                    model.annex_property3 = dt.Rows[n]["annex_property3"].ToString();
                    model.annex_property4 = dt.Rows[n]["annex_property4"].ToString();
                    model.annex_property5 = dt.Rows[n]["annex_property5"].ToString();
                    model.annex_property6 = dt.Rows[n]["annex_property6"].ToString();
                    model.annex_property7 = dt.Rows[n]["annex_property7"].ToString();
                    model.annex_property8 = dt.Rows[n]["annex_property8"].ToString();
                    model.annex_property9 = dt.Rows[n]["annex_property9"].ToString();
                    model.annex_property10 = dt.Rows[n]["annex_property10"].ToString();
                    if (dt.Rows[n]["vip_spec_date1"].ToString() != "")
                    {
                        model.vip_spec_date1 = DateTime.Parse(dt.Rows[n]["vip_spec_date1"].ToString());
                    }
                    if (dt.Rows[n]["vip_spec_date2"].ToString() != "")
                    {
                        model.vip_spec_date2 = DateTime.Parse(dt.Rows[n]["vip_spec_date2"].ToString());
                    }
                    if (dt.Rows[n]["vip_spec_date3"].ToString() != "")
                    {
                        model.vip_spec_date3 = DateTime.Parse(dt.Rows[n]["vip_spec_date3"].ToString());
                    }
                    model.oper_id = dt.Rows[n]["oper_id"].ToString();
                    if (dt.Rows[n]["modify_date"].ToString() != "")
                    {
                        model.modify_date = DateTime.Parse(dt.Rows[n]["modify_date"].ToString());
                    }
                    if (dt.Rows[n]["sav_start_date"].ToString() != "")
                    {
                        model.sav_start_date = DateTime.Parse(dt.Rows[n]["sav_start_date"].ToString());
                    }
                    if (dt.Rows[n]["sav_end_date"].ToString() != "")
                    {
                        model.sav_end_date = DateTime.Parse(dt.Rows[n]["sav_end_date"].ToString());
                    }
                    model.com_flag = dt.Rows[n]["com_flag"].ToString();
                    model.modify_oper = dt.Rows[n]["modify_oper"].ToString();
                    model.hz_pfwt = dt.Rows[n]["hz_pfwt"].ToString();
                    if (dt.Rows[n]["hz_date"].ToString() != "")
                    {
                        model.hz_date = DateTime.Parse(dt.Rows[n]["hz_date"].ToString());
                    }
                    model.sale_id = dt.Rows[n]["sale_id"].ToString();
                    model.hz_memo = dt.Rows[n]["hz_memo"].ToString();
                    model.hz_zz = dt.Rows[n]["hz_zz"].ToString();
                    model.hz_qgyy = dt.Rows[n]["hz_qgyy"].ToString();
                    model.hz_pffn = dt.Rows[n]["hz_pffn"].ToString();
                    model.hz_gzsx = dt.Rows[n]["hz_gzsx"].ToString();
                    model.referrer_id = dt.Rows[n]["referrer_id"].ToString();
                    model.referrer_name = dt.Rows[n]["referrer_name"].ToString();
                    if (dt.Rows[n]["GWQAmt"].ToString() != "")
                    {
                        // GWQAmt is converted through SIString.TryDec, not decimal.Parse like the
                        // other decimal columns, so it goes a separate parsing path.
                        model.GWQAmt = EVMETOR.Common.SIString.TryDec(dt.Rows[n]["GWQAmt"].ToString());
                    }
                    model.openid = dt.Rows[n]["openid"].ToString();
                    // A model is added only after all of its fields are set. An exception mid-row
                    // ends the whole conversion, and no partial list is returned.
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        #endregion
        /// <summary>
        /// 根据卡编码，获取会员健康资料
        /// </summary>
        /// <param name="card_id"></param>
        /// <returns></returns>
        public EVMETOR.ISHOP4.MODEL.t_rm_vip_info GetVipHealthInfoById(string card_id)
        {
            // Unlike GetVipInfoByCardID, this maps through DataTableToVipList, so the returned
            // model carries card_id and the health fields, with everything else left at defaults.
            DataTable dt = _dal.GetVipHealthInfoById(card_id);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Only the first mapped row is returned; null when mapping yields nothing.
                List<EVMETOR.ISHOP4.MODEL.t_rm_vip_info> models = DataTableToVipList(dt);
                if (models.Count < 1)
                {
                    return null;
                }
                return models[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// DataTable转换为List
        /// </summary>
        public List<EVMETOR.ISHOP4.MODEL.t_rm_vip_info> DataTableToVipList(DataTable dt)
        {
            // Same loop shape as DataTableToList but with a different column set: card_id plus the
            // health-record columns. Again, any missing column throws ArgumentException.
            List<EVMETOR.ISHOP4.MODEL.t_rm_vip_info> modelList = new List<EVMETOR.ISHOP4.MODEL.t_rm_vip_info>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                EVMETOR.ISHOP4.MODEL.t_rm_vip_info model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new EVMETOR.ISHOP4.MODEL.t_rm_vip_info();
                    // Every value here is copied as text with no parsing, so this mapper throws no
                    // FormatException; NULL columns become "".
                    model.card_id = dt.Rows[n]["card_id"].ToString();
                    model.Entity_type = dt.Rows[n]["entity_type"].ToString();
                    model.Dishn_age = dt.Rows[n]["dishn_age"].ToString();
                    model.Intro_name = dt.Rows[n]["intro_name"].ToString();
                    model.Intro_id = dt.Rows[n]["intro_id"].ToString();
                    model.Intro_phone = dt.Rows[n]["intro_phone"].ToString();
                    model.Lately_case = dt.Rows[n]["lately_case"].ToString();
                    model.Hbalc = dt.Rows[n]["hbalc"].ToString();
                    model.Hypertension = dt.Rows[n]["Hypertension"].ToString();
                    model.Hyperlipidemia = dt.Rows[n]["Hyperlipidemia"].ToString();
                    model.Hepatopathy = dt.Rows[n]["Hepatopathy"].ToString();
                    model.Glycuresis = dt.Rows[n]["glycuresis"].ToString();
                    model.Now_pharmacy = dt.Rows[n]["now_pharmacy"].ToString();
                    model.Doctor_guide = dt.Rows[n]["doctor_guide"].ToString();
                    model.Diet = dt.Rows[n]["diet"].ToString();
                    model.Sport = dt.Rows[n]["sport"].ToString();
                    model.Metabolism = dt.Rows[n]["metabolism"].ToString();
                    model.Eye_disease = dt.Rows[n]["eye_disease"].ToString();
                    model.Vessel_disease = dt.Rows[n]["vessel_disease"].ToString();
                    model.Nerve_disease = dt.Rows[n]["nerve_disease"].ToString();
                    model.Immune = dt.Rows[n]["immune"].ToString();
                    model.Synthesis = dt.Rows[n]["synthesis"].ToString();
                    model.Other_case = dt.Rows[n]["other_case"].ToString();
                    model.Condition_describe = dt.Rows[n]["condition_describe"].ToString();
                    model.Jl = dt.Rows[n]["jl"].ToString();
                    model.By_product = dt.Rows[n]["by_product"].ToString();
                    model.Is_returnvisit = dt.Rows[n]["is_returnvisit"].ToString();
                    model.Physical_truth = dt.Rows[n]["physical_truth"].ToString();

                    // Rows are appended in table order; an empty table returns an empty list.
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// 获取会员类别
        /// </summary>
        /// <returns>会员类别</returns>
        public DataTable getVipEntityType()
        {
            // Entity-type lookup table straight from the DAL.
            return _dal.getVipEntityType();
        }
        #region 更新会员资料
        /// <summary>
        /// 更新会员资料
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateVipInfo(EVMETOR.ISHOP4.MODEL.t_rm_vip_info model)
        {
            // The DAL's bool is returned as is; no field of the model is checked here.
            return _dal.UpdateVipInfo(model);
        }

        /// <summary>
        /// 检测会员编码是否已经有门店了
        /// </summary>
        /// <param name="card_id">会员ID</param>
        /// <returns>未找到会员ID时返回"null"</returns>
        public string ExistsBranch(string card_id)
        {
            // Returns the DAL's string result unchanged, not a bool.
            return _dal.ExistsBranch(card_id);
        }

        /// <summary>
        /// 检查导购员是否已存在
        /// </summary>
        /// <returns>true：存在；false：不存在</returns>
        public bool ExistsSaleID(string saleID, string branchNo)
        {
            // The sales-person check is scoped by branch number as well as sale id.
            return _dal.ExistsSaleID(saleID, branchNo);
        }
        #endregion
        /// <summary>
        /// 储值解密
        /// </summary>
        /// <param name="source">带解密字符串</param>
        /// <returns></returns>
        public decimal Decrypt(string source)
        {

            // Trim runs before the empty check, so a null source throws NullReferenceException,
            // and whitespace-only text counts as empty.
            source = source.Trim();
            // Empty text and the literal "0" both return 0 without decoding.
            if (string.IsNullOrEmpty(source) || source == "0")
                return 0;
            char[] c = source.ToCharArray();
            int len = c.Length;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < len; i++)
            {
                // Undoes Encrypt's shift by subtracting (len - i - 3) * 2 from each character
                // code. For length 5 the amounts subtracted are 4, 2, 0, -2, -4. A shifted value
                // outside the char range makes Convert.ToChar throw OverflowException.
                char c1 = Convert.ToChar(Convert.ToInt16(c[i]) - (len - (i + 1) - 2) * 2);
                sb.Append(c1);
            }
            // The shifted text is then reversed in place.
            c = sb.ToString().ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // Only the first half of the indices swap with their mirror (i up to Length/2 -
                // 1), so the middle character of an odd-length text stays put and nothing is
                // swapped back.
                if (i <= (c.Length / 2 - 1))
                {
                    char c1 = c[i];
                    c[i] = c[c.Length - 1 - i];
                    c[c.Length - 1 - i] = c1;
                }
            }
            decimal amt = 0;
            // If TryParse fails, amt is set to 0, so undecodable text yields 0 rather than an
            // exception. Parsing uses the current culture.
            decimal.TryParse(new string(c), out amt);
            // Dividing by 10000 reverses Encrypt's scaling. For example, "420.." unshifts to
            // "00002", reverses to "20000" and returns 2.
            amt = amt / 10000;
            return amt;
        }

        /// <summary>
        /// 储值加密
        /// </summary>
        /// <param name="source">带加密字符串</param>
        /// <returns></returns>
        public string Encrypt(string source)
        {
            decimal num = 0;

            // Trim runs first, so a null source throws NullReferenceException before the empty
            // check.
            source = source.Trim();
            if (string.IsNullOrEmpty(source))
            {
                // Empty input gives "", which Decrypt turns back into 0.
                return "";
            }
            if (!decimal.TryParse(source, out num))
            {
                // Text that is not a decimal in the current culture also gives "", so failure and
                // empty input look the same to callers.
                return "";
            }
            // The amount is scaled by 10000 before encoding. A value such as 12.34 becomes
            // 123400.00, and its separator and trailing zeros are encoded along with the digits.
            num = num * 10000;
            source = num.ToString().Trim();
            char[] c = source.ToCharArray();
            // The digit text is reversed with the same half-swap loop Decrypt uses, so the two
            // reversals cancel.
            for (int i = 0; i < c.Length; i++)
            {
                if (i <= (c.Length / 2 - 1))
                {
                    char c1 = c[i];
                    c[i] = c[c.Length - 1 - i];
                    c[c.Length - 1 - i] = c1;
                }
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < c.Length; i++)
            {
                // Adds (Length - i - 3) * 2 to each character code. For "2": scaled to "20000",
                // reversed to "00002", then shifted by 4, 2, 0, -2, -4, giving "420..", which
                // Decrypt maps back to 2.
                char c1 = Convert.ToChar(Convert.ToInt16(c[i]) + (c.Length - (i + 1) - 2) * 2);
                sb.Append(c1);
            }
            return sb.ToString();
        }
        /// <summary>
        /// 获取会员制类型
        /// </summary>
        /// <returns></returns>
        public DataTable GetVipbaseCodeType()
        {
            // Member-system type table straight from the DAL.
            return _dal.GetVipbaseCodeType();
        }
        /// <summary>
        /// 获取会员扩展信息
        /// </summary>
        /// <param name="type_no"></param>
        /// <returns></returns>
        public DataTable GetVipExtraProByTypeNo(string type_no)
        {
            // Extra-property definitions filtered by type number.
            return _dal.GetVipExtraProByTypeNo(type_no);
        }


        public string GetCardSql(string condt, string ddlcdt)
        {
            // Returns SQL text built by the DAL from the condition and dropdown choice; nothing is
            // executed here.
            return _dal.GetCardSql(condt, ddlcdt);
        }
        public DataTable GetVipInfoList(Dictionary<string, string> dict, string cardNos = "")
        {
            // cardNos defaults to "" and is forwarded as is.
            return _dal.GetVipInfoList(dict, cardNos);
        }

        #region 挂失/解挂/退卡
        /// <summary>
        /// 挂卡
        /// </summary>
        /// <param name="model"></param>
        /// <param name="flowNo"></param>
        /// <returns></returns>
        public bool SignLost(EVMETOR.ISHOP4.MODEL.t_rm_vip_info model, string flowNo, out string mess)
        {
            // flowNo comes from the caller, and the DAL fills mess through out.
            return _dal.SignLost(model, flowNo, out mess);
        }

        /// <summary>
        ///解挂
        /// </summary>
        /// <param name="model"></param>
        /// <param name="flowNo"></param>
        /// <returns></returns>
        public bool SignNOLost(EVMETOR.ISHOP4.MODEL.t_rm_vip_info model, string flowNo, out string mess)
        {
            // Same contract as SignLost: caller-supplied flow number, message from the DAL.
            return _dal.SignNOLost(model, flowNo, out mess);
        }

        /// <summary>
        ///退卡
        /// </summary>
        /// <param name="model"></param>
        /// <param name="flowNo"></param>
        /// <returns></returns>
        public bool SignOut(EVMETOR.ISHOP4.MODEL.t_rm_vip_info model, string flowNo, out string mess)
        {
            // Card return without an amount; SignOutWithAmt is the variant that carries a refund.
            return _dal.SignOut(model, flowNo, out mess);
        }

        public bool SignOutWithAmt(EVMETOR.ISHOP4.MODEL.t_rm_vip_info model, string flowNo, decimal backAmt, string memo, string paymode, out string mess)
        {
            // Also forwards the refund amount, memo and pay mode; nothing is validated in this
            // layer.
            return _dal.SignOutWithAmt(model, flowNo, backAmt, memo, paymode, out mess);
        }


        /// <summary>
        ///销卡
        /// </summary>
        /// <param name="model"></param>
        /// <param name="flowNo"></param>
        /// <returns></returns>
        public bool SignDestory(EVMETOR.ISHOP4.MODEL.t_rm_vip_info model, string flowNo, out string mess)
        {
            // Message and result both come straight from the DAL.
            return _dal.SignDestory(model, flowNo, out mess);
        }

        /// <summary>
        /// 密码修改功能
        /// </summary>
        /// <param name="model"></param>
        /// <param name="flowNo"></param>
        /// <returns></returns>
        public bool SetPass(EVMETOR.ISHOP4.MODEL.t_rm_vip_info model, string flowNo)
        {
            // Unlike the other card-status calls, this returns only a bool, with no message.
            return _dal.SetPass(model, flowNo);
        }


        #region 补卡

        public bool GetNewCard(EVMETOR.ISHOP4.MODEL.t_rm_vip_info oldModel, EVMETOR.ISHOP4.MODEL.t_rm_vip_info newModel, out string mess, bool isCovert = true)
        {
            // isCovert defaults to true and is forwarded unchanged with both card models.
            return _dal.GetNewCard(oldModel, newModel, out mess, isCovert);
        }

        /// <summary>
        /// 获取旧卡的信息
        /// </summary>
        /// <param name="type">0 只查旧卡 1 可以模糊查新旧卡</param>
        /// <param name="dict"></param>
        /// <returns></returns>
        public DataTable GetOldCardVipInfo(int type, Dictionary<string, string> dict)
        {
            // The type flag and filter dictionary are passed through as is.
            return _dal.GetOldCardVipInfo(type, dict);
        }


        #endregion
        #endregion

        #region 会员开卡
        public bool ModifyVipMobile(EVMETOR.ISHOP4.MODEL.t_rm_vip_info model)
        {
            // Mobile update; the DAL's bool is returned unchanged.
            return _dal.ModifyVipMobile(model);
        }

        public string InsertVipListInfo(List<EVMETOR.ISHOP4.MODEL.t_rm_vip_info> list, string payType)
        {
            // Collects one message per failed or skipped card, each ending in '^'; an empty result
            // means every card was processed without a reported failure.
            string mess = "";
            // A null list throws NullReferenceException here before any card is processed.
            Logger.LogInfo("开始保存数据：" + list.Count.ToString());
            foreach (EVMETOR.ISHOP4.MODEL.t_rm_vip_info model in list)
            {
                //检查会员卡是否已经存在
                if (Exists(model.card_id))
                {
                    // Existing cards are reported and skipped. For card A01 the appended text is
                    // 会员卡[A01]：已存在！ followed by '^'.
                    mess += "会员卡[" + model.card_id + "]：已存在！" + "^";
                    continue;
                }

                var flow = "";
                // A sheet number with prefix "PT" is fetched only when save_amt is positive; cards
                // with zero or negative stored value go on with an empty flow.
                if (model.save_amt > 0)
                {
                    //获取单号
                    flow = CommonBLL.GetSheetNo("PT", model.branch_no);

                    // The card is skipped only when the number is empty and a second Exists call
                    // finds the card. If the number is empty and the card still doesn't exist,
                    // insertion goes on with an empty flow.
                    if (string.IsNullOrEmpty(flow) && Exists(model.card_id))
                    {
                        mess += "会员卡[" + model.card_id + "]：获取销售流水号失败！" + "^";
                        continue;
                    }
                }

                var msg = "";
                // Each card is saved by its own DAL call, so cards saved earlier stay saved when a
                // later one fails; only the failure text is appended.
                if (!InsertVipListItem(model, flow, payType, out msg))
                {
                    mess += msg + "^";
                }
            }
            Logger.LogInfo("保存完成：" + list.Count.ToString());

            return mess;
        }
        /// <summary>
        /// 保存会员开卡数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool InsertVipListItem(EVMETOR.ISHOP4.MODEL.t_rm_vip_info model, string flow_no, string payType, out string mess)
        {
            // The caller-supplied flow number and pay type reach the DAL unchanged; mess comes
            // back through out.
            return _dal.InsertVipListItem(model, flow_no, payType, out mess);
        }
        /// <summary>
        /// 批量导入会员卡 add by 20070924
        /// </summary>
        /// <param name="list">会员卡model集合</param>
        /// <param name="mess">导入结果 成功条数|失败条数|失败原因</param>
        /// <returns></returns>
        public bool BatchInsertVipItem(List<EVMETOR.ISHOP4.MODEL.t_rm_vip_info> list,string payType, out string mess)
        {
            // Works in two phases: first it filters and numbers the cards in memory, then it hands
            // the survivors to one DAL batch call.
            mess = string.Empty;
            // list2010 holds only the cards that passed the existence and sheet-number steps.
            var list2010 = new List<EVMETOR.ISHOP4.MODEL.t_rm_vip_info>();

            Logger.LogInfo("开始获取单号：" + list.Count.ToString());
            foreach (EVMETOR.ISHOP4.MODEL.t_rm_vip_info model in list)
            {
                //检查会员卡是否已经存在
                if (Exists(model.card_id))
                {
                    // Existing cards are skipped with the same '^'-terminated message
                    // InsertVipListInfo uses.
                    mess += "会员卡[" + model.card_id + "]：已存在！" + "^";
                    continue;
                }
                //获取单号
                var flow = "";
                if (model.save_amt > 0)
                {
                    flow = CommonBLL.GetSheetNo("PT", model.branch_no);

                    if (string.IsNullOrEmpty(flow) && Exists(model.card_id))
                    {
                        mess += "会员卡[" + model.card_id + "]：获取销售流水号失败！" + "^";
                        continue;
                    }
                    // The sheet number is stored on model.flowno, which changes the caller's
                    // objects, because the batch call takes only the list and payType.
                    model.flowno = flow;
                    
                }
                // Cards with save_amt <= 0 are added with flowno untouched.
                list2010.Add(model);
            }

            Logger.LogInfo("获取单号完成：" + list2010.Count.ToString());

            string failFlag = "";
            
            // failFlag is filled by the DAL through ref when the batch reports a problem.
            bool r = _dal.BatchInsertVipItem(list2010, payType, ref failFlag);
            // The DAL text is appended only when the batch fails and gave a reason. The return
            // value reflects only the batch, so with three cards of which one already exists, mess
            // lists that one card while a successful batch still returns true.
            if (!r && !string.IsNullOrEmpty(failFlag))
            {
                mess = mess + failFlag + "^";
            }
            return r;
        }
        #endregion

        #region 积分鼓励
        /// <summary>
        /// 积分鼓励信息选择
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable ScoreEncourageVipInfo(string ddlcon, string condition)
        {
            // The two condition strings go to the DAL as given.
            return _dal.ScoreEncourageVipInfo(ddlcon, condition);
        }
        /// <summary>
        /// 积分鼓励
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int AddScore(EVMETOR.ISHOP4.MODEL.t_rm_vip_info model, decimal addScore, out string mess, string flowNo = null)
        {
            // flowNo defaults to null and is forwarded unchanged.
            return _dal.AddScore(model, addScore, out mess, flowNo);
        }

        /// <summary>
        /// 积分鼓励 修改会员日期
        /// </summary>
        ///<param name="selCardID">要修改的会员卡号</param>
        /// <param name="vip_date">会员截止日期</param>
        /// <returns></returns>
        public int UpdateVipDate(string selCardID, DateTime vip_date)
        {

            // The new end date and card id go straight to the DAL; the int result is the DAL's.
            return _dal.UpdateVipDate(selCardID, vip_date);
        }

        /// <summary>
        /// 小额返现
        /// </summary>
        /// <param name="amt"></param>
        /// <returns></returns>
        public decimal getFavAmt(decimal amt)
        {
            // The cash-back amount for amt is worked out entirely in the DAL.
            return _dal.getFavAmt(amt);
        }
        /// <summary>
        /// 积分鼓励（余额赠送）
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateResidualAmt(EVMETOR.ISHOP4.MODEL.t_rm_vip_info model, string flow_no, decimal favAmt, string payType, decimal sendAmt, string sendCnt, out string errMsg)
        {
            string errStr = "";
            bool result = false;

            ///余额解密
            decimal resAmt = new decimal(0);
            // The stored balance text is decoded with EncryptionConvertBll.AmountDecrypt, not with
            // this class's Decrypt, and the plain decimal is sent to the DAL with the unchanged
            // model.
            resAmt = EncryptionConvertBll.AmountDecrypt(model.residual_amt);

            // The DAL reports through ref errStr, which is copied to the out parameter, so errMsg
            // is always assigned, even as "".
            result = _dal.UpdateResidualAmt(model, flow_no, favAmt, resAmt, payType, sendAmt, sendCnt, ref errStr);
            errMsg = errStr;
            return result;
        }

        /// <summary>
        /// 积分鼓励（余额赠送）验证
        /// </summary>
        /// <param name="dict"></param>
        /// <returns></returns>
        public bool ResidualGiftValidate(Dictionary<string, string> dict, out string errMsg)
        {
            // The validation result and its message come from the DAL.
            return _dal.ResidualGiftValidate(dict, out errMsg);
        }

        public bool CertBagValidate(Dictionary<string, string> dict, out string errMsg)
        {
            // Same contract as ResidualGiftValidate, for the certificate-bag check.
            return _dal.CertBagValidate(dict, out errMsg);
        }

        public bool UpdateResidualAmt(UpdateResidualAmtDTO dto)
        {
            bool result = false;
            // The DTO overload does no balance decoding in this layer.
            result = _dal.UpdateResidualAmt(dto);
            return result;
        }


            /// <summary>
            /// UpdateResidualAmtNew
            /// </summary>
            /// <param name="model">更新后的model</param>
            /// <param name="flow_no"></param>
            /// <param name="favAmt">优惠金额</param>
            /// <param name="payType">原先储值金额，没用，不知道之前为啥传进来了</param>
            /// <param name="sendAmt">赠送的储值金额</param>
            /// <param name="sendCnt">赠送的数量</param>
            /// <param name="sendCertCode">赠送的凭证编码</param>
            /// <param name="sendCertQty">赠送的凭证个数</param>
            /// <param name="sendCertCnt">赠送的凭证数量(一个号可以领几次)</param>
            /// <param name="addAmt">减掉的储值金额</param>
            /// <param name="errMsg"></param>
            /// <returns></returns>
        public bool UpdateResidualAmtNew(EVMETOR.ISHOP4.MODEL.t_rm_vip_info model, string flow_no,
            decimal favAmt, string payType, decimal sendAmt, string sendCnt, string sendCertCode, int sendCertQty,
            int sendCertCnt, decimal addAmt,string SendCertAmt, out string errMsg)
        {
            // The decoded value passed on is AmountDecrypt applied to the text of the local zero,
            // not to model.residual_amt; the model's stored balance text is not read here.
            string errStr = "";
            bool result = false;

            ///余额 实际用于保存的储值金额
            decimal resAmt = new decimal(0);
            //直接使用新的储值金额 不再使用传入的原先储值金额
            resAmt = EncryptionConvertBll.AmountDecrypt(resAmt.ToString());

            // The certificate, added-amount and SendCertAmt arguments reach the DAL unchanged, and
            // the message comes back through ref.
            result = _dal.UpdateResidualAmtNew(model, flow_no, favAmt, resAmt, payType, sendAmt, sendCnt, sendCertCode, sendCertQty, sendCertCnt , addAmt, SendCertAmt, ref errStr);
            errMsg = errStr;
            return result;
        }




        public DataTable GetSavAmt(string branch_no, DateTime BeginDate, DateTime EndDate)
        {
            // Stored-value totals for a branch and date range, straight from the DAL.
            return _dal.GetSavAmt(branch_no, BeginDate, EndDate);
        }
        /// <summary>
        /// 获取有效的鼓励策略
        /// </summary>
        /// <param name="branch_no">门店编码</param>
        /// <returns>DataTable</returns>
        public DataTable GetSavingGrant(string branch_no)
        {
            // Encouragement strategies for the branch, straight from the DAL.
            return _dal.GetSavingGrant(branch_no);
        }
        /// <summary>
        /// 积分转储
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool ScoreToSaveAmt(EVMETOR.ISHOP4.MODEL.t_rm_vip_info model, string flow_no, out string errMsg)
        {
            string errStr = "";
            // The checks run in a fixed order: decode the balance, load both limits, reject
            // over-limit transfers, and only then call the DAL.
            bool result = false;
            /////////////转储前的余额处理（原因如果积分和储值是按比例进行转化，转化率不是1：1的话，转化后的余额和积分是不匹配的，无法转回）
            ///余额解密
            decimal resAmt = new decimal(0);
            // The decoded current balance is used for the upper-limit sum below and is also passed
            // to the DAL.
            resAmt = EncryptionConvertBll.AmountDecrypt(model.residual_amt);
            ////////////////////////////////////////////////////////////////////////////

            decimal topAmt = new decimal(0);
            // The system value vip_save_toplimit defaults to "0". Unparsable text also becomes 0,
            // and a zero limit turns the single-transfer check off.
            if (!decimal.TryParse(CommonBLL.GetSystemValue("vip_save_toplimit", "0"), out topAmt))
            {
                topAmt = new decimal(0);
            }
            //余额上限
            decimal topResidualAmt = new decimal(0);
            // vip_savamt_toplimit follows the same rule for the balance cap: missing or unparsable
            // means 0, which means no check.
            if (!decimal.TryParse(CommonBLL.GetSystemValue("vip_savamt_toplimit", "0"), out topResidualAmt))
            {
                topResidualAmt = new decimal(0);
            }

            //转储储值
            decimal svAmt = new decimal(0);
            // save_amt is the amount being transferred into stored value.
            svAmt = SIString.TryDec(model.save_amt);

            // The projected balance after the transfer, used only for the cap check.
            decimal plusSvAmt = resAmt + svAmt;


            // With a limit of 500, a transfer of 600 is rejected before the DAL is called, while
            // exactly 500 passes because the comparison is strict.
            if (topAmt > 0 && svAmt > topAmt)
            {
                errMsg = string.Format("积分转储金额不能大于储值卡单次充值上限 {0} !", topAmt);
                return false;
            }
            // With a cap of 1000 and a balance of 800, a transfer of 300 gives 1100 and is
            // rejected, while a transfer of 200 gives exactly 1000 and passes.
            if (topResidualAmt > 0 && plusSvAmt > topResidualAmt)
            {
                errMsg = string.Format("积分转储后会员余额大于储值卡余额上限 {0} ，不能进行转储!", topResidualAmt);
                return false;
            }
            // Only the decoded balance is passed, not the projected one; the DAL performs the
            // transfer and its message is returned.
            result = _dal.ScoreToSaveAmt(model, flow_no, resAmt, ref errStr);
            errMsg = errStr;
            return result;
        }
        #endregion
        /// <summary>
        /// 按会员卡号分页查询
        /// </summary>
        /// <param name="cond">会员卡号</param>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public PagingBase selectWithCond(string cond, PagingBase pageModel)
        {
            // Paged search on one condition string; the DAL builds the query.
            return _dal.selectWithCond(cond, pageModel);
        }

        /// <summary>
        /// 按会员卡号分页查询
        /// </summary>
        /// <param name="cond">会员卡号</param>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public PagingBase selectWithCond2(string cond, PagingBase pageModel, Dictionary<string, string> dict)
        {
            // Adds a filter dictionary to the selectWithCond query.
            return _dal.selectWithCond2(cond, pageModel, dict);
        }

        /// <summary>
        /// 通过条件取得批量操作的会员卡号
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataTable GetcardIdList(string cond)
        {
            // Returns card ids for batch operations as a table.
            return _dal.GetcardIdList(cond);
        }

        /// <summary>
        /// 通过条件取得批量操作的会员卡号
        /// </summary>
        /// <param name="cond"></param>
        /// <returns></returns>
        public DataTable GetcardIdList2(string cond, Dictionary<string, string> dict)
        {
            // Dictionary-filtered form of GetcardIdList.
            return _dal.GetcardIdList2(cond, dict);
        }

        /// <summary>
        /// 积分抵扣
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int ScoreDec(EVMETOR.ISHOP4.MODEL.t_rm_vip_info model, List<EVMETOR.ISHOP4.MODEL.t_rm_vip_good> list, decimal addScore, out string mess, decimal cashAmt = 0, string payType = null, string payFlowno = null)
        {
            // The goods list and the optional cash amount, pay type and pay flow number are
            // forwarded with their defaults; the int result and message come from the DAL.
            return _dal.ScoreDec(model, list, addScore, out mess, cashAmt, payType, payFlowno);
        }

        /// <summary>
        /// 积分抵扣
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int ScoreDecForWeight(EVMETOR.ISHOP4.MODEL.t_rm_vip_info model, List<EVMETOR.ISHOP4.MODEL.t_rm_vip_good> list, Dictionary<string, string> mainItems, decimal addScore, out string mess, decimal cashAmt = 0, string payType = null, string payFlowno = null)
        {
            // Same as ScoreDec plus the mainItems dictionary.
            return _dal.ScoreDecForWeight(model, list, mainItems, addScore, out mess, cashAmt, payType, payFlowno);
        }


        #region 过期会员清卡
        public bool Clear(string branch_no, string branchList, string VipTypeList, string computerName, string operId, DateTime vipEndDate, string slectTimeType = "-1")
        {
            // slectTimeType defaults to "-1" and reaches the DAL unchanged along with the branch,
            // type lists and end date.
            return _dal.Clear(branch_no, branchList, VipTypeList, computerName, operId, vipEndDate, slectTimeType);
        }
        #endregion

        ///会员图片更新
        public void UpdatePhotoInfo(string card_id, string strPath)
        {
            // Returns nothing, so callers get no success signal from this update.
            _dal.UpdatePhotoInfo(card_id, strPath);
        }

        public bool ExsitJcConsume(string card_id)
        {
            // The consumption-existence check comes straight from the DAL.
            return _dal.ExsitJcConsume(card_id);
        }


        /// <summary>
        /// 投诉组分页获取数据
        /// </summary>
        /// <returns></returns>
        public PagingBase SelectTendVidInfo(string SearchText, PagingBase pageModel, string loginBranchNo, string isVipOnly, string vipManageByArea, bool isAreaLogin)
        {
            // Area and login flags are forwarded to the DAL, which applies the scoping.
            return _dal.SelectTendVidInfo(SearchText, pageModel, loginBranchNo, isVipOnly, vipManageByArea, isAreaLogin);
        }


        /// <summary>
        ///年份分类
        /// </summary>
        public DataTable GetProName()
        {
            // Year categories straight from the DAL.
            return _dal.GetProName();
        }

        #region 会员活动赠送商品  add 2015-10-28 怕影响以前的赠送价格设定，复制一套

        /// <summary>
        /// 获取商品信息只获取指定列  加Classno和BrandNo
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="itemNoName"></param>
        /// <returns></returns>
        public PagingBase GetGiftGoodsInfo(string itemNoName, PagingBase pageModel)
        {
            // Paged goods search on item number or name.
            return _dal.GetGiftGoodsInfo(itemNoName, pageModel);
        }

        /// <summary>
        /// 获取已设置赠送的商品
        /// </summary>
        /// <returns></returns>
        public DataTable GetSendGiftGoods()
        {
            // Lists goods already set up as gifts.
            return _dal.GetSendGiftGoods();
        }
        /// <summary>
        /// 判断是否已设置赠送的商品  存在为1，不存在为0
        /// </summary>
        public DataTable JugleGiftGoodsExist(string strItemNo)
        {
            // Returns a DataTable rather than a bool; the existence flag is read from its
            // contents.
            return _dal.JugleGiftGoodsExist(strItemNo);
        }
        /// <summary>
        /// 保存设置赠送的商品
        /// </summary>
        /// <param name="strItemNo"></param>
        public void SaveGiftGoods(string strItemNo)
        {
            // No result is returned, so a failed save surfaces only as an exception from the DAL.
            _dal.SaveGiftGoods(strItemNo);
        }
        /// <summary>
        /// 更新价格
        /// </summary>
        /// <param name="itemNo"></param>
        /// <param name="bz"></param>
        public void UpdateGiftGoods(string itemNo, string bz)
        {
            // Also returns nothing; itemNo and bz are passed as is.
            _dal.UpdateGiftGoods(itemNo, bz);
        }

        /// <summary>
        /// 判断会员是否已经赠送过商品
        /// </summary>
        /// <param name="strItemNo"></param>
        /// <returns></returns>
        public string GetPresentedGiftGoods(string strItemNo)
        {
            string presentmsg = "";
            string strItemNos = "";
            // Starting from an empty table keeps the Rows.Count check below valid even when no DAL
            // call is made.
            DataTable dt = new DataTable();

            //拼接 一改为多 2015-06-30
            foreach (string strItem in strItemNo.Split(','))
            {
                // Splits on commas, wraps each code in single quotes and doubles any embedded
                // quote, so "A1,B'2" becomes 'A1','B''2'. Empty input yields '' and a null input
                // throws at Split.
                strItemNos += (strItemNos != "" ? "," : "") + "'" + strItem.Replace("'", "''") + "'";
            }
            if (strItemNos != "")
            {
                dt = _dal.GetPresentedGiftGoods(strItemNos);
            }
            // Builds a list such as [A1]、[B2] from the item_no column, trimmed; no rows gives "".
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    presentmsg += (presentmsg != "" ? "、" : "") + "[" + dr["item_no"].ToString().Trim() + "]";
                }
            }
            return presentmsg;
        }
        /// <summary>
        /// 删除赠送商品
        /// </summary>
        public void DeleteGiftGoods(string strItemNo)
        {
            string strItemNos = "";
            //拼接 一改为多 2015-06-30
            foreach (string strItem in strItemNo.Split(','))
            {
                // Quoting works as in GetPresentedGiftGoods before the list reaches the DAL.
                strItemNos += (strItemNos != "" ? "," : "") + "'" + strItem.Replace("'", "''") + "'";
            }
            if (strItemNos != "")
            {
                _dal.DeleteGiftGoods(strItemNos);
            }
        }


        public PagingBase GetGiftVipInfo(PagingBase pageModel, Dictionary<string, string> dict)
        {
            // Paged gift-member query with a filter dictionary.
            return _dal.GetGiftVipInfo(pageModel, dict);
        }

        public PagingBase GetGiftVipGoodsInfo(PagingBase pageModel, Dictionary<string, string> dict)
        {
            // Paged gift-goods-per-member query.
            return _dal.GetGiftVipGoodsInfo(pageModel, dict);
        }

        /// <summary>
        /// 根据条形码查询商品
        /// </summary>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public DataTable GetGiftGoodsDT(string itemNo, string itemSubno,string clsNO,string brandNo)
        {
            // Item, sub-number, class and brand codes go unchanged to the DAL filter.
            return _dal.GetGiftGoodsDT(itemNo, itemSubno, clsNO, brandNo);
        }


        /// <summary>
        /// 会员活动赠送商品
        /// </summary>
        public void SaveGiftGoodsVip(string selCardID, string selItemNo,string startDate,string endDate,string num,string giftOperID,string giftBranchNo,string sendFlowNo="")
        {
            // sendFlowNo defaults to "". Dates and quantity are passed as strings, and no parsing
            // happens here.
            _dal.SaveGiftGoodsVip(selCardID, selItemNo, startDate, endDate, num, giftOperID, giftBranchNo, sendFlowNo);
        }

        /// <summary>
        /// 根据多个FlowID来查询赠送商品信息  add 20150930
        /// </summary>
        /// <param name="strFlowIDs"></param>
        /// <returns></returns>
        public DataTable GetGiftedGoodsInfo(string strFlowIDs)
        {
            string strFlowIDArray = "";
            DataTable dt = new DataTable();

            //拼接 一改为多 2015-06-30
            foreach (string strFlowID in strFlowIDs.Split(','))
            {
                // Flow ids are split and quoted the same way as item codes; "7,8" becomes '7','8'.
                strFlowIDArray += (strFlowIDArray != "" ? "," : "") + "'" + strFlowID.Replace("'", "''") + "'";
            }
            if (strFlowIDArray != "")
            {
                dt = _dal.GetGiftedGoodsInfo(strFlowIDArray);
            }
            // An empty new table comes back if no DAL call was made.
            return dt;
        }

        /// <summary>
        /// 删除会员已设置的赠送商品
        /// </summary>
        /// <param name="strFlowIDs"></param>
        public void DeleteGiftGoodsVip(string strFlowIDs)
        {
            string strFlowIDArray = "";
            //拼接 一改为多 2015-06-30
            foreach (string strFlowID in strFlowIDs.Split(','))
            {
                // Quoting follows the same rule before the delete call.
                strFlowIDArray += (strFlowIDArray != "" ? "," : "") + "'" + strFlowID.Replace("'", "''") + "'";
            }
            if (strFlowIDArray != "")
            {
                _dal.DeleteGiftGoodsVip(strFlowIDArray);
            }
        }
        #endregion

        #region 宝宝卡开卡特殊信息

        /// <summary>
        /// 保存宝宝卡的开卡特殊信息
        /// </summary>
        /// <param name="spec"></param>
        /// <returns></returns>
        public bool InsertMombabySpecInfo(EVMETOR.ISHOP4.MODEL.t_rm_vip_info_spec_mombaby spec, ref string err)
        {
            // Inserts directly with no existence check; UpdateMombabySpecInfo is the call that
            // chooses between insert and update.
            return _dal.InsertMombabySpecInfo(spec, ref err);
        }
        /// <summary>
        /// 更新宝宝卡的开卡特殊信息
        /// </summary>
        /// <param name="spec"></param>
        /// <returns></returns>
        public bool UpdateMombabySpecInfo(EVMETOR.ISHOP4.MODEL.t_rm_vip_info_spec_mombaby spec, ref string err)
        {
            try
            {
                //不存在则插入，存在则更新
                if (!_dal.ExistsMombabySpecInfo(spec.CardId))
                {
                    return _dal.InsertMombabySpecInfo(spec, ref err);
                }

                return _dal.UpdateMombabySpecInfo(spec, ref err);
            }
            catch (Exception e)
            {
                // Any exception, including a null spec failing at spec.CardId, becomes false with
                // its message in err.
                err = e.Message;
                return false;
            }
        }

        /// <summary>
        /// 获取宝宝卡的开卡特殊信息
        /// </summary>
        /// <param name="vipCardId">卡号</param>
        /// <returns>为null时表示无数据</returns>
        public EVMETOR.ISHOP4.MODEL.t_rm_vip_info_spec_mombaby GetMombabySpecInfo(string vipCardId)
        {
            try
            {
                // Exceptions from the DAL reach the caller; nothing is recovered here.
                return _dal.GetMombabySpecInfo(vipCardId);
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        #endregion

        #region 积分鼓励批量处理

        public PagingBase GetBathScoreEncourageVipInfo(PagingBase pageModel, string branchNo, string cardType, string cardID, string nowAccNum, string consumAmtD, string consumAmtX, Dictionary<string, string> conditions, bool isAreaLogin, string areaNo, string vipManageByArea, string loginBranchNo)
        {
            // Paged batch query; the filter strings are forwarded untouched.
            return _dal.GetBathScoreEncourageVipInfo(pageModel, branchNo, cardType, cardID, nowAccNum, consumAmtD, consumAmtX, conditions, isAreaLogin, areaNo, vipManageByArea, loginBranchNo);
        }

        /// <summary>
        /// 选中卡号分页查询
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="branchNo"></param>
        /// <param name="cardType"></param>
        /// <param name="cardIDs"></param>
        /// <param name="nowAccNum"></param>
        /// <param name="consumAmtD"></param>
        /// <param name="consumAmtX"></param>
        /// <param name="conditions"></param>
        /// <param name="isAreaLogin"></param>
        /// <param name="areaNo"></param>
        /// <param name="vipManageByArea"></param>
        /// <param name="loginBranchNo"></param>
        /// <returns></returns>
        public PagingBase GetBathScoreEncourageByCardIdsVipInfo(PagingBase pageModel, string branchNo, string cardType, string cardIDs, string nowAccNum, string consumAmtD, string consumAmtX, Dictionary<string, string> conditions, bool isAreaLogin, string areaNo, string vipManageByArea, string loginBranchNo)
        {
            // Paged overload taking selected card ids; the overload below returns the whole result
            // as a DataTable.
            return _dal.GetBathScoreEncourageByCardIdsVipInfo(pageModel, branchNo, cardType, cardIDs, nowAccNum, consumAmtD, consumAmtX, conditions, isAreaLogin, areaNo, vipManageByArea, loginBranchNo);
        }

        /// <summary>
        /// 指定卡号鼓励卡片
        /// </summary>
        /// <param name="branchNo"></param>
        /// <param name="cardType"></param>
        /// <param name="cardIDs"></param>
        /// <param name="nowAccNum"></param>
        /// <param name="consumAmtD"></param>
        /// <param name="consumAmtX"></param>
        /// <param name="conditions"></param>
        /// <param name="isAreaLogin"></param>
        /// <param name="areaNo"></param>
        /// <param name="vipManageByArea"></param>
        /// <param name="loginBranchNo"></param>
        /// <returns></returns>
        public DataTable GetBathScoreEncourageByCardIdsVipInfo(string branchNo, string cardType, string cardIDs, string nowAccNum, string consumAmtD, string consumAmtX, Dictionary<string, string> conditions, bool isAreaLogin, string areaNo, string vipManageByArea, string loginBranchNo)
        {
            // Unpaged overload with the same filters, for processing every matched card.
            return _dal.GetBathScoreEncourageByCardIdsVipInfo(branchNo, cardType, cardIDs, nowAccNum, consumAmtD, consumAmtX, conditions, isAreaLogin, areaNo, vipManageByArea, loginBranchNo);
        }



        public bool SaveBathScoreEncourage(string selCardID, string num, string operID, string branchNo, ref string mess)
        {
            // The batch result and message come from the DAL through ref.
            return _dal.SaveBathScoreEncourage(selCardID, num, operID, branchNo, ref mess);
        }

        /// <summary>
        /// 批量导入积分鼓励处理
        /// </summary>
        /// <param name="memberDis"></param>
        /// <param name="operID"></param>
        /// <param name="branchNo"></param>
        /// <param name="mess"></param>
        /// <returns></returns>
        public bool SaveBathScoreEncourageImport(List<CardImportDto> memberDis, string operID, string branchNo, ref string mess)
        {
            // The imported rows go to the DAL in one call.
            return _dal.SaveBathScoreEncourageImport(memberDis, operID, branchNo, ref mess);
        }

        #endregion

        /// <summary>
        /// 根据会员卡号判断该卡号是否存在行李卡信息
        /// </summary>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        public bool CardNoHasLuggageInfo(string cardNo)
        {
            // Forwards to the DAL's HasLuggageInfoByCardNo.
            return _dal.HasLuggageInfoByCardNo(cardNo);
        }

        #region 会员标签

        /// <summary>
        /// 获取所有会员标签定义
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllVipTags()
        {
            // All tag definitions.
            return _dal.GetAllVipTags();
        }


        /// <summary>
        /// 获取会员已增加的标签
        /// </summary>
        /// <param name="cardId">会员卡号</param>
        /// <returns></returns>
        public DataTable GetTagsOfVip(string cardId)
        {
            // Tags already attached to one card.
            return _dal.GetTagsOfVip(cardId);
        }

        /// <summary>
        /// 为会员增删标签
        /// </summary>
        /// <param name="cardId">会员卡号</param>
        /// <param name="addTags">新增标签</param>
        /// <param name="subTags">取消标签</param>
        /// <param name="operId">操作员</param>
        /// <returns></returns>
        public bool SaveTagsForVip(string cardId, List<string> addTags, List<string> subTags, string operId)
        {
            // Both DAL calls share the transaction t, so removals and additions commit or roll
            // back together.
            var t = DBHelper.BeginSQLTrans();
            // Sums the int results of both calls; the final bool depends on this total.
            var flag = 0;
            try
            {
                // Removals run first, then additions; an empty list skips its call.
                if (subTags.Count > 0)
                {
                    flag += _dal.DeleteTagsForVip(cardId, subTags, t);
                }
                if (addTags.Count > 0)
                {
                    flag += _dal.AddTagsForVip(cardId, addTags, operId, t);
                }
            }
            catch (Exception)
            {
                // Any exception rolls back both steps and returns false. Null lists also end up
                // here, because .Count is read inside the try.
                t.Rollback();
                return false;
            }

            // Commits even when both lists were empty, and then returns false since flag stays 0.
            // If the delete call returns 2 and no adds are made, the result is true.
            t.Commit();
            return flag > 0;
        }


        #endregion

        /// <summary>
        /// 判断卡号是否存在充值记录
        /// </summary>
        /// <param name="card_id"></param>
        /// <returns></returns>
        public bool IsExistRecpayInfo(string card_id)
        {
            // The recharge-record existence check comes straight from the DAL.
            return _dal.IsExistRecpayInfo(card_id);
        }

        #region 积分商城专区

        /// <summary>
        /// 取得商品类别名称
        /// </summary>
        /// <param name="items">输入商品类别编码,多条记录使用逗号分隔</param>
        /// <param name="errMsg">错误信息</param>
        /// <returns>返回输出格式：[C010]食品;[C008]护理品;</returns>
        public string GetItemClassNames(string items, out string errMsg)
        {
            errMsg = string.Empty;
            // Empty or null input returns "" with errMsg "" and no DAL call.
            if (string.IsNullOrEmpty(items))
            {
                return string.Empty;
            }

            // The codes are quoted by ToQuotedList before being sent to the DAL.
            items = ToQuotedList(items);
            try
            {
                var dataResult = _dal.GetItemClassNames(items);
                // A null table or no rows gives "", the same as empty input.
                if ((dataResult == null) || (dataResult.Rows.Count == 0))
                {
                    return string.Empty;
                }
                var strResult = new StringBuilder();
                foreach (DataRow dr in dataResult.Rows)
                {
                    // Each row adds "[code]name;". Two classes give two bracketed entries, each
                    // ending in ';'.
                    strResult.AppendFormat("[{0}]{1};", dr["item_clsno"], dr["item_clsname"]);
                }
                return strResult.ToString();
            }
            catch (Exception ex)
            {
                // On failure the result is also "", so only a non-empty errMsg tells a failure
                // apart from no match.
                errMsg = ex.Message;
                return string.Empty;
            }
        }

        /// <summary>
        /// 保存销售类别
        /// </summary>
        /// <param name="clsList"></param>
        /// <param name="posId"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool SaveSaleCls(List<t_bd_item_cls> clsList, string posId, out string errMsg)
        {
            // errMsg is reset before the DAL may fill it through ref.
            errMsg = string.Empty;
            try
            {
                return _dal.SaveSaleCls(clsList, posId, ref errMsg);
            }
            catch (Exception ex)
            {
                // An exception's message replaces anything the DAL wrote, and the method returns
                // false.
                errMsg = ex.Message;
                return false;
            }


        }

        /// <summary>
        /// 取得品牌名称
        /// </summary>
        /// <param name="items">输入品牌编码,多条记录使用逗号分隔</param>
        /// <param name="errMsg">错误信息</param>
        /// <returns>返回输出格式：[C010]Nestle;[C008]二日姬;</returns>
        public string GetItemBrandNames(string items, out string errMsg)
        {
            // Same flow as GetItemClassNames, reading item_brand and item_brandname.
            errMsg = string.Empty;
            if (string.IsNullOrEmpty(items))
            {
                return string.Empty;
            }

            items = ToQuotedList(items);
            try
            {
                var dataResult = _dal.GetItemBrandNames(items);
                if ((dataResult == null) || (dataResult.Rows.Count == 0))
                {
                    return string.Empty;
                }
                var strResult = new StringBuilder();
                foreach (DataRow dr in dataResult.Rows)
                {
                    // Each row adds "[brand]name;".
                    strResult.AppendFormat("[{0}]{1};", dr["item_brand"], dr["item_brandname"]);
                }
                return strResult.ToString();
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return string.Empty;
            }
        }

        /// <summary>
        /// 取得商品名称
        /// </summary>
        /// <param name="items">输入商品编码,多条记录使用逗号分隔</param>
        /// <param name="errMsg">错误信息</param>
        /// <returns>返回输出格式：[0002]中华香烟;[0001]啤酒;</returns>
        public string GetItemNames(string items, out string errMsg)
        {
            // Same flow for item codes, reading item_no and item_name.
            errMsg = string.Empty;
            if (string.IsNullOrEmpty(items))
            {
                return string.Empty;
            }

            items = ToQuotedList(items);
            try
            {
                var dataResult = _dal.GetItemNames(items);
                if ((dataResult == null) || (dataResult.Rows.Count == 0))
                {
                    return string.Empty;
                }
                var strResult = new StringBuilder();
                foreach (DataRow dr in dataResult.Rows)
                {
                    // Each row adds "[item]name;".
                    strResult.AppendFormat("[{0}]{1};", dr["item_no"], dr["item_name"]);
                }
                return strResult.ToString();
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return string.Empty;
            }
        }

        /// <summary>
        /// 取得门店名称
        /// </summary>
        /// <param name="items">输入门店编码,多条记录使用逗号分隔</param>
        /// <param name="branchNo">当前门店编码</param>
        /// <param name="errMsg">错误信息</param>
        /// <returns>返回输出格式：[0001]本部店;[0002]华南店;</returns>
        public string GetStoredNames(string items, string branchNo, out string errMsg)
        {
            // Same flow, but branchNo is also passed to the DAL without quoting.
            errMsg = string.Empty;
            if (string.IsNullOrEmpty(items))
            {
                return string.Empty;
            }

            items = ToQuotedList(items);
            try
            {
                var dataResult = _dal.GetStoredNames(items, branchNo);
                if ((dataResult == null) || (dataResult.Rows.Count == 0))
                {
                    return string.Empty;
                }
                var strResult = new StringBuilder();
                foreach (DataRow dr in dataResult.Rows)
                {
                    // Entries come from server_no and server_name.
                    strResult.AppendFormat("[{0}]{1};", dr["server_no"], dr["server_name"]);
                }
                return strResult.ToString();

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return string.Empty;
            }
        }

        /// <summary>
        /// 将逗号分隔的编码（可已带单引号）转换为带引号的列表
        /// </summary>
        private static string ToQuotedList(string items)
        {
            // Each comma-separated part becomes one quoted entry; the parts are joined back with
            // commas.
            var parts = new List<string>();
            foreach (string item in items.Split(','))
            {
                string value = item;
                string trimmed = item.Trim();
                // A part that is already quoted, once trimmed, has its outer quotes removed and
                // its doubled quotes turned back into single ones, so re-quoting does not double
                // them again.
                if (trimmed.Length >= 2 && trimmed.StartsWith("'") && trimmed.EndsWith("'"))
                {
                    value = trimmed.Substring(1, trimmed.Length - 2).Replace("''", "'");
                }
                // Unquoted parts keep their surrounding spaces: "C010, 'C008'" becomes
                // 'C010','C008', but "C010, C008" becomes 'C010',' C008'.
                parts.Add("'" + value.Replace("'", "''") + "'");
            }
            // With no commas the result is a single quoted entry; an empty part gives ''.
            return string.Join(",", parts);
        }

        #endregion

        /// <summary>
        /// 储值冲正
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool SavCardInverseAmt(EVMETOR.ISHOP4.MODEL.t_rm_vip_info model, string flow_no, decimal favAmt, string payType, bool isSpecSav, decimal specAccNum, string voucherNo, out string errMsg)
        {
            string errStr = "";
            bool result = false;

            ///余额解密
            decimal resAmt = new decimal(0);
            // The stored balance text is decoded with AmountDecrypt before the reversal, the same
            // as in UpdateResidualAmt.
            resAmt = EncryptionConvertBll.AmountDecrypt(model.residual_amt);

            // The special-saving flag, count and voucher number are forwarded, and the message is
            // copied from ref to out.
            result = _dal.SavCardInverseAmt(model, flow_no, favAmt, resAmt, payType, isSpecSav, specAccNum, voucherNo, ref errStr);
            errMsg = errStr;
            return result;
        }

        /// <summary>
        /// 查询可储值冲正储值列表
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public PagingBase GetReversibleSavList(PagingBase pageModel, string cardId)
        {
            // Paged list of recharges that can be reversed for one card.
            return _dal.GetReversibleSavList(pageModel, cardId);
        }

        #region 储值赠送方案

        /// <summary>
        ///  该方案名称是否已存在
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool IsExistStoragecardMaster(t_rm_vipstoragecard_master model)
        {
            // The plan-name uniqueness check comes from the DAL.
            return _dal.IsExistStoragecardMaster(model);
        }

        public int InsertStoragecardMaster(t_rm_vipstoragecard_master model,
            t_rm_vipstoragecard_cert certModel,
            List<t_rm_vipstoragecard_goods> sendg_list,
            List<t_rm_vipstoragecard_server> sends_list)
        {
            // The master, certificate, goods and server lists go to the DAL in one call, and its
            // int result is returned.
            return    _dal.InsertStoragecardMaster(model, certModel, sendg_list, sends_list);
        }
        public int UpdateStoragecardMaster(t_rm_vipstoragecard_master model,
            t_rm_vipstoragecard_cert certModel,
            List<t_rm_vipstoragecard_goods> sendg_list,
            List<t_rm_vipstoragecard_server> sends_list)
        {
            // Update takes the same four parts as insert.
            return _dal.UpdateStoragecardMaster(model, certModel, sendg_list, sends_list);
        }

        public DataSet GetDataByPlanNo(string plan_no)
        {
            // Returns the plan's tables as a DataSet.
            return _dal.GetDataByPlanNo(plan_no);
        }
        /// <summary>
        /// 获取储值赠送方案数据
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public PagingBase GetVipstoragecardData(PagingBase pageModel, Dictionary<string, string> condition, string branch_no, string currentTradeType, bool isAreaLogin, string operID)
        {
            // Scoping by branch, trade type, area login and operator is applied in the DAL.
            return _dal.GetVipstoragecardData(pageModel, condition, branch_no, currentTradeType, isAreaLogin, operID);
        }

        public int DeletePlan(string plan_no, string branch_no)
        {
            // The delete is scoped by plan and branch numbers.
            return _dal.DeletePlan(plan_no, branch_no);
        }
        public int ApprovePlan(string plan_no, string oper_id, ref string errMsg)
        {
            // Approval message through ref, result as int.
            return _dal.ApprovePlan(plan_no, oper_id, ref errMsg);
        }

        public int StopPlan(string plan_no, string oper_id, ref string errMsg)
        {
            // Stop follows the same contract as approval.
            return _dal.StopPlan(plan_no, oper_id, ref errMsg);
        }

        public DataTable GetDatatableByPlanNo(string plan_no)
        {
            // Single-table form of GetDataByPlanNo.
            return _dal.GetDatatableByPlanNo(plan_no);
        }
        #endregion
    }
}
