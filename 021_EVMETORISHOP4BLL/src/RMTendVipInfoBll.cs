/*
 * Manages directed low-price items on a VIP card and the price-difference and exchange sheets
 * built on them. InTendVipInfo inserts or updates each submitted item, then calls the DAL to
 * delete the card's items that are left out of the list. InFillTendInfo and UpFillTendInfo fill in
 * sheet numbers, unit prices and sheet totals on the header and detail models before passing them
 * to the DAL. New sheet numbers come from CommonBLL.GetSheetNo with the prefix CF or CV. The other
 * methods pass queries, approval, payment flow and item-list upkeep to one RMTendVipInfoDal
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;
namespace EVMETOR.ISHOP4.BLL
{
		///<summary>
		///RMTENDVIPINFO Bll
		///</summary>
	public class RMTendVipInfoBll : ICommBll
	{
        /// <summary>
        /// Every method here reaches the database through this one DAL instance.
        /// </summary>
        RMTendVipInfoDal _dal = new RMTendVipInfoDal();

        #region ICommBll 成员
        #region 默认添加修改删除等common方法
        public bool Exists(string card_id, string card_no, string item_no)
        {
            return _dal.Exists(card_id, card_no, item_no);
        }
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        public int Insert(ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        public int Delete(string card_id, string card_no, string item_no)
        {
            return _dal.Delete(card_id, card_no, item_no);
        }
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        public DataTable Select()
        {
            return _dal.Select();
        }
        #endregion
        #endregion


        /// <summary>
        /// 进入【定向低价商品】表
        /// </summary>
        public bool InTendVipInfo(string card_id, string card_no, List<t_rm_tend_vip_info> list)
        {
            // Collects the submitted item numbers as a quoted, comma-separated list, so items A
            // and B give 'A','B'; the list goes to DelTendVipInfo after the loop.
            StringBuilder sb = new StringBuilder();
            foreach (t_rm_tend_vip_info model in list)
            {
                if (sb.Length <= 0)
                {
                    sb.AppendFormat("'{0}'", EscapeSql(model.item_no));
                }
                else
                {
                    sb.AppendFormat(",'{0}'", EscapeSql(model.item_no));
                }
                // Existence is checked with the model's own card id and card number, while the
                // final delete uses the method parameters, so both must name the same card.
                if (!_dal.Exists(model.card_id, model.card_no, model.item_no))
                {   //没有数据则新增
                    _dal.InTendVipInfo(model);
                }
                else
                {
                    _dal.UpTendVipInfo(model);
                }
            }
            //删除不报名的商品
            _dal.DelTendVipInfo(card_id, card_no,sb.ToString());
            // Returns true whenever no exception is thrown; the results of the insert, update and
            // delete calls are not examined.
            return true;
        }

        /// <summary>
        /// Uses the same quoting as RMPlanMasterBll: each single quote is doubled, so a'b becomes
        /// a''b, and null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 更新【定向低价商品】表
        /// </summary>
        public int UpTendVipInfo(t_rm_tend_vip_info mod)
        {
            return _dal.UpTendVipInfo(mod);
        }

        /// <summary>
        /// 获取VIP卡定向低价记录
        /// </summary>
        public DataTable GetTendVipInfoList(string card_id, string card_no, bool isExpired = true)
        {
            return _dal.GetTendVipInfoList(card_id, card_no,isExpired);
        }
        
        /// <summary>
        /// 获取vip类型定向记录表
        /// </summary>
        public DataTable GetTendVipTypeItemInfo(string card_id, string item_no)
        {
            return _dal.GetTendVipTypeItemInfo(card_id, item_no);
        }

        /// <summary>
        /// 是否商品在VIP定向范围内
        /// </summary>
        /// <returns>&lt; 0 表示不在定向范围内，&gt;=0 为剩余可兑换数量</returns>
        public int GetTendVipNum(string card_id, string itemNo)
        {
            return _dal.GetTendVipNum(card_id, itemNo);
        }

        public t_rm_tend_vip_info GetTendVipInfo(string card_id, string card_no, string item_no)
        {
            return _dal.GetTendVipInfo(card_id, card_no, item_no);
        }

        /// <summary>
        /// 获取需要补差的VIP卡定向低价记录
        /// </summary>
        public DataTable GetFillTendVipInfo(string card_id, string card_no)
        {
            // Same result as GetTendVipInfoList with isExpired set to true.
            DataTable dt = _dal.GetTendVipInfoList(card_id, card_no, true);
            return dt;
        }

        /// <summary>
        /// 新建【补差单主表】【补差单明细表】
        /// </summary>
        public string InFillTendInfo(string TranNO,t_rm_tend_vip_conver_master mod, List<t_rm_tend_vip_conver_detail> detailList)
        {
            // TranNO must not be null, because Equals is called on it; any value other than CF or
            // CV returns null without touching the models.
            if (TranNO.Equals("CF"))
            {         
                // The new sheet number is written to the header and to every detail row before
                // saving, so all rows share it.
                string sheetNo = CommonBLL.GetSheetNo("CF",mod.oper_id);
                mod.sheet_no = sheetNo;
                foreach (t_rm_tend_vip_conver_detail d in detailList)
                {
                    d.sheet_no = sheetNo;
                    // Unit price is (this amount + earlier amount) / (this quantity + earlier
                    // quantity), so num1 30, old_amt 20, real_qty 3 and old_qty 2 give 50 / 5 =
                    // 10. A combined quantity of exactly zero skips the price, which avoids
                    // dividing by zero; a null sum enters the branch, and the lifted division
                    // yields null.
                    decimal? check_qty = d.real_qty + d.old_qty;
                    if (check_qty.GetValueOrDefault() != 0 || !check_qty.HasValue)
                    {
                        d.sale_price = (d.num1 + d.old_amt) / (d.real_qty + d.old_qty);//含有非零，NULL，计算售价
                    }
                    // sheet_amt adds each row's num1 on top of the value the header already
                    // carries.
                    mod.sheet_amt = mod.sheet_amt + d.num1;
                }
                if (_dal.InFillTendInfo(mod,detailList))
                {
                    return sheetNo;
                }
                
            }
            else if (TranNO.Equals("CV"))
            {
                // CV sheets only get a sheet number; sale_price and sheet_amt keep the values the
                // caller supplied.
                string sheetNo = CommonBLL.GetSheetNo("CV",mod.oper_id);
                mod.sheet_no = sheetNo;
                foreach (t_rm_tend_vip_conver_detail d in detailList)
                {
                    d.sheet_no = sheetNo;
                }

                if (_dal.InFillTendInfo(mod,detailList))
                {
                    return sheetNo;
                }
            }
            // Also returns null when the DAL reports that the insert failed.
            return null;
        }

        /// <summary>
        /// 更新【补差单主表】【补差单明细表】
        /// </summary>
        public bool UpFillTendInfo(string TranNO,t_rm_tend_vip_conver_master mod, List<t_rm_tend_vip_conver_detail> detailList)
        {
            // Reuses the header's existing sheet number, and TranNO is never read in this method.
            foreach (t_rm_tend_vip_conver_detail d in detailList)
            {
                d.sheet_no = mod.sheet_no;
                // The price here uses only this row's values, so num1 40 with real_qty 4 gives 10.
                // A zero quantity skips the price, and a null quantity gives a null result.
                if (d.real_qty.GetValueOrDefault() != 0 || !d.real_qty.HasValue)
                {
                    d.sale_price = (d.num1 / d.real_qty);
                }
                // Adds up num1 the same way as InFillTendInfo, starting from the header's current
                // sheet_amt.
                mod.sheet_amt = mod.sheet_amt + d.num1;
            }
            return _dal.UpFillTendInfo(mod, detailList);
        }

        /// <summary>
        /// 审批【定向补差单１】及【定向补差单２】
        /// </summary>
        public bool AppTendSheet(string TranNO, string SheetNO, string OperID)
        {
            return _dal.AppTendSheet(TranNO,SheetNO, OperID);
        }

        /// <summary>
        /// 记录明细流水【收款流水表】
        /// </summary>
        public bool InTendVipPayFlow(string branchNo, string Saleman, string oper_id, string flowNO, string cardId, string cardNo, string payWay, decimal payAmt, string voucherNo)
        {
            try
            {
                // Exceptions from the DAL reach the caller, because the catch only rethrows them.
                return _dal.InTendVipPayFlow(branchNo, Saleman, oper_id, flowNO, cardId, cardNo, payWay, payAmt, voucherNo);
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }


        /// <summary>
        /// 获取补差单主表
        /// </summary>
        /// <param name="TranNO">补差TranNO==补差单据号，换购TranNO==换购单据号</param>
        public DataTable GetAllTendInfoConverMaster(string TranNO)
        {
            return _dal.GetAllTendInfoConverMaster(TranNO);
        }

        /// <summary>
        /// 按照要求添加
        /// </summary>
        public t_rm_tend_vip_conver_master GetFillTendInfo(string SheetNO)
        {
            return _dal.GetFillTendInfo(SheetNO);
        }

        /// <summary>
        /// 按照要求添加
        /// </summary>
        public DataTable GetFillTendDetailInfo(string SheetNO)
        {
            return _dal.GetFillTendDetailInfo(SheetNO);
        }


          /// <summary>
        /// 是否存在【定向补差单1】，存在
        /// </summary>
        /// <returns>待审批单据编号</returns>
        public string ExistsNoAppTendSheet(string CardID, string CardNO)
        {
            return _dal.ExistsNoAppTendSheet(CardID,CardNO);
        }

        /// <summary>
        /// 删除补差单号
        /// </summary>
        public bool DelTendSheetNO(string SheetNO)
        {
            return _dal.DelTendSheetNO(SheetNO);
        }


        /// <summary>
        /// 获取补差单或者换购单数据
        /// </summary>
        public PagingBase GetTendInfo(string TranNO,string Key, PagingBase pageModel)
        {
 	        return _dal.GetTendInfo( TranNO, Key, pageModel);
        }

        /// <summary>
        /// 判断单据是否提交
        /// </summary>
        /// <returns>True(提交),False(未提交)</returns>
        public bool IsSheetNOApprove(string SheetNO)
        {
            return _dal.IsSheetNOApprove(SheetNO);
        }

        /// <summary>
        /// 定向补差记录
        /// </summary>
        public DataTable GetFillRecord(DateTime StartDate, DateTime EndDate, string CardID)
        {
            return _dal.GetFillRecord(StartDate, EndDate, CardID);
        }

        /// <summary>
        /// 换购低价记录
        /// </summary>
        public DataTable GetChangeRecord(DateTime StartDate, DateTime EndDate, string CardID)
        {
            return _dal.GetChangeRecord(StartDate, EndDate, CardID);
        }


        /// <summary>
        /// 获取账户窜货申请、导购窜货添加商品展示信息
        /// </summary>
        /// <param name="card_Type">卡类型</param>
        public DataTable GetVipLvItemList(string card_Type)
        {
            return _dal.GetVipLvItemList(card_Type);
        }

        /// <summary>
        /// 判断商品是否存在于卡会员等级商品数据库中
        /// </summary>
        public int IsExistVipLvItem(string cardType, string itemNo)
        {
            // The int result comes straight from the DAL; the overload below takes only the card
            // type and returns a DataTable.
            return _dal.IsExistVipLvItem(cardType, itemNo);
        }

        public DataTable IsExistVipLvItem(string cardType)
        {
            return _dal.IsExistVipLvItem(cardType);
        }

        /// <summary>
        /// 根据CardType查询是否存在定向补差商品数据
        /// </summary>
        public bool IsExistsTendItemNo(string cardType)
        {
            return _dal.IsExistsTendItemNo(cardType);
        }

        public DataTable GetTendItemno(string cardType)
        {
            return _dal.GetTendItemno(cardType);
        }

        /// <summary>
        /// insertItem and deleteItem are strings passed through unchanged, and their format is set
        /// by the DAL.
        /// </summary>
        public int OperTendItemList(string card_type, string insertItem, string deleteItem)
        {
            return _dal.OperTendItemList(card_type, insertItem, deleteItem);
        }

        public int DeleteTendItemList(string card_type)
        {
            return _dal.DeleteTendItemList(card_type);
        }
    }
}
