/*
 * Business-layer facade for item master data. Nearly every member forwards its arguments to one
 * BDItemInfoDal instance and returns the result unchanged. A few members do more: some turn string
 * flags from the DAL into booleans, some reduce a table to a single row or null, one falls back
 * from barcode to sub-number lookup, and two multi-step writes run inside a DBHelper transaction
 * that commits only if every step succeeds. The only mutable state the class owns is
 * _alterMessage, which Del fills and AlterMessage exposes. A caller must read that message after
 * calling Del to learn why a zero result came back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// Implements the ICommBll contract through the Exists, Insert, Update, Delete and Select
    /// members that take ICommModel. Each instance builds its own DAL objects, so instances share
    /// no state.
    /// </summary>
    public class BDItemInfoBll:EVMETOR.Common.ICommBll
    {
        /// <summary>
        /// Every item query and write in this class passes through this DAL object, except the
        /// static calls to BDItemInfoDal and SheetManageDAL.
        /// </summary>
        private EVMETOR.ISHOP4.DAL.BDItemInfoDal _dal = new EVMETOR.ISHOP4.DAL.BDItemInfoDal();
        /// <summary>
        /// Holds the outcome text of the most recent Del call. It starts empty and is never reset
        /// automatically, so a stale message from an earlier call stays readable until Del runs
        /// again or a caller assigns it.
        /// </summary>
        private string _alterMessage = "";
        /// <summary>
        /// Used only by UpdateAndSup, to replace the supplier and customer price rows of an item
        /// inside that method's transaction.
        /// </summary>
        private BDSupcustItemDal _SupItemDal = new BDSupcustItemDal();
        /// <summary>
        /// Returns per-branch stock records for one item as typed objects instead of a DataTable.
        /// </summary>
        public List<t_im_branch_stock> GetGoodsStockByItemNo(string item_no)
        {
            return _dal.GetGoodsStockByItemNo(item_no);
        }

        #region BDItemBarcodeDal
        private EVMETOR.ISHOP4.DAL.BDItemBarcodeDal _barcodeDal = new EVMETOR.ISHOP4.DAL.BDItemBarcodeDal();
        /// <summary>
        /// The DAL result goes through Convert.ToInt32, so the caller gets an int whatever numeric
        /// type the DAL hands back.
        /// </summary>
        public int AddBarcodeStock(t_im_barcode_stock list)
        {
            return Convert.ToInt32(_dal.AddBarcodeStock(list));
        }
        #endregion

        /// <summary>
        /// Key-based existence check. The overload below takes a whole model object for the
        /// ICommBll contract.
        /// </summary>
        public bool Exists(string item_no)
        {
            return _dal.Exists(item_no);
        }
        /// <summary>
        /// Separate existence check with its own DAL query, kept apart from Exists so the two
        /// lookups do not mix.
        /// </summary>
        public bool ExistsTryItem(string item_no)
        {
            return _dal.ExistsTryItem(item_no);
        }
        public bool Exists(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }
        /// <summary>
        /// Insert, Update and the two Delete overloads run the write without a transaction of their
        /// own. InsertItem and UpdateAndSup are the transactional paths.
        /// </summary>
        public int Insert(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }
        public int Update(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Update(objModel);
        }
        public int Delete(string item_no)
        {
            return _dal.Delete(item_no);
        }
        public int Delete(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }
        /// <summary>
        /// Unfiltered select of item rows as the DAL defines them.
        /// </summary>
        public DataTable Select()
        {
            return _dal.Select();
        }

        /// <summary>
        /// Print-info lookups come in two forms, one by free query string and one by vendor. Both
        /// return raw DataTables for the caller to bind.
        /// </summary>
        public DataTable GetItemPrintInfoByQuerystr(string str)
        {
            return _dal.GetItemPrintInfoByQuerystr(str);
        }
        public DataTable GetItemPrintInfoByVendor(string vendorNo)
        {
            return _dal.GetItemPrintInfoByVendor(vendorNo);
        }
        /// <summary>
        /// The dictionary is handed to the DAL as is; this layer does not check its keys or lists.
        /// </summary>
        public bool UpdateItemPrintInfoList(Dictionary<string, List<string>> dict)
        {
            return _dal.UpdateItemPrintInfoList(dict);
        }
        /// <summary>
        /// Deletes every barcode stock record in the list through one DAL call and returns the
        /// affected count the DAL reports.
        /// </summary>
        public int DeleteItemBarcode(List<t_im_barcode_stock> request)
        {
            return _dal.DeleteItemBarcode(request);
        }
        public List<t_im_barcode_stock> GetItemBarcodes(t_bd_item_info request)
        {
            return _dal.GetItemBarcodes(request);
        }
        /// <summary>
        /// The head-office and branch variants take the same supplier array but call different DAL
        /// queries, so pick the one that matches the price scope needed.
        /// </summary>
        public List<t_bd_supcust_item> GetItemSuperHead(string[] Suppliers)
        {
            return _dal.GetItemSuperHead(Suppliers);
        }
        public List<t_bd_supcust_item> GetItemSuperBranch(string[] Suppliers)
        {
            return _dal.GetItemSuperBranch(Suppliers);
        }
        public DataTable GetItemInfoForUpDownWxd(string itemNo)
        {
            return _dal.GetItemInfoForUpDownWxd(itemNo);
        }

        /// <summary>
        /// ExistPeiFang and DeletePeiFang both key on the item number alone.
        /// </summary>
        public bool ExistPeiFang(string itemno)
        {
            return _dal.ExistPeiFang(itemno);
        }
        public bool DeletePeiFang(string itemno)
        {
            return _dal.DeletePeiFang(itemno);
        }

        /// <summary>
        /// 提供对修改信息时候的提示
        /// </summary>
        public string AlterMessage
        {
            // Callers read this after Del to show why a delete was blocked, succeeded or failed.
            // The setter lets a caller clear or replace the text.
            get
            {
                return _alterMessage;
            }
            set
            {
                _alterMessage = value;
            }
        }

        //如果存在相同的商品,返回其个数
        public int LikeExists(string itemNo)
        {
            // Returns a count rather than a bool, so zero means no similar item was found.
            return _dal.LikeExists(itemNo);
        }
        /// <summary>
        /// 根据商品代码，商品类别，品牌判断数据是否在范围中
        /// </summary>
        public bool GetDataFlag(string itemNo, string clsNo, string itemBrand)
        {
            // Only an exact empty string from the DAL gives false; any other text, including "0",
            // gives true. A null result is not equal to "" in C#, so it also yields true.
            if (_dal.GetDataFlag(itemNo, clsNo, itemBrand) == "")
            {
                return false;
            }
            return true;
        }

        //取商品的进价单价是否为零
        public bool GetPurFlag(string itemNo)
        {
            // Only the exact string "0" maps to false. A DAL value such as "0.00" or " 0" compares
            // unequal and therefore yields true.
            if (_dal.GetPurFlag(itemNo) == "0")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Three-argument status check that returns a bool. The GetItemStatus overloads further
        /// down return DataTables instead.
        /// </summary>
        public bool GetItemStatus(string item_no,string branch,string inbranch)
        {
            return _dal.GetItemStatus(item_no, branch, inbranch);
        }

        //取商品的供应商标志
        public bool GetItemSupFlag(string itemNo, string supFlag)
        {
            // Plain ordinal string equality, which is case-sensitive. A DAL value of "1" matches
            // supFlag "1", but "1 " or a different case does not, and either gives false.
            if ( _dal.GetItemSupFlag(itemNo) == supFlag )
            {
                return true;
            }
            return false;
        }

        public bool GetItemStock(string itemNo)
        {
            // Same "0" rule as GetPurFlag: only the exact text "0" yields false, and every other
            // string yields true.
            if (_dal.GetItemStock(itemNo) == "0")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 根据分店取库存数量
        /// </summary>
        /// <param name="itemNo">商品编号</param>
        /// <param name="branchNo">分店编号（0000,总部）</param>
        /// <returns>带小数点的库存(0.0000)</returns>
        public string GetItemStockByBranch(string itemNo, string branchNo)
        {
            // The stock quantity is passed back as the DAL's string, unparsed, so the caller must
            // convert it before doing arithmetic.
            return _dal.GetItemStockByBranch(itemNo, branchNo);
        }

        public bool itemTryStockNum(string itemNo)
        {
            // Passes the DAL's boolean straight through; the if/else adds no extra logic.
            if (_dal.itemTryStockNum(itemNo))
            {
                return true;
            }
            return false;
        }

        public bool GetBranchPrice(string itemNo)
        {
            // This string-returning DAL call backs the one-argument overload. The four-argument
            // GetBranchPrice further down returns a price table instead. Exact "0" gives false.
            if (_dal.GetBranchPrice(itemNo) == "0")
            {
                return false;
            }
            return true;
        }

        //根据商品代码取商品的属性：统配，自营，联营，赊销，联销
        public string GetItemType(string itemNo)
        {
            // Returns the DAL's type text unchanged; this layer does no mapping to names.
            return _dal.GetItemType(itemNo);
        }

        //根据商品代码取商品的名称
        public string GetItemName(string itemNo)
        {
            return _dal.GetItemName(itemNo);
        }

        //线边仓（联营，自营）（01.4，02）订单需要判断商品是否存在（09）订单不需要判断商品是否存在
        public bool ItemExist(string itemQty, string flg)
        {
            // The first argument is handed to the DAL as itemQty, and the DAL decides from flg
            // whether the existence check applies.
            return _dal.ItemExist(itemQty, flg);
        }

        /// <summary>
        /// 根据编号规则自动生成编号
        /// </summary>
        /// <param name="supSet">供应商编号设置</param>
        /// <param name="clsNo">类别编号</param>
        /// <param name="autoFlg">自动生成编号标志</param>
        /// <param name="supNo">供应商编码</param>
        /// <returns></returns>
        public string AutoItemNo(string supSet, string clsNo, string autoFlg, string supNo)
        {
            // Passes an empty string as the DAL's fifth argument, so callers of this overload
            // cannot supply it. The one-argument overload below calls a different DAL method.
            return _dal.AutoItemNo(supSet, clsNo, autoFlg, supNo, "");
        }

        //自动商品编码（取最大编码加1　不要抬头）
        public string AutoItemNo(string autoFlg)
        {

            // Number generation happens entirely in the DAL. This layer only forwards the flag and
            // returns the generated string.
            return _dal.AutoItemNo(autoFlg);

        }
        /// <summary>
        /// 根据自定义编号规则重新生成商品编码
        /// </summary>
        /// <param name="brandNo">品牌编码</param>
        /// <param name="clsNo">商品类别</param>
        /// <param name="quarter">季度</param>
        /// <returns></returns>
        public string AutoItemNoCustom(string brandNo, string clsNo, string quarter)
        {

            // Builds a number from brand, category and quarter through the DAL's custom rule.
            // Nothing is validated here.
            return _dal.AutoItemNoCustom(brandNo, clsNo, quarter);
        }

        /// <summary>
        /// 自动重量商品编码
        /// </summary>
        /// <returns></returns>
        public string AutoWeightNoCustom()
        {
            // The desktop and App variants call separate DAL generators, so numbers from one are
            // not checked against the other at this layer.
            return _dal.AutoWeightNoCustom();
        }

        /// <summary>
        /// 自动重量商品编码(进销存移动端)
        /// </summary>
        /// <returns></returns>
        public string AutoWeightNoCustomApp()
        {
            return _dal.AutoWeightNoCustomApp();
        }
        //当是批次号商品的时候，不判断期
        public bool QueryItemInfo(string itemNo, string subNo, string flag)
        {
            // Forwards to the DAL's QueryItemExist; only the method name differs.
            return _dal.QueryItemExist(itemNo, subNo, flag);
        }
        //为促销查询商品信息
        public DataRow GetItemInfoForPromote(string itemNo)
        {
            // Returns a row only when the DAL table holds exactly one row. Zero rows and two or
            // more rows both return null, so a duplicated item looks the same to callers as a
            // missing one.
            DataTable dt = _dal.GetItemInfoForPromote(itemNo);
            if (dt.Rows.Count == 1)
            {
                return dt.Rows[0];
            }
            return null;
        }
        public DataRow GetItemInfoForPromote(string itemNo, string branchNo)
        {
            // Same exactly-one-row rule as the overload above, but the DAL query is also scoped by
            // branch.
            DataTable dt = _dal.GetItemInfoForPromote(itemNo, branchNo);
            if (dt.Rows.Count == 1)
            {
                return dt.Rows[0];
            }
            return null;
        }
        //获得商品的信息
        public DataTable GetItemInfoByItemNo(string itemNo, string transNo, string branchNo)
        {
            // GetItemInfoByItemNo and GetCRItemInfoByItemNo take the same lookup arguments, and
            // the CR form adds PDNo. Each forwards to its own DAL query.
            return _dal.GetItemInfoByItemNo(itemNo, transNo, branchNo);
        }
        //获得商品的信息
        public DataTable GetCRItemInfoByItemNo(string itemNo, string transNo, string branchNo, string PDNo)
        {
            return _dal.GetCRItemInfoByItemNo(itemNo, transNo, branchNo,PDNo);
        }

        /// <summary>
        /// 获取调货单价
        /// </summary>
        /// <param name="itemNo">商品编码</param>
        /// <param name="branchNo">分店编码</param>
        /// <returns></returns>
        public string GetPresellQtyBySO(string itemNo, string branchNo)
        {
            // Returns the DAL's string result as is, scoped by item and branch.
            return _dal.GetPresellQtyBySO(itemNo, branchNo);
        }

        public DataTable GetItemInfoByItem(string itemNo)
        {
            return _dal.GetItemInfoByItem(itemNo);
        }
        /// <summary>
        /// A separate DAL projection of the same item lookup, so its columns may differ from
        /// GetItemInfoByItem.
        /// </summary>
        public DataTable GetItemInfoByItemForMind(string itemNo)
        {
            return _dal.GetItemInfoByItemForMind(itemNo);
        }

        /// <summary>
        /// Bool check scoped to one branch.
        /// </summary>
        public bool IsSaleflag(string itemNo, string branchNo)
        {
            return _dal.IsSaleflag(itemNo, branchNo);
        }
        //获得商品的信息
        public DataTable GetItemInfoByItem(string itemNo, string branchNo)
        {
            // The branch-scoped overload of GetItemInfoByItem; the one-argument form above has no
            // branch filter.
            return _dal.GetItemInfoByItem(itemNo, branchNo);
        }
        //获得商品的信息
        public DataTable GetItemInfoByItemNos(string transNo, string itemNos, string supcustNo, string branchNo, string fromBranchNo, string loginBranchNo)
        {
            // Multi-item lookup that also takes the transaction code, supplier and
            // source/target/login branches. All filtering happens in the DAL.
            return _dal.GetItemInfoByItemNos(transNo, itemNos, supcustNo, branchNo, fromBranchNo, loginBranchNo);
        }
        //获得商品的信息
        public DataTable GetCRItemInfoByItemNos(string transNo, string itemNos, string supcustNo, string branchNo, string fromBranchNo, string loginBranchNo,string sheetNo)
        {
            // The CR counterpart of the call above, which adds a sheet number.
            return _dal.GetCRItemInfoByItemNos(transNo, itemNos, supcustNo, branchNo, fromBranchNo, loginBranchNo, sheetNo);
        }
        //判断商品条形码是否存在
        public bool ExistsBar(string item_no)
        {
            // ExistsBar and ExistsBarCode call different DAL checks even though both take an
            // item_no string.
            return _dal.ExistsBar(item_no);
        }
        public bool ExistsBarCode(string item_no)
        {
            return _dal.ExistsBarCode(item_no);
        }

        /// <summary>
        /// Status check without a branch. GetItemStatusByBranch below adds a branch filter.
        /// </summary>
        public bool GetItemStatusN(string item_no)
        {
            return _dal.GetItemStatusN(item_no);
        }

        public bool GetItemStatusByBranch(string item_no, string branch_no)
        {
            return _dal.GetItemStatusByBranch(item_no, branch_no);
        }

        /// <summary>
        /// 根据条形码取得商品编码
        /// </summary>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public string GetItemNoByBarcode(string itemNo)
        {
            // Resolves a scanned code in three steps: the barcode table first, then
            // SheetManageDAL's sub-number lookup, and finally the input itself. For example,
            // "6901234" found in neither place comes back as "6901234". The blank checks trim the
            // result, but the returned value itself is not trimmed.
            string strItemNo = string.Empty;

            strItemNo = _dal.GetItemNoByBarcode(itemNo);
            if (strItemNo.Trim() == "")
            {
                // Runs only when the barcode lookup returned blank text. It calls a static helper
                // on a different DAL class, outside this class's _dal.
                strItemNo = SheetManageDAL.GetItemNoBySubNo(itemNo);
                if(strItemNo.Trim()=="")
                {
                    // When both lookups come back blank, the input is treated as already being an
                    // item number.
                    return itemNo;
                }
                else
                {
                    return strItemNo;
                }
            }
            else
            {
                return strItemNo;
            }

        }

        /// <summary>
        /// 显示商品供应商的条码
        /// </summary>
        /// <param name="itemNo"></param>
        /// <returns></returns>
        public string GetItemNoMainSup(string itemNo)
        {
            // Forwards to the DAL's main-supplier lookup for the item.
            return _dal.GetItemNoMainSup(itemNo);
        }


        /// <summary>
        /// 根据商品代码取信息
        /// </summary>
        /// <param name="itemNo"></param>
        /// <param name="checkNo"></param>
        /// <returns></returns>
        public DataTable GetItemByNo(string itemNo,string checkNo)
        {
            // Looks up an item by its code together with checkNo.
            return _dal.GetItemByNo(itemNo, checkNo);
        }

        public DataTable GetReferenceInfoByItemNO(string itemNo, string BranchNO)
        {
            // Reference-info lookup scoped by branch.
            return _dal.GetReferenceInfoByItemNO(itemNo, BranchNO);
        }

        public PagingBase SelectAll(PagingBase pageModel)
        {
            // The paging methods all receive a PagingBase and return one from the DAL. Page size
            // and index travel in and the results travel back in that object.
            return _dal.SelectAll(pageModel);
        }
        /// <summary>
        /// The grant arguments let the DAL restrict rows to the categories and brands the caller
        /// may see.
        /// </summary>
        public PagingBase SelectQurey(string itemNo, PagingBase pageModel, string dataGrantType, string itemClsGrant, string itemBrandGrant)
        {
            return _dal.SelectQurey(itemNo, pageModel, dataGrantType, itemClsGrant, itemBrandGrant);
        }
        public PagingBase TVSelect(string clsNO, string strPP, string supNO, PagingBase pageModel)
        {
            return _dal.TVSelect(clsNO, strPP, supNO, pageModel);
        }
        public PagingBase SelectByDataGrant(string dataGrantType, string clsNO, string strPP, string supNO, PagingBase pageModel)
        {
            return _dal.SelectByDataGrant(dataGrantType, clsNO, strPP, supNO, pageModel);
        }

        /// <summary>
        /// Wraps the item insert in a transaction. On any exception the transaction is rolled back
        /// and the exception rethrown, so the item and its barcode rows are written together or not
        /// at all.
        /// </summary>
        public int InsertItem(ICommModel objModel, string itemNo)
        {
            int result = 0;
            IDbTransaction tx = DBHelper.BeginSQLTrans();
            try
            {
                result = _dal.InsertAndBarCode(objModel, tx);
            }
            catch (Exception ex)
            {
                tx.Rollback();
                throw ex;
            }
            // Commit runs only after the insert call returned without throwing.
            tx.Commit();
            return result;
        }
        /// <summary>
        /// 清除商品价格
        /// </summary>
        /// <param name="strItem"></param>
        /// <param name="strSupcust"></param>
        /// <returns></returns>
        public int ClearStock(string strItem, string strSupcust)
        {
            // Clears data matched by item and supplier in one DAL call and returns the affected
            // count.
            return _dal.ClearStock(strItem, strSupcust);
        }
        public int AddItemUnit(string unit)
        {
            // Adds a unit name through the DAL. GetItemUnit below reads the unit list back.
            return _dal.AddItemUnit(unit);
        }
        public DataTable GetItemUnit()
        {
            return _dal.GetItemUnit();
        }
        //修改商品资料和供应商资料
        public int UpdateAndSup(t_bd_item_info objModel, string itemNo, DataTable dtSup, DataTable dtCustomer = null, string PriceRight = null)
        {
            // Opens the transaction before any write. Every write below takes tx, so the item
            // update and all price-row changes commit or roll back as one unit.
            IDbTransaction tx = DBHelper.BeginSQLTrans();
            int result = 0;
            try
            {
                // result starts as the item update count, and each inserted supplier or customer
                // row adds to it. The total is the sum of all affected rows, not a success flag.
                result = _dal.UpdateAndBarCode(objModel, tx, PriceRight);
                //修改供应商品的资料
                t_bd_supcust_item supObj = new t_bd_supcust_item();
                // The base-code DAL translates each row's sale_way text into the value stored on
                // the supplier row.
                BDBaseCodeDal baseDal = new BDBaseCodeDal();
                if (dtSup != null)
                {
                    // Existing supplier prices are deleted only when dtSup has at least one row. A
                    // null or empty table leaves them untouched, which makes it a no-change rather
                    // than a clear-all.
                    if (dtSup.Rows.Count > 0)
                    {
                        _SupItemDal.DelSupPrice(itemNo, tx);
                    }
                    for (int i = 0; i < dtSup.Rows.Count; i++)
                    {
                        supObj.item_no = itemNo;
                        // Rows with a blank supcust_no are skipped entirely and produce no insert.
                        if (dtSup.Rows[i]["supcust_no"].ToString().Trim() != "")
                        {
                            supObj.supcust_no = dtSup.Rows[i]["supcust_no"].ToString().Trim();
                            // Each price is parsed with Convert.ToDecimal after trimming. Text
                            // such as "12.50" becomes 12.50m, but empty or non-numeric text throws
                            // FormatException, and the catch then rolls back the whole update.
                            supObj.appointed_price = Convert.ToDecimal(dtSup.Rows[i]["appointed_price"].ToString().Trim());
                            supObj.top_price = Convert.ToDecimal(dtSup.Rows[i]["top_price"].ToString().Trim());
                            supObj.bottom_price = Convert.ToDecimal(dtSup.Rows[i]["bottom_price"].ToString().Trim());
                            supObj.last_price = Convert.ToDecimal(dtSup.Rows[i]["last_price"].ToString().Trim());
                            supObj.sale_way = baseDal.GetSaleWay(dtSup.Rows[i]["sale_way"].ToString().Trim());
                            supObj.branch_no = dtSup.Rows[i]["branch_no"].ToString().Trim();
                            // Each insert runs on the shared transaction, and its count is added
                            // to result.
                            result += _SupItemDal.InsertAndSupItem(supObj, tx);
                        }
                    }
                }
                //判断是否存在信息
                if(this._SupItemDal.CountCustomerItemPrice(itemNo)>0)
                {
                    _SupItemDal.DelCustomerPrice(itemNo, tx);
                }

                // Guards against a null table, null rows and an empty table before any customer
                // insert.
                if (dtCustomer != null && dtCustomer.Rows != null && dtCustomer.Rows.Count > 0)
                {
                    for (int i = 0; i < dtCustomer.Rows.Count; i++)
                    {
                        // Unlike the supplier loop, each customer row gets a fresh object.
                        t_bd_supcust_item customerObj = new t_bd_supcust_item();
                        customerObj.item_no = itemNo;
                        // A DBNull cell converts to "" through ToString, so DBNull and blank
                        // supplier codes are both skipped.
                        if (dtCustomer.Rows[i]["supcust_no"] != null && dtCustomer.Rows[i]["supcust_no"].ToString().Trim() != "")
                        {
                            customerObj.supcust_no = dtCustomer.Rows[i]["supcust_no"].ToString().Trim();
                            customerObj.appointed_price = Convert.ToDecimal(dtCustomer.Rows[i]["appointed_price"].ToString().Trim());
                            customerObj.top_price = Convert.ToDecimal(dtCustomer.Rows[i]["top_price"].ToString().Trim());
                            customerObj.bottom_price = Convert.ToDecimal(dtCustomer.Rows[i]["bottom_price"].ToString().Trim());
                            customerObj.last_price = Convert.ToDecimal(dtCustomer.Rows[i]["last_price"].ToString().Trim());
                            // The "C" flag marks the row as a customer price, as opposed to the
                            // supplier rows inserted above.
                            customerObj.supcust_flag = "C";
                            result += _SupItemDal.InsertAndCustomerItem(customerObj, tx);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the item update, a delete, parsing or an insert undoes every
                // earlier step, and the exception propagates to the caller.
                tx.Rollback();
                throw ex;
            }
            // Commit happens only after all loops have finished without an exception.
            tx.Commit();
            return result;
        }
        public bool InserBraPrice(string item_no)
        {
            // Forwards to the DAL's InserBraPrice and returns its bool.
            return _dal.InserBraPrice(item_no);
        }
        /// <summary>
        /// CheckBusiness, CheckFimBusiness and CheckCombsplit are separate DAL checks. Only
        /// CheckBusiness and CheckCombsplit gate Del.
        /// </summary>
        public bool CheckBusiness(string itemNo)
        {
            return _dal.CheckBusiness(itemNo);
        }
        public bool CheckFimBusiness(string itemNo)
        {
            return _dal.CheckFimBusiness(itemNo);
        }
        public bool CheckCombsplit(string itemNo)
        {
            return _dal.CheckCombsplit(itemNo);
        }
        /// <summary>
        /// Deletes in a fixed order: the business-history check first, then the combination check,
        /// and only if both pass does it delete. Each path sets _alterMessage, and both blocked
        /// paths return 0, as does a failed delete. Callers must read AlterMessage to tell a
        /// blocked delete from a failed one.
        /// </summary>
        public int Del(string itemNo)
        {
            // itemNo.Trim() is called when building the message, so a null itemNo throws
            // NullReferenceException on this path.
            if (CheckBusiness(itemNo))
            {
                _alterMessage = "商品[" + itemNo.Trim() + "]已经发生业务，不能删除！";
                return 0;
            }
            // Runs only for items without business history. An item with history gets the business
            // message even if it is also a combination item.
            if (CheckCombsplit(itemNo))
            {
                _alterMessage = "商品[" + itemNo.Trim() + "]为捆绑,组合商品或已是成分商品，先取出成分再做删除！";
                return 0;
            }
            // A positive count is taken as success; zero or a negative value gets the failure
            // message.
            int result = _dal.DeleteAll(itemNo);
            if (result > 0)
            {
                _alterMessage = "删除成功！";
            }
            else
            {
                _alterMessage = "删除失败！";
            }
            return result;
        }

        /// <summary>
        /// 获取会员分类清单
        /// </summary>
        /// <returns></returns>
        public DataTable GetLeaguerTypeList(string typeNo)
        {
            // GetLeaguerTypeList and GetLeaguerTypeItemList both filter by typeNo in the DAL.
            return _dal.GetLeaguerTypeList(typeNo);
        }
        /// <summary>
        /// 获取会员分类项目清单
        /// </summary>
        /// <returns></returns>
        public DataTable GetLeaguerTypeItemList(string typeNo)
        {
            return _dal.GetLeaguerTypeItemList(typeNo);
        }

        public DataTable SelectOrderMessage(string itemNo)
        {
            // Single-item order lookup. SelectOrderMessageItems below accepts comma-separated
            // codes and adds branch stock and price.
            return _dal.SelectOrderMessage(itemNo);
        }
        /// <summary>
        /// 调拨订单商品查询
        /// </summary>
        /// <param name="itemNo">商品编码.支持多商品编码查询,多编码之间用逗号分隔</param>
        /// <param name="branchNo">查找结果将会包含此分店的库存数量和售价</param>
        /// <returns></returns>
        public DataTable SelectOrderMessageItems(string itemNo, string branchNo)
        {
            return _dal.SelectOrderMessageItems(itemNo, branchNo);
        }
        /// <summary>
        /// 进销存订单商品查询
        /// </summary>
        /// <param name="itemNo">商品编码.支持多商品编码查询,多编码之间用逗号分隔</param>
        /// <returns></returns>
        public DataTable SelectOrderAppMessage(string itemNo)
        {
            // Accepts comma-separated item codes, the same way SelectOrderMessageItems does, but
            // takes no branch.
            return _dal.SelectOrderAppMessage(itemNo);
        }

        /// <summary>
        /// 根据clsNo查商品资料
        /// </summary>
        public PagingBase SelectItemInfoByClsNo(string strClsNo, string strKeyword, PagingBase pageModel)
        {
            // The SelectItemInfoByClsNo overloads differ by arity and by a trailing string
            // Isbarcode versus a bool isOutItem. Passing a bool selects the isOutItem form;
            // omitting the last argument selects Isbarcode = "0".
            return _dal.SelectItemInfoByClsNo(strClsNo, strKeyword, pageModel);
        }
        public PagingBase SelectItemInfoByClsNo(string strClsNo, string subNo, string strKeyword, string strBranchNo, string strTransNo, DataGrantEntity dataGrantEntity, PagingBase pageModel, string Isbarcode = "0")
        {
            return _dal.SelectItemInfoByClsNo(strClsNo, subNo, strKeyword, strBranchNo, strTransNo, dataGrantEntity, pageModel, Isbarcode);
        }
        // 出样标签单价修改 商品资料
        public PagingBase SelectItemInfoByClsNo(string strClsNo, string subNo, string strKeyword, string strBranchNo, string strTransNo, DataGrantEntity dataGrantEntity, PagingBase pageModel, bool isOutItem)
        {
            return _dal.SelectItemInfoByClsNo(strClsNo, subNo, strKeyword, strBranchNo, strTransNo, dataGrantEntity, pageModel, isOutItem);
        }
        /// <summary>
        /// The PX variant takes the same filters as the paged overloads but returns a whole
        /// DataTable with no PagingBase.
        /// </summary>
        public DataTable SelectItemInfoByClsNoPX(string strClsNo, string subNo, string strKeyword, string strBranchNo, string strTransNo, DataGrantEntity dataGrantEntity)
        {
            return _dal.SelectItemInfoByClsNoPX(strClsNo, subNo, strKeyword, strBranchNo, strTransNo, dataGrantEntity);
        }
        /// <summary>
        /// Adds a category-tree argument ahead of the category code. The next overload also adds
        /// treeSelect.
        /// </summary>
        public PagingBase SelectItemInfoByClsNo(string strclsTree, string strClsNo, string subNo, string strKeyword, string strBranchNo, string strTransNo, DataGrantEntity dataGrantEntity, PagingBase pageModel)
        {
            return _dal.SelectItemInfoByClsNo(strclsTree, strClsNo, subNo, strKeyword, strBranchNo, strTransNo, dataGrantEntity, pageModel);
        }
        public PagingBase SelectItemInfoByClsNo(string treeSelect, string strclsTree, string strClsNo, string subNo, string strKeyword, string strBranchNo, string strTransNo, DataGrantEntity dataGrantEntity, PagingBase pageModel)
        {
            return _dal.SelectItemInfoByClsNo(treeSelect, strclsTree, strClsNo, subNo, strKeyword, strBranchNo, strTransNo, dataGrantEntity, pageModel);
        }
        /// <summary>
        /// filterZero is passed straight to the DAL, which decides how zero-quantity batches are
        /// handled.
        /// </summary>
        public PagingBase ItemBatch(string branch_no, bool filterZero, string item_no, string batch_no, PagingBase pageModel)
        {
            return _dal.ItemBatch(branch_no, filterZero, item_no, batch_no, pageModel);
        }

        /// <summary>
        /// The weight-item counterpart of ItemBatch, with identical arguments and a different DAL
        /// query.
        /// </summary>
        public PagingBase ItemBatchForWeight(string branch_no, bool filterZero, string item_no, string batch_no, PagingBase pageModel)
        {
            return _dal.ItemBatchForWeight(branch_no, filterZero, item_no, batch_no, pageModel);
        }
        /// <summary>
        /// 同时根据商品类别和关键字查询商品信息
        /// </summary>
        /// <param name="strClsNo">类别编码</param>
        /// <param name="strKeyword">关键字</param>
        /// <param name="pageModel">分页模型</param>
        /// <returns></returns>
        public PagingBase SelectItemInfoforCounterItem(string strClsNo, string strKeyword, PagingBase pageModel)
        {
            return _dal.SelectItemInfoforCounterItem(strClsNo, strKeyword, pageModel);
        }

        /// <summary>
        /// Counter-item search by category, this overload scoped to a branch.
        /// </summary>
        public PagingBase SelectItemInfoforCounterItem(string strClsNo, string strKeyword, string strBranchNo, PagingBase pageModel)
        {
            return _dal.SelectItemInfoforCounterItem(strClsNo, strKeyword, strBranchNo, pageModel);
        }

        /// <summary>
        /// The "1" variants search by supplier, as strSupNo shows, rather than by category. The one
        /// after adds a branch.
        /// </summary>
        public PagingBase SelectItemInfoforCounterItem1(string strSupNo, string strKeyword, PagingBase pageModel)
        {
            return _dal.SelectItemInfoforCounterItem1(strSupNo, strKeyword, pageModel);
        }

        public PagingBase SelectItemInfoforCounterItem1(string strSupNo, string strKeyword, string strBranchNo, PagingBase pageModel)
        {
            return _dal.SelectItemInfoforCounterItem1(strSupNo, strKeyword, strBranchNo, pageModel);
        }

        /// <summary>
        /// Brand-based counter search, with and without branch scope.
        /// </summary>
        public PagingBase SelectItemInfoByBrandNo1(string strBrandNo, string strKeyword, PagingBase pageModel)
        {
            return _dal.SelectItemInfoByBrandNo1(strBrandNo, strKeyword, pageModel);
        }

        public PagingBase SelectItemInfoByBrandNo1(string strBrandNo, string strKeyword, string strBranchNo, PagingBase pageModel)
        {
            return _dal.SelectItemInfoByBrandNo1(strBrandNo, strKeyword, strBranchNo, pageModel);
        }

        /// <summary>
        /// 根据supNo查商品资料
        /// </summary>
        public PagingBase SelectItemInfoBySupplierNo(string strSupNo, string strKeyword, PagingBase pageModel)
        {
            // Always passes "0" as the DAL's last argument, so this short overload never switches
            // on the barcode option.
            return _dal.SelectItemInfoBySupplierNo(strSupNo, strKeyword, pageModel, "0");
        }
        // 出样标签单价修改 商品资料
        public PagingBase SelectItemInfoBySupplierNo(string strSupNo, string subNo, string strKeyword, string strBranchNo, string strTransNo, DataGrantEntity dataGrantEntity, PagingBase pageModel, string Isbarcode = "0")
        {
            // The same Isbarcode versus isOutItem overload split as in SelectItemInfoByClsNo, here
            // for supplier-based searches.
            return _dal.SelectItemInfoBySupplierNo(strSupNo, subNo, strKeyword, strBranchNo, strTransNo, dataGrantEntity, pageModel, Isbarcode);
        }
        
        // 出样标签单价修改 商品资料
        public PagingBase SelectItemInfoBySupplierNo(string strSupNo, string subNo, string strKeyword, string strBranchNo, string strTransNo, DataGrantEntity dataGrantEntity, PagingBase pageModel, bool isOutItem)
        {
            return _dal.SelectItemInfoBySupplierNo(strSupNo, subNo, strKeyword, strBranchNo, strTransNo, dataGrantEntity, pageModel, isOutItem);
        }
        public DataTable SelectItemInfoBySupplierNoPX(string strSupNo, string subNo, string strKeyword, string strBranchNo, string strTransNo, DataGrantEntity dataGrantEntity)
        {
            // Unpaged supplier search that returns everything the DAL matches in one table.
            return _dal.SelectItemInfoBySupplierNoPX(strSupNo, subNo, strKeyword, strBranchNo, strTransNo, dataGrantEntity);
        }
        /// <summary>
        /// 根据BrandNo查商品资料
        /// </summary>
        public PagingBase SelectItemInfoByBrandNo(string strBrandNo, string strKeyword, PagingBase pageModel)
        {
            // Brand search with keyword and paging only, without branch or grant filters.
            return _dal.SelectItemInfoByBrandNo(strBrandNo, strKeyword, pageModel);
        }

        /// <summary>
        /// 根据品牌编码和主供应商编码查商品资料(报损)
        /// </summary>
        public PagingBase SelectItemInfoByBrandNo(string strBrandNo, string subNo, string strKeyword, string strBranchNo, string strTransNo, DataGrantEntity dataGrantEntity, PagingBase pageModel, string Isbarcode = "0")
        {
            // Brand search with the data-grant filter. Isbarcode defaults to "0", and a bool in
            // this position selects the overload below instead.
            return _dal.SelectItemInfoByBrandNo(strBrandNo, subNo, strKeyword, strBranchNo, strTransNo, dataGrantEntity, pageModel,Isbarcode);
        }
        // 出样标签单价修改 商品资料
        public PagingBase SelectItemInfoByBrandNo(string strBrandNo, string subNo, string strKeyword, string strBranchNo, string strTransNo, DataGrantEntity dataGrantEntity, PagingBase pageModel, bool isOutItem)
        {
            return _dal.SelectItemInfoByBrandNo(strBrandNo, subNo, strKeyword, strBranchNo, strTransNo, dataGrantEntity, pageModel, isOutItem);
        }
        public PagingBase SelectItemInfoByBrandNo(string treeSelect, string strBrandNo, string checkbrand, string subNo, string strKeyword, string strBranchNo, string strTransNo, DataGrantEntity dataGrantEntity, PagingBase pageModel)
        {
            // Tree-select form with an extra checkbrand argument, all passed through to the DAL.
            return _dal.SelectItemInfoByBrandNo(treeSelect, strBrandNo, checkbrand, subNo, strKeyword, strBranchNo, strTransNo, dataGrantEntity, pageModel);
        }
        /// <summary>
        /// 根据品牌查商品
        /// </summary>
        /// <param name="strBrandNo"></param>
        /// <param name="subNo"></param>
        /// <param name="strKeyword"></param>
        /// <param name="strBranchNo"></param>
        /// <param name="strTransNo"></param>
        /// <param name="dataGrantEntity"></param>
        /// <returns></returns>
        public System.Data.DataTable SelectItemInfoByBrandNoPX(string strBrandNo, string subNo, string strKeyword, string strBranchNo, string strTransNo, DataGrantEntity dataGrantEntity)
        {
            // Unpaged brand search returning a whole DataTable.
            return _dal.SelectItemInfoByBrandNoPX(strBrandNo, subNo, strKeyword, strBranchNo, strTransNo, dataGrantEntity);
        }

        /// <summary>
        /// 盘点根据编号查询商品
        /// </summary>
        public PagingBase SelectItemForCSSheet(string type, string strKeyword, string branch_no, PagingBase pageModel)
        {
            // Stock-count item lookup filtered by type, keyword and branch, paged.
            return _dal.SelectItemForCSSheet(type, strKeyword, branch_no, pageModel);
        }

        /// <summary>
        /// 查询出组合商品的明细
        /// </summary>
        /// <returns></returns>
        public DataTable GetItemsByCombItemNo(string strItemNo)
        {
            // Returns the component rows of a combination item as the DAL lists them.
            return _dal.GetItemsByCombItemNo(strItemNo);
        }
        public int UpdatePrice(string strPrice, string strPrice2, string num, string num2, string clsNO, string strPP, string supNO)
        {
            // Bulk price update across category, brand and supplier filters in a single DAL call,
            // returning the affected count.
            return _dal.UpdatePrice(strPrice, strPrice2, num, num2, clsNO, strPP, supNO);
        }
        public int InsertBatchLog(string strPrice, string strPrice2, string num, string num2, string clsNO, string strPP, string supNO, string operID, string branchNO, string computerName)
        {

            // Takes the same filter values as UpdatePrice plus operator, branch and computer name
            // for the log row. This layer does not tie the two calls together.
            return _dal.InsertBatchLog(strPrice, strPrice2, num, num2, clsNO, strPP, supNO, operID, branchNO, computerName);
        }

        /// <summary>
        /// 判断供应商的商品是否为本供应商
        /// </summary>
        public static bool IsMainSup(string itemNo, string supNo)
        {
            // Static, so it can be called without an instance. It uses the DAL's static method and
            // never touches _dal.
            return BDItemInfoDal.IsMainSup(itemNo, supNo);
        }
        public int UpdateRefTableData(string columnName, string oldValue, string newValue)
        {
            // An instance method that still calls a static DAL method, replacing oldValue with
            // newValue in the named column.
            return BDItemInfoDal.UpdateRefTableData(columnName, oldValue, newValue);
        }


        /// <summary>
        /// 查询销售权限
        /// 调出分店销售权限是否开放
        /// 是否先销售后配送
        /// </summary>
        public string GetItemInfo(string item_no)
        {
            // Returns the DAL's sale-permission text unparsed.
            return _dal.GetItemInfo(item_no);
        }
        /// <summary>
        /// 根据商品编码查询价格及税率信息
        /// </summary>
        /// <param name="itemNo"></param>
        /// <param name="loginBranchNo">连接本地库：本分店编号，连接总部库：第一个分店编号</param>
        /// <param name="tradeType">销售差价类型 0 批发 1零售</param>
        /// <returns></returns>
        public DataTable GetBranchPrice(string itemNo, string loginBranchNo, string tradeType, bool super_grant_flag)
        {
            // Four-argument overload that returns a price and tax table. The one-argument
            // GetBranchPrice above returns a bool instead.
            return _dal.GetBranchPrice(itemNo, loginBranchNo, tradeType, super_grant_flag);
        }

        public void UpdatePhotoInfo(string item_no, string strPath)
        {
            // Fire-and-forget photo path update; no result reaches the caller.
            _dal.UpdatePhotoInfo(item_no, strPath);
        }


        public DataTable GetItemStatus(string item_no)
        {
            // DataTable overloads of GetItemStatus, with and without a branch, separate from the
            // bool-returning three-argument form.
            return _dal.GetItemStatus(item_no);
        }
        //根据分店取商品状态
        public DataTable GetItemStatus(string item_no, string branch)
        {
            return _dal.GetItemStatus(item_no, branch);
        }

        public int GetAllCount()
        {
            // Total item count as computed by the DAL.
            return _dal.GetAllCount();
        }

        /// <summary>
        /// 查询销售权限
        /// 调出分店销售权限是否开放
        /// 是否先销售后配送
        /// </summary>
        public DataTable GetSaleFlagItems(string items, string branchNo, string transNo)
        {
            // Only transaction codes "PI" and "SO" run a query; any other code, including
            // lowercase "pi", returns null, so callers must handle null.
            DataTable dt = null;
            switch (transNo)
            {
                case "PI":
                    //进货订单需要取调货权限
                    dt = _dal.GetSaleFlagByPI(items, branchNo.Substring(0, 4));
                    break;
                case "SO":
                    //销售订单需要取销售权限
                    dt = _dal.GetSaleFlagBySO(items, branchNo.Substring(0, 4));
                    break;
            }

            return dt;
        }

        /// <summary>
        /// 取得商品的平均成本价
        /// </summary>
        /// <param name="item_no">商品编码</param>
        /// <param name="branch_no">分店编码，总部为"0000"</param>
        /// <returns></returns>
        public decimal GetAvgCost(string item_no, string branch_no)
        {
            // Returns the average cost as a decimal computed by the DAL for one item and branch.
            return _dal.GetAvgCost(item_no, branch_no);
        }

        #region 商品备注信息

        /// <summary>
        /// 返回商品备注说明
        /// </summary>
        /// <returns></returns>
        public DataTable getItemNameAndRem(bool flag)
        {
            // Forwards the flag to GetItemNameAndRem; the lowercase method name here differs from
            // the DAL name.
            return _dal.GetItemNameAndRem(flag);
        }

        /// <summary>
        /// 更新商品备注说明
        /// </summary>
        /// <param name="item_no"></param>
        /// <param name="value_rem"></param>
        public void UpdateItemRem(string item_no, string value_rem)
        {
            // Writes the remark text for one item; no result is returned.
            _dal.UpdateItemRem(item_no, value_rem);
        }

        #endregion
        #region 供应商（客户）备注信息

        /// <summary>
        /// 返回供应商（客户）备注说明
        /// </summary>
        /// <returns></returns>
        public DataTable getSupcustNameAndRem(bool flag)
        {
            // Calls the DAL's getSuppNameAndRem. Supplier and customer remarks live in the same
            // supcust records.
            return _dal.getSuppNameAndRem(flag);
        }

        /// <summary>
        /// 更新供应商（客户）备注说明
        /// </summary>
        /// <param name="supcust_no"></param>
        /// <param name="rem_value"></param>
        public void UpdateSupcustRem(string supcust_no, string rem_value)
        {
            // Writes the remark for one supplier or customer code.
            _dal.UpdateSupcustRem(supcust_no, rem_value);
        }

        public int GetClslong(string item_cls)
        {
            // Returns an int for the given category code, as computed by the DAL.
            return _dal.GetClslong(item_cls);
        }
        #endregion

        #region 商品查询
        public PagingBase GetItmeInfoList(Dictionary<string, string> conditions, string DataGrantType, string ItemClsDataGrant, string ItemBrandDataGrant, PagingBase pageModel, bool isItemOut, bool isPreciseMatch = false, bool isItemStock = false)
        {
            // The dictionary carries arbitrary search conditions for the DAL to interpret. The
            // three optional flags default to fuzzy matching and no stock filter.
            return _dal.GetItmeInfoList(conditions, DataGrantType, ItemClsDataGrant, ItemBrandDataGrant, pageModel, isItemOut, isPreciseMatch, isItemStock);
        }

        /// <summary>
        /// 获取所有商品信息
        /// </summary>
        /// <param name="DataGrantType">数据类型</param>
        /// <param name="ItemClsDataGrant">商品类别</param>
        /// <param name="ItemBrandDataGrant">品牌类型</param>
        /// <param name="itemNos">商品编码</param>
        /// <param name="itemName">商品名称</param>
        /// <returns></returns>
        public DataTable GetItemInfoList(string DataGrantType, string ItemClsDataGrant, string ItemBrandDataGrant, string itemNos = "", string itemName = "")
        {
            // Unpaged item list. Empty itemNos and itemName defaults leave those filters to the
            // DAL's handling of empty strings.
            return _dal.GetItemInfoList(DataGrantType, ItemClsDataGrant, ItemBrandDataGrant, itemNos, itemName);
        }
        /// <summary>
        /// 商品查询
        /// </summary>
        /// <param name="QureyStr"></param>
        /// <param name="SupNo"></param>
        /// <param name="ClsNo"></param>
        /// <param name="Brand"></param>
        /// <param name="DataGrantType"></param>
        /// <param name="ItemClsDataGrant"></param>
        /// <param name="ItemBrandDataGrant"></param>
        /// <param name="pageModel"></param>
        /// <param name="isItemOut">主供应商是否开放</param>
        /// <returns></returns>
        public PagingBase GetItmeInfoList(string QureyStr, string SupNo, string ClsNo, string Brand, string DataGrantType, string ItemClsDataGrant, string ItemBrandDataGrant, PagingBase pageModel, bool isItemOut, bool isPreciseMatch = false)
        {
            // The fixed-parameter form of GetItmeInfoList, with separate query, supplier, category
            // and brand arguments instead of a dictionary.
            return _dal.GetItmeInfoList(QureyStr, SupNo, ClsNo, Brand, DataGrantType, ItemClsDataGrant, ItemBrandDataGrant, pageModel, isItemOut, isPreciseMatch);
        }
        //进销存移动端
        public PagingBase GetItmeInfoAppList(string QureyStr, string SupNo, string ClsNo, string Brand, string DataGrantType, string ItemClsDataGrant, string ItemBrandDataGrant, string branchNo, PagingBase pageModel, bool IsAreaOper = false, string aearNo = "")
        {
            // The App variant adds branch scope and optional area filtering. The area filter is
            // off unless IsAreaOper is true.
            return _dal.GetItmeInfoAppList(QureyStr, SupNo, ClsNo, Brand, DataGrantType, ItemClsDataGrant, ItemBrandDataGrant, branchNo, pageModel, IsAreaOper,aearNo);
        }
        #endregion
    
        public string getMeasureFlag(string item_no)
        {
            // Returns the DAL's measure-flag string unchanged.
            return _dal.getMeasureFlag(item_no);
        }
        /// <summary>
        /// 根据商品编码带出包装系数
        /// </summary>
        /// <param name="item_no">商品编码</param>
        /// <returns></returns>
        public int GetPackageRatio(string item_no)
        {
            // Returns the package ratio as an int from the DAL.
            return _dal.GetPackageRatio(item_no);
        }

        /// <summary>
        /// 根据快捷键查找商品
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetItemNoByKey(string key)
        {
            // Maps a shortcut key to an item number.
            return _dal.GetItemNoByKey(key);
        }

        /// <summary>
        /// 报损根据分店数据类型权限获取商品查询列表
        /// </summary>
        /// <param name="strBranchNo"></param>
        /// <param name="dataGrantEntity"></param>
        /// <returns></returns>
        public DataTable GetAllGoodsItemNo(string strBranchNo, DataGrantEntity dataGrantEntity)
        {
            // Goods list for a branch filtered by the grant entity. The next overload adds a
            // category filter.
            return _dal.GetAllGoodsItemNo(strBranchNo, dataGrantEntity);
        }

        public DataTable GetAllGoodsItemNo(string strBranchNo,string cls, DataGrantEntity dataGrantEntity)
        {
            return _dal.GetAllGoodsItemNo(strBranchNo, cls, dataGrantEntity);
        }

        /// <summary>
        /// 判断是否为调出商品
        /// </summary>
        /// <param name="branchNo">分店编码</param>
        /// <param name="itemNo">商品编码</param>
        /// <returns>true-是调出商品 false-不是调出商品</returns>
        public bool IsOrNotOutItem(string branchNo, string itemNo)
        {
            // True means the item counts as a transfer-out item for that branch. Note that the
            // argument order is branch first, then item.
            return _dal.IsOrNotOutItem(branchNo,itemNo);
        }
        //修改商品状态
        public bool UpdateStockTypForComb4(string combItemNo, string stockTyp)
        {
            // Updates the stock type for a combination item code and returns the DAL's bool.
            return _dal.UpdateStockTypForComb4(combItemNo,stockTyp);
        }
        public DataTable GetNoByNos(string[] item_nos)
        {
            // GetNoByNos, GetItemListByNos and GetItemListByBarcodes take a string array of codes
            // and query in a single DAL call.
            return _dal.GetNoByNos(item_nos);
        }
        public DataTable GetItemListByNos(string[] item_nos)
        {
            return _dal.GetItemListByNos(item_nos);
        }
        public DataTable GetItemListByBarcodes(string[] item_nos)
        {
            return _dal.GetItemListByBarcodes(item_nos);
        }

        public PagingBase Getitem_barcode(string strKeyword, string itemno, PagingBase pageModel)
        {
            // Paged barcode search for one item with a keyword.
            return _dal.Getitem_barcode(strKeyword, itemno, pageModel);
        }
        public bool IsJMSup(string itemNo)
        {
            // Bool check on the item's supplier, as decided by the DAL's IsJMSup.
            return _dal.IsJMSup(itemNo);
        }
        public DataTable GetItemAndSupNos(string[] item_nos)
        {
            // Returns item numbers paired with their supplier numbers for the given codes.
            return _dal.GetItemAndSupNos(item_nos);
        }
        public DataRow GetItemInfoForJici(string itemNo)
        {
            // Exactly-one-row rule again: a missing or duplicated item returns null.
            DataTable dt = _dal.GetItemInfoForJici(itemNo);
            if (dt.Rows.Count == 1)
            {
                return dt.Rows[0];
            }
            return null;
        }
        #region
        //根据类别查询进销存会员库商品信息
        public PagingBase SelectItemInfoforJiCiVipItemCls(string strClsNo, string strKeyword, string strBranchNo, PagingBase pageModel)
        {
            // The category variant calls the DAL's SelectItemInfoforJiCiVipItem, whose name has no
            // Cls suffix. The Supply and Brand variants map name for name.
            return _dal.SelectItemInfoforJiCiVipItem(strClsNo, strKeyword, strBranchNo, pageModel);
        }
        public PagingBase SelectItemInfoforJiCiVipItemSupply(string strSupNo, string strKeyword,  string strBranchNo, PagingBase pageModel)
        {
            return _dal.SelectItemInfoforJiCiVipItemSupply(strSupNo, strKeyword, strBranchNo, pageModel);
        }
        public PagingBase SelectItemInfoforJiCiVipItemBrand(string strBrandNo, string strKeyword, string strBranchNo, PagingBase pageModel)
        {
            return _dal.SelectItemInfoforJiCiVipItemBrand(strBrandNo, strKeyword, strBranchNo, pageModel);
        }
        #endregion

        public DataTable GetFeiFangDetails(int type = 0)
        {
            // type defaults to 0 when omitted and is passed to the DAL unchanged.
            return _dal.GetFeiFangDetails(type);
        }

        /// <summary>
        /// 按成本价更新配方
        /// </summary>
        /// <param name="itemNoList"></param>
        /// <returns></returns>
        public bool UpdatePeiFangByCostPrice(List<string> itemNoList)
        {
            // Updates PeiFang data for every listed item by cost price, returning the DAL's single
            // bool for the whole list.
            return _dal.UpdatePeiFangByCostPrice(itemNoList);
        }

        /// <summary>
        /// 按平均价更新配方
        /// </summary>
        /// <param name="itemNoList"></param>
        /// <returns></returns>
        public bool UpdatePeiFangByAvgPrice(List<string> itemNoList)
        {
            // Same list-based update as the method above, but by average price instead of cost
            // price.
            return _dal.UpdatePeiFangByAvgPrice(itemNoList);
        }
    }
}
