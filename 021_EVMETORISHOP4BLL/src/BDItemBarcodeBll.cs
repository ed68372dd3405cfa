/*
 * Handles item barcodes: most methods pass through to BDItemBarcodeDal, while two pieces of logic
 * live here. UpdateBarCode replaces all barcodes of one item inside a single database transaction,
 * deleting the old ones and inserting one row per DataTable row. GetBarCodeFromColorAndSize builds
 * a barcode row for every color and size pair. It looks up display names through BDBaseCodeBll,
 * and CreateBarCode composes each barcode according to a code-order setting. The generated table
 * carries the item_barcode and item_no columns that UpdateBarCode reads.
 */
using System;
using System.Data;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.Common;
namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 数据层供外部调用接口的类
    /// </summary>
    public class BDItemBarcodeBll : ICommBll
    {
        BDItemBarcodeDal _dal = new BDItemBarcodeDal();
        /// <summary>
        /// Used only for the color and size name lookups while generating barcode rows.
        /// </summary>
        BDBaseCodeBll _objBaseCodebll = new BDBaseCodeBll();
        /// <summary>
        /// 是否存在当前实体
        /// </summary>
        /// <returns>true存在</returns>
        public bool Exists(string item_barcode)
        {
            return _dal.Exists(item_barcode);
        }
        /// <summary>
        /// 是否存在当前模型实体
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }

        /// <summary>
        /// 新增数据，返回新增数量
        /// </summary>
        /// <param name="objModel">SubTable</param>
        /// <returns>int</returns>
        public int Insert(ICommModel objModel)
        {
          return _dal.Insert(objModel);
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns>int</returns>
        public int Update(ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="item_barcode">item_barcode</param>
        /// <returns>int</returns>
        public int Delete(string item_barcode)
        {
            return _dal.Delete(item_barcode);
        }

        /// <summary>
        /// 删除传入的Model
        /// </summary>
        /// <param name="objModel">objModel</param>
        /// <returns>int</returns>
        public int Delete(ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// 选择数据
        /// </summary>
        /// <returns>DataTable</returns>
        public DataTable Select()
        {
            return _dal.Select();
        }

        #region barcode
        public DataTable InitDataSource(string itemNo)
        {
            return _dal.InitDataSource(itemNo);
        }

        public bool UpdateBarCode(string itemNo, DataTable dt)
        {
            // The transaction is opened before anything else, so the delete and every insert below
            // commit or roll back together.
            IDbTransaction tran = DBHelper.BeginSQLTrans();
            int retVal = 0;
            try
            {
                // The item's existing barcodes are deleted first, inside the transaction. This
                // makes the table passed in the complete new set rather than an addition to the
                // old one.
                _dal.DelBarcode(itemNo, tran);
                // A single model object is refilled for each row and passed to InsertTrans in
                // turn.
                t_bd_item_barcode itemBarcode = new t_bd_item_barcode();
                if (dt.Rows.Count > 0 || dt.Rows != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        itemBarcode.item_barcode = dt.Rows[i]["item_barcode"].ToString().Trim();
                        itemBarcode.item_no = dt.Rows[i]["item_no"].ToString().Trim();
                        // retVal sums the counts returned by each insert; for three rows inserting
                        // one each, it ends at 3.
                        retVal = retVal + _dal.InsertTrans(itemBarcode, tran);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in the delete or in any insert rolls the whole replacement back,
                // leaving the old barcodes in place, and the exception reaches the caller.
                tran.Rollback();
                throw ex;
            }
            // The commit happens even when the table has no rows. The deletion is then kept, yet
            // the method returns false because retVal stays 0, so false does not mean nothing
            // changed.
            tran.Commit();
            if (retVal > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        public string GetBarcodeByItemNoColorSize(string itemNo)
        {
            return _dal.GetBarcodeByItemNoColorSize(itemNo);
        }

        public DataTable selBarcodeFlag(string itemNo)
        {
            return _dal.selBarcodeFlag(itemNo);
        }

        /// <summary>
        /// 商品是否都有业务数据
        /// </summary>
        /// <param name="itemBarcode">商品编码,多个商品条码用逗号分隔</param>
        /// <returns></returns>
        public bool CheckBusiness(string itemBarcode)
        {
            return _dal.CheckBusiness(itemBarcode);
        }

        /// <summary>
        /// 依据品类编码查询其商品基础信息
        /// </summary>
        /// <param name="strClsNo">品类编码</param>
        /// <param name="pageModel">分页对象</param>
        /// <returns>返回商品信息</returns>
        public PagingBase SelectItemInfoByClsNo(string strClsNo, string strKeyword, PagingBase pageModel)
        {
            return _dal.SelectItemInfoByClsNo(strClsNo, strKeyword, pageModel);
        }

        /// <summary>
        /// 依据品类编码查询其商品基础信息（增加配送方式）
        /// </summary>
        /// <param name="strClsNo">品类编码</param>
        /// <param name="strKeyword">查询关键字</param>
        /// <param name="pageModel">分页对象</param>
        /// <returns>返回商品信息</returns>
        public PagingBase SelectItemInfoByClsNo(string strClsNo, string subNo, string strKeyword, string strTransNo, PagingBase pageModel)
        {
            return _dal.SelectItemInfoByClsNo(strClsNo, subNo, strKeyword, strTransNo, pageModel);
        }

        /// <summary>
        /// 依据供应商编码查询其商品基础信息
        /// </summary>
        /// <param name="strSupNo">供应商编码</param>
        /// <param name="pageModel">分页对象</param>
        /// <returns>返回商品信息</returns>
        public PagingBase SelectItemInfoBySupplierNo(string strSupNo, string strKeyword, PagingBase pageModel)
        {
            return _dal.SelectItemInfoBySupplierNo(strSupNo, strKeyword, pageModel);
        }

        /// <summary>
        /// 依据供应商编码查询其商品基础信息（增加配送方式）
        /// </summary>
        /// <param name="strSupNo">供应商编码</param>
        /// <param name="strKeyword">查询关键字</param>
        /// <param name="pageModel">分页对象</param>
        /// <returns>返回商品信息</returns>
        public PagingBase SelectItemInfoBySupplierNo(string strSupNo, string subNo, string strKeyword, string strTransNo, PagingBase pageModel)
        {
            return _dal.SelectItemInfoBySupplierNo(strSupNo, subNo, strKeyword, strTransNo, pageModel);
        }

        /// <summary>
        /// 根据品牌信息的编码查询其商品基础信息
        /// </summary>
        /// <param name="strBrandNo">品牌编号</param>
        /// <param name="subNo">一级类别编码</param>
        /// <param name="strKeyword">关键字</param>
        /// <param name="pageModel">对象</param>
        /// <returns>对象</returns>
        public PagingBase SelectItemInfoByBrandNo(string strBrandNo, string subNo, string strKeyword, string strTransNo, PagingBase pageModel)
        {
            return _dal.SelectItemInfoByBrandNo(strBrandNo, subNo, strKeyword, strTransNo, pageModel);
        }

        public PagingBase SelectItemInfoByBrandNo(string strBrandNo, string strKeyword, PagingBase pageModel)
        {
            return _dal.SelectItemInfoByBrandNo(strBrandNo, strKeyword, pageModel);
        }

        public string GetItemNo(string item_barcode)
        {
            return _dal.GetItemNo(item_barcode);
        }

        /// <summary>
        /// 根据颜色尺码组合生成条码
        /// </summary>
        /// <param name="selectColor">颜色编码,多个用逗号分隔</param>
        /// <param name="selectSize">尺码编码,多个用逗号分隔</param>
        /// <returns></returns>
        public DataTable GetBarCodeFromColorAndSize(DataTable dt, string codeOrder, string itemNo, string selectColor, string selectSize)
        {
            // A null table is replaced by a new one with the six string columns CreateBarCode
            // fills; a table passed in must already have those columns.
            if (dt == null)
            {
                dt = new DataTable();
                dt.Columns.Add("item_barcode", System.Type.GetType("System.String"));
                dt.Columns.Add("item_no", System.Type.GetType("System.String"));
                dt.Columns.Add("color_code", System.Type.GetType("System.String"));
                dt.Columns.Add("color_name", System.Type.GetType("System.String"));
                dt.Columns.Add("size_code", System.Type.GetType("System.String"));
                dt.Columns.Add("size_name", System.Type.GetType("System.String"));
            }
            string n = "";
            string colorNo = "";
            string sizeNo = "";
            string sizeName = "";
            // Both lists are comma-separated; entries are trimmed and empty ones skipped, so "01,
            // ,02" gives two colors. Each remaining color is paired with each remaining size, so
            // colors "01,02" with sizes "S,M" add four rows. Rows are appended to the table passed
            // in, so calling again with the same table adds them a second time.
            string[] ColorArray = selectColor.Trim().Split(',');
            string[] sizeArray = selectSize.Trim().Split(',');
            foreach (string s in ColorArray)
            {
                colorNo = s.Trim();
                if (!string.IsNullOrEmpty(colorNo))
                {
                    // Color names come from code type "S5" and size names from "S6"; the size name
                    // is looked up again for each color.
                    n = _objBaseCodebll.GetCodeName("S5", colorNo);
                    foreach (string ss in sizeArray)
                    {
                        sizeNo = ss.Trim();
                        if (!string.IsNullOrEmpty(sizeNo))
                        {
                            sizeName = _objBaseCodebll.GetCodeName("S6", sizeNo);
                            dt = CreateBarCode(dt, codeOrder, itemNo, colorNo, n, sizeNo, sizeName);
                        }
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Composes item_barcode from the code order. With item "1001", color "01" and size "L":
        /// order "0" gives "100101L", "1" gives "1001L01", "2" gives "1001L" and "3" gives "1001".
        /// Any other order leaves item_barcode unset in the new row. The row is added to dt and the
        /// same table is returned.
        /// </summary>
        public DataTable CreateBarCode(DataTable dt, string codeOrder, string itemNo, string colorNo, string colorName, string sizeNo, string sizeName)
        {
            DataRow dr = dt.NewRow();
            if (codeOrder == "0")
            {
                dr["item_barcode"] = itemNo + colorNo + sizeNo;
            }
            else
                if (codeOrder == "1")
                {
                    dr["item_barcode"] = itemNo + sizeNo + colorNo;
                }
                else
                    if (codeOrder == "2")
                    {
                        dr["item_barcode"] = itemNo + sizeNo;
                    }
                    else
                        if (codeOrder == "3")
                        {
                            dr["item_barcode"] = itemNo;
                        }
            dr["item_no"] = itemNo;
            dr["color_code"] = colorNo;
            dr["color_name"] = colorName;
            dr["size_code"] = sizeNo;
            dr["size_name"] = sizeName;
            dt.Rows.Add(dr);
            return dt;
        }
    }
}
