/*
 * Gives the distribution-guide screens and batch jobs one object through which to query
 * replenishment data, check for and write delivery batch rows, adjust per-item batch quantities
 * and create sheets from batches. Every method hands its arguments unchanged to the SendGuideDal
 * held in _dal and returns the DAL's value as is. Dates, quantities and codes therefore arrive as
 * strings and are neither parsed nor checked here. This class enforces no order between these
 * calls, so any sequencing is up to the caller.
 */
namespace EVMETOR.ISHOP4.BLL
{
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using EVMETOR.Common;
    using EVMETOR.ISHOP4.DAL;
    using EVMETOR.ISHOP4.MODEL;
    using EVMETOR.ISHOP4.MODEL.Common;

    public class SendGuideBll
    {
        /// <summary>
        /// Created once per SendGuideBll object and shared by all its methods; it is the only state
        /// the class holds, so two SendGuideBll objects use two separate DAL instances.
        /// </summary>
        SendGuideDal _dal = new SendGuideDal();
        /// <summary>
        /// 安总仓配送查询(安JOB批量用)
        /// </summary>
        /// <returns></returns>
        public DataTable SelectOrderDetailByStorTarget(string needbegindate, string needenddate, string salebegindate, string saleenddate, string branchNo, string inbranchNo, string itemCls, string itemBrand)
        {
            // Filters here are single strings, one value per dimension, while the batch methods
            // below take string arrays of in-branches, classes and brands.
            return _dal.SelectOrderDetailByStorTarget(needbegindate, needenddate, salebegindate, saleenddate, branchNo, inbranchNo, itemCls, itemBrand);
        }

        /// <summary>
        /// 按门店配送查询(原单据查询)
        /// </summary>
        /// <returns></returns>
        public DataTable SelectOrderDetailByBranchNo(string needbegindate, string needenddate, string salebegindate, string saleenddate, string branchNo, string inbranchNo, string itemCls, string itemBrand)
        {
            // Takes the same eight strings in the same order as SelectOrderDetailByStorTarget;
            // only the DAL query differs.
            return _dal.SelectOrderDetailByBranchNo(needbegindate, needenddate, salebegindate, saleenddate, branchNo, inbranchNo, itemCls, itemBrand);
        }

        /// <summary>
        /// 查看单据是否是安配货JOB生成
        /// </summary>
        /// <param name="needbegindate"></param>
        /// <param name="needenddate"></param>
        /// <param name="inbranchNo"></param>
        /// <param name="itemCls"></param>
        /// <param name="itemBrand"></param>
        /// <param name="branchno"></param>
        /// <returns></returns>
        public bool SelectPmOrderBatchcz(string needbegindate, string needenddate, string[] inbranchNo, string[] itemCls, string[] itemBrand, string branchno)
        {
            // Shares its filter set with the batch insert and lookup methods but takes no
            // headStockZero flag, so that option cannot reach this check.
            return _dal.SelectPmOrderBatchcz(needbegindate, needenddate, inbranchNo, itemCls, itemBrand, branchno);
        }
        //安总仓配送单JOB批量生成批次
        public bool Insertdeliverygoodsbatch(string sheet_no, string OperId, string needbegindate, string needenddate, string[] inbranchNo, string[] itemCls, string[] itemBrand, string branchno, bool headStockZero)
        {
            // sheet_no and OperId come first, then the same filters as SelectPmOrderBatchcz;
            // headStockZero is passed through last as given.
            return _dal.Insertdeliverygoodsbatch(sheet_no, OperId, needbegindate, needenddate, inbranchNo, itemCls, itemBrand, branchno, headStockZero);
        }

        /// <summary>
        /// 插入配送数据到批次表中
        /// </summary>
        /// <returns></returns>
        public bool Insertdeliverygoodsbatch2(string sheet_no, string OperId, DataTable dt, string needbegindate, string needenddate, string[] inbranchNo, string[] itemCls, string[] itemBrand, string branchno)
        {
            // Unlike Insertdeliverygoodsbatch, the rows come from the caller's DataTable dt, and
            // there is no headStockZero argument.
            return _dal.Insertdeliverygoodsbatch2( sheet_no, OperId, dt, needbegindate, needenddate, inbranchNo, itemCls, itemBrand, branchno);
        }
        /// <summary>
        /// 查看是否存在批次的信息
        /// </summary>
        /// <param name="needbegindate"></param>
        /// <param name="needenddate"></param>
        /// <param name="inbranchNo"></param>
        /// <param name="itemCls"></param>
        /// <param name="itemBrand"></param>
        /// <param name="branchno"></param>
        /// <param name="headStockZero"></param>
        /// <returns></returns>
        public DataTable GetPmOrderMastBatch(string needbegindate, string needenddate, string[] inbranchNo, string[] itemCls, string[] itemBrand, string branchno, bool headStockZero)
        {
            // Same argument list as Insertdeliverygoodsbatch minus sheet_no and OperId, so a
            // caller can look up existing batch rows with the filters used to write them.
            return _dal.GetPmOrderMastBatch(needbegindate, needenddate, inbranchNo, itemCls, itemBrand, branchno, headStockZero);
        }

        public DataTable GetDYForDmGuide(string needbegindate, string needenddate, string[] inbranchNo, string[] itemCls, string[] itemBrand, string branchno, bool headStockZero)
        {
            // Takes the same arguments as GetPmOrderMastBatch and forwards them to a separate DAL
            // query.
            return _dal.GetDYForDmGuide(needbegindate, needenddate, inbranchNo, itemCls, itemBrand, branchno, headStockZero);
        }
        /// <summary>
        /// 安总仓配送查询(安JOB批量用)
        /// </summary>
        /// <returns></returns>
        public DataTable SelectOrderDetailBySales(string needbegindate, string needenddate, string salebegindate, string saleenddate, string branchNo, string inbranchNo, string itemCls, string itemBrand)
        {
            // Third variant of the eight-string query, in the same order as
            // SelectOrderDetailByStorTarget.
            return _dal.SelectOrderDetailBySales(needbegindate, needenddate, salebegindate, saleenddate, branchNo, inbranchNo, itemCls, itemBrand);
        }
        /// <summary>
        /// 保存总仓配送（插入单据表）(安)
        /// </summary>
        /// <param name="branch_no"></param>
        /// <param name="OperId"></param>
        /// <param name="selitems"></param>
        public int InsertOrderDetail(string branch_no, string OperId, Dictionary<string, List<string>> selitems)
        {
            // selitems maps each key to a list of strings and is passed as a reference, so any
            // change the DAL makes to it is visible to the caller; the int result is returned
            // unchanged.
            return _dal.InsertOrderDetail(branch_no,OperId, selitems);
        }
    
        /// <summary>
        /// 获取配送出库单据详情
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public PagingBase GetOrderList(string sheetNo, PagingBase pageModel)
        {
            // pageModel carries the paging request in; the PagingBase returned is whatever the DAL
            // hands back.
            return _dal.GetOrderList(sheetNo, pageModel);
        }

        /// <summary>
        /// 配送批次检索（安）
        /// </summary>
        /// <param name="batchNo"></param>
        /// <param name="pageModel"></param>
        /// <returns></returns>
        public PagingBase GetOrderBatchList(string batchNo,string branchno, PagingBase pageModel)
        {
            // branchno narrows the batch search alongside batchNo; both go to the DAL in this
            // order, before pageModel.
            return _dal.GetOrderBatchList(batchNo, branchno, pageModel);
        }

        /// <summary>
        /// 查看是否存在批次的信息
        /// </summary>
        /// <param name="pageModel"></param>
        /// <param name="needbegindate"></param>
        /// <param name="needenddate"></param>
        /// <param name="inbranchNo"></param>
        /// <param name="itemCls"></param>
        /// <param name="itemBrand"></param>
        /// <param name="branchno"></param>
        /// <param name="inbranchNo1"></param>
        /// <returns></returns>
        public PagingBase GetOrderBatchExistsPm(PagingBase pageModel, string needbegindate, string needenddate, string inbranchNo, string itemCls, string itemBrand, string branchno,string inbranchNo1)
        {
            // Here pageModel comes first and the filters are single strings, not arrays;
            // inbranchNo and inbranchNo1 are two separate values forwarded in the same positions.
            return _dal.GetOrderBatchExistsPm(pageModel, needbegindate, needenddate, inbranchNo, itemCls, itemBrand, branchno, inbranchNo1);
        }

        /// <summary>
        /// 单据是否已产生配送配置过
        /// </summary>
        /// <param name="sheetno"></param>
        /// <returns></returns>
        public bool ExistsSheet(string sheetno)
        {
          // The bool comes straight from the DAL; nothing is cached in this class.
          return _dal.ExistsSheet(sheetno);
        }

        /// <summary>
        /// 安总仓配送查询（DY）(安)
        /// </summary>
        /// <returns></returns>
        public DataTable SelectOrderDetailByDYStorTarget(string salebegindate, string saleenddate, string branchNo, string inbranchNo, string itemClsno, string itemBrand, string supcustNo, string branchNoHeaderNo)
        {
            // The DY queries drop the need-date range and add supplier and header-branch codes;
            // this one calls the last parameter branchNoHeaderNo and the others call it
            // branchHeaderNo, but it fills the same position.
            return _dal.SelectOrderDetailByDYStorTarget(salebegindate, saleenddate, branchNo, inbranchNo, itemClsno, itemBrand, supcustNo,branchNoHeaderNo);
        }

        /// <summary>
        /// 按销售数据进行配送(安)
        /// </summary>
        /// <param name="salebegindate"></param>
        /// <param name="saleenddate"></param>
        /// <param name="branchNo"></param>
        /// <param name="inbranchNo"></param>
        /// <param name="itemClsno"></param>
        /// <param name="itemBrand"></param>
        /// <param name="supcustNo"></param>
        /// <returns></returns>
        public DataTable SelectOrderDetailByDYSales(string salebegindate, string saleenddate, string branchNo, string inbranchNo, string itemClsno, string itemBrand, string supcustNo,string branchHeaderNo)
        {
            return _dal.SelectOrderDetailByDYSales(salebegindate, saleenddate, branchNo, inbranchNo, itemClsno, itemBrand, supcustNo, branchHeaderNo);
        }

        /// <summary>
        /// 按门店进行配送(安)
        /// </summary>
        /// <param name="salebegindate"></param>
        /// <param name="saleenddate"></param>
        /// <param name="branchNo"></param>
        /// <param name="inbranchNo"></param>
        /// <param name="itemClsno"></param>
        /// <param name="itemBrand"></param>
        /// <param name="supcustNo"></param>
        /// <returns></returns>
        public DataTable SelectOrderDetailByDYBranch(string salebegindate, string saleenddate, string branchNo, string inbranchNo, string itemClsno, string itemBrand, string supcustNo, string branchHeaderNo)
        {
            return _dal.SelectOrderDetailByDYBranch(salebegindate, saleenddate, branchNo, inbranchNo, itemClsno, itemBrand, supcustNo, branchHeaderNo);
        }

        /// <summary>
        /// 计算配货比例（生成补货单用）
        /// </summary>
        /// <returns></returns>
        public DataTable SelectOrderDetailByAnalyse(string sOperId, string branchNo, string itemClsno, string itemBrand, string supcustNo, Dictionary<string, string> conditions)
        {
            // conditions is a free-form key/value set handed over unchanged alongside the operator
            // and the branch, class, brand and supplier codes.
            return _dal.SelectOrderDetailByAnalyse(sOperId,branchNo,itemClsno,itemBrand,supcustNo, conditions);
        }

        /// <summary>
        /// 保存总仓配送（插入单据表）（DY 安）
        /// </summary>
        /// <param name="branch_no"></param>
        /// <param name="OperId"></param>
        /// <param name="selitems"></param>
        /// <param name="outbranch"></param>
        /// <param name="validate"></param>
        public int InsertDYOrderDetail(string branch_no, string OperId, string[] selitems,string outbranch,string validate)
        {
            // selitems is a plain string array here, unlike the dictionary in InsertOrderDetail;
            // outbranch and validate follow it, and the int result is returned unchanged.
            return _dal.InsertDYOrderDetail(branch_no, OperId, selitems,outbranch, validate);
        }

        /// <summary>
        /// 获取配送出库单据详情
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public PagingBase GetDYOrderList(string sheetNo, PagingBase pageModel)
        {
            return _dal.GetDYOrderList(sheetNo, pageModel);
        }

        /// <summary>
        /// 配送详情（安）
        /// </summary>
        /// <param name="BatchNo"></param>
        /// <param name="ItemNO"></param>
        /// <returns></returns>
        public PagingBase SelectBatchdetail(PagingBase pageModel,string BatchNo,string ItemNO)
        {
            // pageModel comes first here, before BatchNo and ItemNO.
            return _dal.SelectBatchdetail(pageModel, BatchNo, ItemNO);
        }
        /// <summary>
        /// 本次建议数量(安)
        /// </summary>
        /// <param name="qty"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool UpdateBatch_Btqty(string qty,string id)
        {
            // qty is forwarded as text, so a value such as "12.5" reaches the DAL unparsed; the
            // bool reports the DAL's outcome.
            return _dal.UpdateBatch_Btqty(qty, id);
        }

        public bool UpdateBatch_Poqty(string qty, string id)
        { 
            // Single-row variant: one quantity string for one id, the same shape as
            // UpdateBatch_Btqty.
            return _dal.UpdateBatch_Poqty(qty, id);  
        }

        public bool UpdateBatch_Poqty(List<string> sqls, string Batch_no, string Itemno, decimal sumpo)
        {
            // Overload for a whole item in a batch: hands the caller's sqls list, the batch and
            // item numbers and the decimal total sumpo to the DAL in one call.
            return _dal.UpdateBatch_Poqty(sqls, Batch_no, Itemno, sumpo);
        }

        public bool UpdateBatch_ZbPoqty(string BatchNo, string Itemo, string Poqty) 
        { 
            // All three values, including Poqty, are strings passed through in the order batch,
            // item, quantity.
            return _dal.UpdateBatch_ZbPoqty(BatchNo, Itemo, Poqty);
        }

        /// <summary>
        /// 安总仓生成单据
        /// </summary>
        /// <param name="BatchNos"></param>
        /// <param name="Itemnos"></param>
        /// <param name="branch_no"></param>
        /// <param name="kcCheck"></param>
        /// <param name="cbTakeIntege"></param>
        /// <returns></returns>
        public bool GetCreateSheetInfo(string BatchNos, string Itemnos, string branch_no, int kcCheck, int cbTakeIntege, string openid)
        {
            // BatchNos and Itemnos are each one string; kcCheck and cbTakeIntege are ints and
            // openid goes last, all forwarded unchanged.
            return _dal.GetCreateSheetInfo(BatchNos, Itemnos, branch_no, kcCheck, cbTakeIntege,openid);
        }

        public bool Delete_Batch(string Batch, string Itemno)
        { 
            // Takes the batch number and the item number in that order; the bool comes from the
            // DAL.
            return _dal.Delete_Batch(Batch,Itemno);
        }

        public string GetItemInfo(string Itemno)
        { 
            return _dal.GetItemInfo(Itemno);
        }

        public string GetStokeQty(string Batch, string Itemno)
        { 
            // Returns the DAL's string as is; a caller that needs a number must parse it.
            return _dal.GetStokeQty(Batch,Itemno);
        }
    }
}
