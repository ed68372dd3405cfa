/*
 * Business layer for gift certificates and their rule definitions, built on one
 * RMGiftCertificateDal instance. Most methods hand their arguments straight to it.
 * GetGiftCertModel, GetPGiftCertForPromote and the three limit checks (IsOutPreNums,
 * IsOutMemberDayGet, IsOutMemberAllGet) read the definition row through GetGiftCertInfo and decide
 * from its columns. In the limit checks, a stored limit of 0 means no limit and an unknown
 * certificate code also yields false. GetGiftCertGenSetModel maps the generation-rule row in the
 * same way, and GetGoodsInfo turns comma-separated item numbers into a quoted list before the DAL
 * sees it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 类用途：礼品券(t_rm_gift_certificate)业务逻辑类
    /// 完成日期：2012/09/17
    /// </summary>
    public class RMGiftCertificateBll : ICommBll
    {
        /// <summary>
        /// Single DAL instance shared by every method; the class keeps no other state.
        /// </summary>
        private RMGiftCertificateDal _dal = new RMGiftCertificateDal();

        #region ICommBll 成员

        /// <summary>
        /// 重载函数，是否存在
        /// </summary>
        /// <param name="giftcert_no">主键</param>
        /// <returns>True：存在，False：不存在</returns>
        public bool Exists(string giftcert_no)
        {
            return _dal.Exists(giftcert_no);
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="objModel">对象</param>
        /// <returns>True：存在，False：不存在</returns>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }
        /// <summary>
        /// 插入模型数据
        /// </summary>
        /// <param name="objModel">对象</param>
        /// <returns>0：未操作，大于0为成功标识</returns>
        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }
        /// <summary>
        /// 更新模型数据
        /// </summary>
        /// <param name="objModel">对象</param>
        /// <returns>0：未操作，大于0为成功标识</returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }
        /// <summary>
        /// 重载删除函数
        /// </summary>
        /// <param name="giftcert_no">主键</param>
        /// <returns>0：未操作，大于0为成功标识</returns>
        public int Delete(string giftcert_no)
        {
            return _dal.Delete(giftcert_no);
        }
        /// <summary>
        /// 删除模型数据
        /// </summary>
        /// <param name="objModel">对象</param>
        /// <returns>0：未操作，大于0为成功标识</returns>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }
        /// <summary>
        /// 获取全部数据
        /// </summary>
        /// <returns>查询结果集</returns>
        public DataTable Select()
        {
            return _dal.Select();
        }
        #endregion

        /// <summary>
        /// 获取已经派发的券号的门店权限
        /// </summary>
        /// <param name="giftcert_no">券号</param>
        /// <returns></returns>
        public string GetExistsBranchNo(string giftcert_no)
        {
            // Whatever branch string the DAL finds for this certificate number is returned as is;
            // no parsing happens here.
            return _dal.GetExistsBranchNo(giftcert_no);
        }

        #region 查询门店是否存在

        /// <summary>
        /// 查询门店编号是否存在
        /// </summary>
        /// <param name="branchNo">门店编号</param>
        /// <returns>门店编码在系统中的存在状态</returns>
        public bool ExistBranch(string branchNo)
        {
            return _dal.ExistBranch(branchNo);
        }

        /// <summary>
        /// 查询门店编号是否存在
        /// </summary>
        /// <param name="branchNo">门店编号</param>
        /// <param name="branchHeader">门店前缀</param>
        /// <returns>门店编码在系统中的存在状态</returns>
        public bool ExistBranch(string branchNo, string branchHeader)
        {
            // The two-argument form also hands the branch prefix to the DAL; the one-argument form
            // above passes only the number.
            return _dal.ExistBranch(branchNo, branchHeader);
        }
        #endregion

        /// <summary>
        /// 查询会员卡是否存在
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public bool ExistCardID(Dictionary<string, string> conditions)
        {
            // conditions is passed unchanged; the keys it must contain are read by the DAL, not
            // here.
            return _dal.ExistCardID(conditions);
        }

        /// <summary>
        /// 查询会员卡的挂失状态
        /// </summary>
        /// <param name="cardID">卡号</param>
        /// <returns>会员卡挂失状态（"":正常,"1":挂失）</returns>
        public string QueryVipStatus(string cardID)
        {
            return _dal.QueryVipSatus(cardID);
        }

        /// <summary>
        /// 查询门店信息
        /// </summary>
        /// <param name="branchNo">门店编号</param>
        /// <returns></returns>
        public DataTable GetBranchInfo(string branchNo)
        {
            return _dal.GetBranchInfo(branchNo);
        }

        /// <summary>
        /// 验证商品是否存在
        /// </summary>
        /// <param name="codeID">条码</param>
        /// <param name="strType">品类或品牌</param>
        /// <returns></returns>
        public bool ExistGoods(string codeID, string strType)
        {
            // codeID and strType go through untouched; strType selects category or brand as the
            // parameter docs state.
            return _dal.ExistGoods(codeID, strType);
        }

        /// <summary>
        /// 获取商品品类或品牌信息
        /// </summary>
        /// <param name="codeID">条码</param>
        /// <param name="strType">品类或品牌</param>
        /// <param name="clsGrant">品类管理范围</param>
        /// <param name="brandGrant">品牌管理范围</param>
        /// <returns></returns>
        public DataTable GetGoodsClsBrandInfo(string codeID, string strType, string clsGrant, string brandGrant)
        {
            return _dal.GetGoodsClsBrandInfo(codeID, strType, clsGrant, brandGrant);
        }

        /// <summary>
        /// 获取商品信息（商品名称、品类等）
        /// </summary>
        /// <param name="strItemNo">商品编号</param>
        /// <returns></returns>
        public DataTable GetGoodsInfo(string strItemNo)
        {
            // A null strItemNo throws at Split; an empty string still yields one piece, the empty
            // string.
            string[] strItemNoS = strItemNo.Split(',');
            string strpara = "";
            foreach (string item in strItemNoS)
            {
                // Each piece is wrapped in single quotes with embedded quotes doubled, and pieces
                // are joined with commas. For example, "A01,B'2" becomes 'A01','B''2'. Pieces are
                // not trimmed, so "A01, B02" keeps the space inside ' B02', and an empty input
                // gives ''.
                strpara += (strpara == "" ? "" : ",") + "'" + item.Replace("'", "''") + "'";
            }
            return _dal.GetGoodsInfo(strpara);
        }


        /// <summary>
        /// 礼品券查询
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public PagingBase GetList(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.GetList(pageModel, conditions);
        }

        /// <summary>
        /// 根据礼品券号查个券名称
        /// </summary>
        /// <param name="giftNo">券号</param>
        /// <returns>个券名称</returns>
        public DataTable SelectById(string giftNo)
        {
            return _dal.SelectById(giftNo);
        }

        /// <summary>
        /// 根据礼品券号取可发放门店
        /// </summary>
        /// <param name="giftNo">券号</param>
        /// <param name="operId">当前操作员</param>
        /// <param name="isAreaLogin">是否区域管理员登录</param>
        /// <returns></returns>
        public DataTable LoadSendBranchList(string giftNo, string operId, bool isAreaLogin)
        {
            return _dal.LoadSendBranchList(giftNo, operId, isAreaLogin);
        }

        /// <summary>
        /// 根据生成的礼品券号获取礼品券号
        /// </summary>
        /// <param name="certCode"></param>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public string GetCertCodeByBar(string certCode, string beginDate, string endDate)
        {
            // beginDate and endDate stay strings; no date parsing or checking happens in this
            // layer.
            return _dal.GetCertCodeByBar(certCode, beginDate, endDate);
        }

        /// <summary>
        /// 根据找到的礼品券号检查效力
        /// </summary>
        /// <param name="certCode"></param>
        /// <returns></returns>
        public string GetCertSBByCertCode(string certCode)
        {
            return _dal.GetCertSBByCertCode(certCode);
        }
        /// <summary>
        /// 检查券上送表是否存在此礼品券号
        /// </summary>
        /// <param name="certCode"></param>
        /// <returns></returns>
        public bool EnSend(string certCode)
        {
            return _dal.EnSend(certCode);
        }
        /// <summary>
        /// 礼品券检查并插入
        /// </summary>
        /// <param name="model">单位卷实体模型</param>
        /// <returns></returns>
        public int CheckAndInsert(t_rm_gift_certificate model)
        {
            // Both the check and the insert happen inside the single DAL call; its int result is
            // returned unchanged.
            return _dal.CheckAndInsert(model);
        }
        /// <summary>
        /// 批量检查派发礼品券号
        /// </summary>
        /// <param name="gift_No">List</param>
        /// <returns></returns>
        public bool BatchCheckGiftNo(string gift_No)
        {
            // The numbers arrive as a single string and are passed on without any splitting or
            // parsing here.
            return _dal.BatchCheckGiftNo(gift_No);
        }
        /// <summary>
        /// 检查派发礼品券号
        /// </summary>
        /// <param name="gift_No"></param>
        /// <returns></returns>
        public bool CheckGiftNo(string gift_No)
        {
            return _dal.CheckGiftNo(gift_No);
        }

        /// <summary>
        /// 查询礼品券状态
        /// </summary>
        /// <param name="gift_No"></param>
        /// <returns></returns>
        public string GetGiftNoStatus(string gift_No)
        {
            return _dal.GetGiftNoStatus(gift_No);
        }
        #region 批量发送

        /// <summary>
        /// 是否存在没发送的券
        /// </summary>
        /// <param name="strGiftType"></param>
        /// <returns></returns>
        public bool IsExsistGift(string strGiftType)
        {
            return _dal.IsExsistGift(strGiftType);

        }
        /// <summary>
        /// 批量发礼品券是是否重复使用
        /// </summary>
        /// <param name="strGiftNo"></param>
        /// <returns></returns>
        public bool IsExsistUsedGiftNo(string strGiftNo)
        {
            return _dal.IsExsistUsedGiftNo(strGiftNo);
        }


        /// <summary>
        /// 更新礼品券收发标志
        /// </summary>
        /// <param name="model">单位券实体模型</param>
        /// <returns></returns>
        public int UpdateModel(t_rm_gift_certificate model)
        {
            return _dal.UpdateModel(model);
        }

        /// <summary>
        /// 批量修改礼品卷档收发信息
        /// </summary>
        /// <param name="giftList">券实体List</param>
        /// <returns></returns>
        public int BatchUpdate(List<t_rm_gift_certificate> giftList)
        {
            // The whole list goes to the DAL in one call and its count is returned; an empty list
            // is passed on as is.
            return _dal.BatchUpdate(giftList);
        }



        #endregion

        #region 礼品券设定
        /// <summary>
        /// 礼品卷设定修改查询
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public PagingBase GetGiftCertList(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            // This and GetGiftCertListOther take the same paging model and conditions but call
            // different DAL queries.
            return _dal.GetGiftCertList(pageModel, conditions);
        }
        /// <summary>
        /// 礼品卷档查询
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public PagingBase GetGiftCertListOther(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.GetGiftCertListOther(pageModel, conditions);
        }


        /// <summary>
        /// 查询面额券的门店限制信息
        /// </summary>
        /// <param name="conditions">查询条件</param>
        /// <returns></returns>
        public DataTable GetLimitSendBranchList(Dictionary<string, string> conditions)
        {
            return _dal.GetLimitSendBranchList(conditions);
        }
        /// <summary>
        /// Overload keyed by certificate code, operator and area-login flag instead of a conditions
        /// dictionary; all three go to the matching DAL overload.
        /// </summary>
        public DataTable GetLimitSendBranchList(string certCode, string operId, bool isAreaLogin)
        {
            return _dal.GetLimitSendBranchList(certCode, operId, isAreaLogin);
        }

        /// <summary>
        /// 查询面额券的门店限制信息
        /// </summary>
        /// <param name="conditions">查询条件</param>
        /// <returns></returns>
        public DataTable GetLimitUseBranchList(Dictionary<string, string> conditions)
        {
            // Use-branch limits and, below, goods limits are read through separate DAL calls, each
            // taking the same kind of conditions dictionary.
            return _dal.GetLimitUseBranchList(conditions);
        }

        /// <summary>
        /// 查询面额劵的商品限制信息
        /// </summary>
        /// <param name="conditions">查询条件</param>
        /// <returns></returns>
        public DataTable GetLimitGoodsList(Dictionary<string, string> conditions)
        {
            return _dal.GetLimitGoodsList(conditions);
        }

        /// <summary>
        /// 根据劵号查询补发信息
        /// </summary>
        /// <param name="certCode"></param>
        /// <returns></returns>
        public DataRow GetPGiftCertForPromote(string certCode)
        {
            // Only an exact single-row result is returned. No row and more than one row both give
            // null, so callers must test for null before reading columns.
            DataTable tbl = _dal.GetGiftCertInfo(certCode);
            if (tbl.Rows.Count == 1)
            {
                return tbl.Rows[0];
            }
            return null;
        }


        /// <summary>
        /// 检查面额劵是否存在基本信息
        /// </summary>
        /// <param name="certCode"></param>
        /// <returns></returns>
        public bool CertInfoExists(string certCode)
        {

            // Existence is decided entirely by the DAL; ExistCert and IsExsistCertCode below call
            // other DAL methods for their checks.
            return _dal.CertInfoExists(certCode);
        }


        /// <summary>
        /// 获获取面额劵的基本信息
        /// </summary>
        /// <param name="certCode"></param>
        /// <returns></returns>
        public t_rm_giftcert_baseinfo GetGiftCertModel(string certCode)
        {

            // Always returns a model. It is filled from the stored definition when the code
            // exists, otherwise it is a fresh model carrying only a proposed next code.
            t_rm_giftcert_baseinfo model = new t_rm_giftcert_baseinfo();
            DataTable returntbl = _dal.GetGiftCertInfo(certCode);
            if (returntbl.Rows.Count > 0)
            {
                model.cert_code = returntbl.Rows[0]["cert_code"].ToString().Trim();
                model.send_status = returntbl.Rows[0]["send_status"].ToString().Trim();
                model.memo = returntbl.Rows[0]["memo"].ToString().Trim();

                model.cert_type = returntbl.Rows[0]["cert_type"].ToString().Trim();
                // Numeric columns are read via ToString and Convert, so each must hold a numeric
                // value for the conversion to succeed.
                model.cert_amt = Convert.ToDecimal(returntbl.Rows[0]["cert_amt"].ToString().Trim());

                model.pre_nums = Convert.ToInt32(returntbl.Rows[0]["pre_nums"].ToString().Trim());
                model.validity_type = returntbl.Rows[0]["validity_type"].ToString().Trim();
                // The two dates are optional. A blank begin_date or end_date leaves that model
                // property at its default instead of being parsed.
                if (returntbl.Rows[0]["begin_date"].ToString().Trim() != "")
                {
                    model.begin_date = Convert.ToDateTime(returntbl.Rows[0]["begin_date"].ToString().Trim());
                }

                if (returntbl.Rows[0]["end_date"].ToString().Trim() != "")
                {
                    model.end_date = Convert.ToDateTime(returntbl.Rows[0]["end_date"].ToString().Trim());
                }

                model.start_day = Convert.ToInt32(returntbl.Rows[0]["start_day"].ToString().Trim());
                model.validity_day = Convert.ToInt32(returntbl.Rows[0]["validity_day"].ToString().Trim());
                model.week = returntbl.Rows[0]["week"].ToString().Trim();
                model.limituse_day = Convert.ToInt32(returntbl.Rows[0]["limituse_day"].ToString().Trim());

                model.limitget_day = Convert.ToInt32(returntbl.Rows[0]["limitget_day"].ToString().Trim());
                model.limitget_all = Convert.ToInt32(returntbl.Rows[0]["limitget_all"].ToString().Trim());

                model.consume_amt = Convert.ToDecimal(returntbl.Rows[0]["consume_amt"].ToString().Trim());
                model.limit_sendbranch = returntbl.Rows[0]["limit_sendbranch"].ToString().Trim();

                model.limit_usebranch = returntbl.Rows[0]["limit_usebranch"].ToString().Trim();
                model.limit_goods = returntbl.Rows[0]["limit_goods"].ToString().Trim();
                model.limit_goodstype = returntbl.Rows[0]["limit_goodstype"].ToString().Trim();
                // limit_use_num is the only column here with an explicit DBNull test; a null value
                // maps to 0.
                model.limit_use_num = returntbl.Rows[0]["limit_use_num"] == DBNull.Value? 0:Convert.ToInt32(returntbl.Rows[0]["limit_use_num"].ToString().Trim());
                model.cert_clsno = returntbl.Rows[0]["cert_clsno"].ToString().Trim();
                model.share_type = returntbl.Rows[0]["share_type"].ToString().Trim();
            }
            else
            {
                // New code = stored maximum + 1, padded to at least four digits. For example,
                // "0041" gives 42 and then "0042". 9999 gives "10000", because the format only
                // sets a minimum width.
                string strmaxcertcode = _dal.GetMaxCertCode();
                int icertcode = Convert.ToInt32(strmaxcertcode) + 1;
                model.cert_code = icertcode.ToString("0000");
            }
            return model;
        }


        /// <summary>
        /// 查询过滤用券异地门店
        /// </summary>
        /// <param name="certCode"></param>
        /// <param name="branchNo"></param>
        /// <returns></returns>
        public bool GetGiftCertloignBranch(string certCode, string branchNo)
        {
            return _dal.GetGiftCertloignBranch(certCode, branchNo);
        }

        /// <summary>
        /// 查询面额劵多劵共享供应商数据
        /// </summary>
        /// <param name="certCode"></param>
        /// <returns></returns>
        public DataTable GetSupcustShareData(string certCode)
        {
            return _dal.GetSupcustShareData(certCode);
        }

        /// <summary>
        /// 获取面额劵的基本设置
        /// </summary>
        /// <param name="certCode"></param>
        /// <returns></returns>
        public t_rm_giftcert_genset GetGiftCertGenSetModel(string certCode)
        {
            // Unlike GetGiftCertModel, this returns null when no generation-rule row exists, so
            // callers must handle null.
            t_rm_giftcert_genset model = null;
            DataTable returntbl = _dal.GetGiftCertGenSet(certCode);
            if (returntbl.Rows.Count > 0)
            {
                model = new t_rm_giftcert_genset();
                model.cert_code = returntbl.Rows[0]["cert_code"].ToString().Trim();
                model.gen_type = returntbl.Rows[0]["gen_type"].ToString().Trim();
                model.prefix = returntbl.Rows[0]["prefix"].ToString().Trim();
                model.prefix_type = returntbl.Rows[0]["prefix_type"].ToString().Trim();
                // random_num and step become ints, while start_no and suffiex stay strings, so
                // leading zeros in start_no are kept.
                model.random_num = Convert.ToInt32(returntbl.Rows[0]["random_num"].ToString().Trim());
                model.start_no = (returntbl.Rows[0]["start_no"].ToString().Trim());
                model.step = Convert.ToInt32(returntbl.Rows[0]["step"].ToString().Trim());
                model.suffiex = (returntbl.Rows[0]["suffiex"].ToString().Trim());

            }

            return model;
        }


        /// <summary>
        /// 保存券规则设置
        /// </summary>
        /// <param name="model">保存的实体</param>
        /// <param name="set">券生成规则</param> 
        /// <param name="arrSendBranchs">发送门店List</param>
        /// <param name="arrUseBranchs">可用门店List</param>
        /// <param name="arrGoodsNo">可用商品List</param>
        /// <param name="isNew">是否新增</param>
        /// <param name="arrShareSupcust">共享供应商listl</param>
        /// <returns></returns>
        public bool SaveCertBaseInfo(t_rm_giftcert_baseinfo model, t_rm_giftcert_genset set, ArrayList arrSendBranchs,
                                     Dictionary<string, decimal> arrUseBranchs, ArrayList arrGoodsNo,
                                     Dictionary<string, decimal> arrShareSupcust, bool isNew)
        {
            // The rule, its generation set and the branch, goods and supplier collections are all
            // saved by one DAL call. This layer does not inspect or validate any of them, and the
            // bool is the DAL's own result.
            return _dal.SaveCertBaseInfo(model, set, arrSendBranchs, arrUseBranchs, arrGoodsNo, arrShareSupcust, isNew);
        }

        /// <summary>
        /// 检查是否存在新增的券
        /// </summary>
        /// <param name="certCode">优惠券号</param>
        /// <returns></returns>
        public bool ExistCert(string certCode)
        {
            return _dal.ExistCert(certCode);
        }
        /// <summary>
        /// 删除券基本设置
        /// </summary>
        /// <param name="cert_code">优惠券号</param>
        public int DeleteCertSet(string cert_code)
        {
            // The count from the DAL is returned unchanged.
            int ret = 0;
            ret = _dal.DeleteCertSet(cert_code);
            return ret;
        }
        /// <summary>
        /// 检验券定义表是否存在优惠券号
        /// </summary>
        /// <param name="certCode"></param>
        /// <returns></returns>
        public bool IsExsistCertCode(string certCode)
        {
            // Separate from ExistCert and CertInfoExists; each calls its own DAL method, so pick
            // the one that matches the check you need.
            return _dal.IsExsistCertCode(certCode);
        }
        /// <summary>
        /// 判断优惠券是否已生成券号
        /// </summary>
        /// <param name="certCode"></param>
        /// <returns></returns>
        public bool CertCodeIsExsistGiftNo(string certCode)
        {
            return _dal.CertCodeIsExsistGiftNo(certCode);
        }

        /// <summary>
        /// 获取基本信息信息
        /// </summary>
        /// <param name="loginBranchNo">登录门店</param>
        /// <param name="loginOperID">操作员</param>
        /// <param name="isAreaLogin">是否区域登录（true：区域管理员登录，false:非区域管理员登录）</param>
        /// <returns></returns>
        public DataTable GetAllCertBaseInfo(string loginBranchNo, string loginOperID, bool isAreaLogin)
        {
            return _dal.GetAllCertBaseInfo(loginBranchNo, loginOperID, isAreaLogin);
        }

        /// <summary>
        /// 获取基本信息信息
        /// </summary>
        /// <param name="loginBranchNo">登录门店</param>
        /// <param name="loginOperID">操作员</param>
        /// <param name="isAreaLogin">是否区域登录（true：区域管理员登录，false:非区域管理员登录）</param>
        /// <param name="certClsNo">券类型编号，null代表查所有的券类型</param>
        /// <returns></returns>
        public DataTable GetAllCertBaseInfo(string loginBranchNo, string loginOperID, bool isAreaLogin, string certClsNo,
                                            string type = "0")
        {
            // type defaults to "0" when the caller omits it; all five values go to the DAL
            // overload unchanged.
            return _dal.GetAllCertBaseInfo(loginBranchNo, loginOperID, isAreaLogin, certClsNo, type);
        }

        /// <summary>
        /// 查询会员卡列表分页
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public PagingBase GetCertNoList(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.GetCertNoList(pageModel, conditions);
        }

        /// <summary>
        /// 查询会员资料（非分页）
        /// </summary>
        /// <param name="conditions"></param>
        /// <param name="loginBranchNo"></param>
        /// <param name="isVipOnly"></param>
        /// <param name="vipManageByArea"></param>
        /// <param name="isAreaLogin"></param>
        /// <param name="areaNo"></param>
        /// <param name="currentBranchTradeType"></param>
        /// <returns></returns>
        public DataTable GetVipInfoList(Dictionary<string, string> conditions, string loginBranchNo, string isVipOnly,
                                        string vipManageByArea, bool isAreaLogin, string areaNo,
                                        string currentBranchTradeType)
        {
            return _dal.GetVipInfoList(conditions, loginBranchNo, isVipOnly, vipManageByArea, isAreaLogin, areaNo,
                                       currentBranchTradeType);
        }

        /// <summary>
        /// 查询会员资料
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="conditions"></param>
        /// <param name="loginBranchNo"></param>
        /// <param name="isVipOnly"></param>
        /// <param name="vipManageByArea"></param>
        /// <param name="isAreaLogin"></param>
        /// <param name="areaNo"></param>
        /// <param name="currentBranchTradeType"></param>
        /// <param name="isImportNo">是否批量卡号派发</param>
        /// <returns></returns>
        public PagingBase GetVipInfoPage(PagingBase pageModel, Dictionary<string, string> conditions, string loginBranchNo,
                                         string isVipOnly, string vipManageByArea, bool isAreaLogin, string areaNo,
                                         string currentBranchTradeType, bool isImportNo)
        {
            // Takes the same filter arguments as GetVipInfoList plus the page model and
            // isImportNo, all forwarded in order.
            return _dal.GetVipInfoPage(pageModel, conditions, loginBranchNo, isVipOnly, vipManageByArea, isAreaLogin,
                                       areaNo, currentBranchTradeType, isImportNo);
        }
        /// <summary>
        /// 检查发放数量是否超出预发数量
        /// </summary>
        /// <param name="certCode"></param>
        /// <param name="addNums"></param>
        /// <returns>True：超出，False：未超出</returns>
        public bool IsOutPreNums(string certCode, int addNums)
        {
            // Stays false when the certificate code is unknown, because the comparison is only
            // made when a definition row exists.
            bool blnflag = false;
            DataTable returntbl = _dal.GetGiftCertInfo(certCode);
            if (returntbl.Rows.Count > 0)
            {
                // The current sent count is fetched before pre_nums is inspected, so the query
                // runs even when the cap is 0.
                int nowSendNums = _dal.GetNowSendNums(certCode);
                int preNums = Convert.ToInt32(returntbl.Rows[0]["pre_nums"].ToString().Trim());
                // pre_nums 0 means no cap, so the result stays false whatever is already sent.
                if (preNums == 0)
                {
                    blnflag = false;
                }
                else if (nowSendNums + addNums > preNums)
                {
                    blnflag = true;
                }
            }
            return blnflag;
        }
        /// <summary>
        /// 检查该会员当日领用是否超出限制
        /// </summary>
        /// <param name="certCode"></param>
        /// <param name="cardID"></param>
        /// <param name="giftCertNo"></param>
        /// <param name="addNums"></param>
        /// <returns></returns>
        public bool IsOutMemberDayGet(string certCode, string cardID, string giftCertNo, int addNums)
        {
            bool blnflag = false;
            DataTable returntbl = _dal.GetGiftCertInfo(certCode);
            // Stays false for an unknown certificate code.
            if (returntbl.Rows.Count > 0)
            {
                int limitgetDay = Convert.ToInt32(returntbl.Rows[0]["limitget_day"].ToString().Trim());
                // limitget_day 0 disables the daily limit, and the per-card count query is
                // skipped.
                if (limitgetDay == 0)
                {
                    blnflag = false;
                }
                else
                {
                    int dayGetNums = _dal.GetMemberDayGetNums(certCode, cardID, giftCertNo);
                    // Example: limit 2, the card took 1 today, asking for 2 more: 1 + 2 = 3 > 2,
                    // so true. Asking for 1 gives 2, so false.
                    if (dayGetNums + addNums > limitgetDay)
                    {
                        blnflag = true;
                    }
                }
            }
            return blnflag;
        }
        /// <summary>
        /// 检查该会员是否领用
        /// </summary>
        /// <param name="certCode"></param>
        /// <param name="cardID"></param>
        /// <param name="giftCertNo"></param>
        /// <param name="addNums"></param>
        /// <returns></returns>
        public bool IsOutMemberAllGet(string certCode, string cardID, string giftCertNo, int addNums)
        {
            bool blnflag = false;
            DataTable returntbl = _dal.GetGiftCertInfo(certCode);
            // Stays false for an unknown certificate code.
            if (returntbl.Rows.Count > 0)
            {
                // limitget_all 0 disables the overall per-card limit and skips the count query.
                int limitgetAll = Convert.ToInt32(returntbl.Rows[0]["limitget_all"].ToString().Trim());
                if (limitgetAll == 0)
                {
                    blnflag = false;
                }
                else
                {
                    int AllGetNums = _dal.GetMemberAllGetNums(certCode, cardID, giftCertNo);
                    // Example: limit 1, 1 already taken, 1 more requested: 2 > 1, so true.
                    if (AllGetNums + addNums > limitgetAll)
                    {
                        blnflag = true;
                    }
                }
            }
            return blnflag;
        }
        /// <summary>
        /// 检查全发券是否有未发送的券号
        /// </summary>
        /// <param name="strGiftNos"></param>
        /// <param name="allNums"></param>
        /// <returns></returns>
        public int GetNoSendGiftNoNums(string strGiftNos, int allNums)
        {
            // Unsent count = allNums minus the sent count from the DAL, e.g. 50 − 48 = 2. If the
            // DAL counts more than allNums, the result is negative.
            int hasSendNums = _dal.GetSendedGiftNoNums(strGiftNos);
            return allNums - hasSendNums;
        }
        /// <summary>
        /// 取得最大的劵号
        /// </summary>
        /// <param name="strGiftCertRule"></param>
        /// <param name="giftCertLen"></param>
        /// <param name="numStartNo"></param>
        /// <param name="numLen"></param>
        /// <returns></returns>
        public long GetMaxGiftCertNo(string strGiftCertRule, int giftCertLen, int numStartNo, int numLen)
        {
            // The rule, total length, and start position and length of the numeric part all go to
            // the DAL, and its long value is returned unchanged.
            long largestgiftno = _dal.GetMaxGiftCertNo(strGiftCertRule, giftCertLen, numStartNo, numLen);
            return largestgiftno;
        }

        /// <summary>
        /// 查询券列表（分页）
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="conditions"></param>
        /// <param name="rdType"></param>
        /// <returns></returns>
        public PagingBase GetGiftNoList(PagingBase pageModel, Dictionary<string, string> conditions, string rdType)
        {
            // rdType is forwarded as a plain string alongside the paging model and conditions.
            return _dal.GetGiftNoList(pageModel, conditions, rdType);
        }

        /// <summary>
        /// 查询单张券的使用情况
        /// </summary>
        /// <param name="flowNo"></param>
        /// <param name="cardId"></param>
        /// <returns></returns>
        public DataTable GetGiftCertInfoList(string flowNo, string cardId)
        {
            return _dal.GetGiftCertInfoList(flowNo, cardId);
        }
        /// <summary>
        /// 查询可补发的券号
        /// </summary>
        /// <returns></returns>
        public DataTable GetCertClsByGiftCertUse()
        {
            // Takes no arguments; the DAL alone decides which rows come back.
            return _dal.GetCertClsByGiftCertUse();
        }

        /// <summary>
        /// 查询会员卡列表分页
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public PagingBase GetCustCertNoList(PagingBase pageModel, Dictionary<string, string> conditions)
        {
            return _dal.GetCustCertNoList(pageModel, conditions);
        }
        /// <summary>
        /// 查询散户明细（分页）
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="conditions"></param>
        /// <param name="loginBranchNo"></param>
        /// <param name="isVipOnly"></param>
        /// <param name="vipManageByArea"></param>
        /// <param name="isAreaLogin"></param>
        /// <param name="areaNo"></param>
        /// <param name="currentBranchTradeType"></param>
        /// <returns></returns>
        public PagingBase GetCustInfoPage(PagingBase pageModel, Dictionary<string, string> conditions, string loginBranchNo,
                                          string isVipOnly, string vipManageByArea, bool isAreaLogin, string areaNo,
                                         string currentBranchTradeType)
        {
            return _dal.GetCustInfoPage(pageModel, conditions, loginBranchNo, isVipOnly, vipManageByArea, isAreaLogin,
                                       areaNo, currentBranchTradeType);
        }
        #endregion

    }
}
