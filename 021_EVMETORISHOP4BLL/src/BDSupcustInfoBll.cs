/*
 * Business layer for trading partners, both suppliers and customers, which the price rows written
 * here mark as "S" or "C". Most methods pass straight through to a BDSupcustInfoDal. The methods
 * that write several tables open one transaction from DBHelper, hand it to every data-layer call
 * and commit only after the last step. These save a partner together with its member record, or
 * update a partner and rebuild its price rows in BDSupcustItemDal by deleting them and inserting
 * one row per DataTable row. GetValidPayDate computes its result locally from the system clock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.Common;
using EVMETOR.ESHOP5.Common;

namespace EVMETOR.ISHOP4.BLL
{
    /// <summary>
    /// 供应商信息
    /// </summary>
    public class BDSupcustInfoBll : ICommBll
    {
        /// <summary>
        /// Shared by every method. The transactional methods call the overloads that take a
        /// transaction, and the rest call it without one.
        /// </summary>
        private BDSupcustInfoDal _dal = new BDSupcustInfoDal();
        /// <summary>
        /// 供应商价格
        /// </summary>
        private BDSupcustItemDal _dalSupcustItem = new BDSupcustItemDal();
        /// <summary>
        /// 会员信息
        /// </summary>
        private RMVipInfoDal _dalVip = new RMVipInfoDal();

        #region 为ICommBll接口实现的方法
        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="supcust_no"></param>
        /// <param name="supcust_flag"></param>
        /// <returns></returns>
        public bool Exists(string supcust_no, string supcust_flag)
        {
            // Existence is looked up by number and flag together.
            return _dal.Exists(supcust_no, supcust_flag);
        }
        /// <summary>
        /// 按档位检查往来客户是否存在
        /// </summary>
        /// <param name="supcust_no"></param>
        /// <param name="supcust_flag"></param>
        /// <param name="conditions">过滤条件库区作为key值</param>
        /// <returns></returns>
        public bool ExistsByBranch(string supcust_no, string supcust_flag,Dictionary<string,string>conditions)
        {
            // The conditions dictionary is handed over untouched, so any branch filtering happens
            // in the data layer.
            return _dal.ExistsByBranch(supcust_no, supcust_flag,conditions);
        }
        /// <summary>
        /// 是否存在
        /// </summary>
        public bool Exists(ICommModel objModel)
        {
            return _dal.Exists(objModel);
        }
        /// <summary>
        /// 添加
        /// </summary>
        public int Insert(ICommModel objModel)
        {
            // Inserts the partner alone, outside any transaction; Insert(supcust, vip) is the path
            // that saves a member record with it.
            return _dal.Insert(objModel);
        }

        /// <summary>
        /// 同一事务中添加往来单位及其会员
        /// </summary>
        /// <param name="supcust">往来单位Model</param>
        /// <param name="vip">会员Model</param>
        /// <returns>是否成功</returns>
        public bool Insert(ICommModel supcust, ICommModel vip)
        {
            // The transaction is opened before the try, so a failure to open it propagates without
            // reaching Rollback or Dispose.
            IDbTransaction myTrans = DBHelper.BeginSQLTrans();
            try
            {
                // Both inserts get myTrans so they are committed together, and a count below 1 is
                // treated as nothing written.
                if (_dal.Insert(supcust, myTrans) < 1)
                {
                    // Returning here skips Commit, and the finally block still disposes the
                    // transaction.
                    return false;
                }
                // Reached only after the partner row was written inside the same transaction.
                if (_dalVip.Insert(vip, myTrans) < 1)
                {
                    return false;
                }
                // Commit happens only when both inserts reported at least one row.
                myTrans.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // An exception from either insert or from Commit rolls the transaction back before
                // it is rethrown to the caller.
                myTrans.Rollback();
                throw ex;
            }
            finally
            {
                // Runs on every exit path, including the early false returns.
                myTrans.Dispose();
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ICommModel objModel)
        {
            // Updates the partner only; its price rows are not touched.
            return _dal.Update(objModel);
        }
        /// <summary>
        /// 更新客户档案，同步客户价格表
        /// </summary>
        /// <param name="objModel">供应商档案Model</param>
        /// <param name="dt">货品价格</param>
        /// <returns>影响行数</returns>
        public int Update(ICommModel objModel, DataTable dt)
        {
            // One transaction covers the partner update, the price delete and every price insert.
            IDbTransaction myTrans = DBHelper.BeginSQLTrans();
            // num sums the counts reported by each step. For example, 1 updated partner, 3 deleted
            // old price rows and 2 inserted rows give 6.
            int num = 0;
            try
            {
                BDSupcustInfoDal dal = _dal;
                // objModel must be a t_bd_supcust_info; any other type throws InvalidCastException
                // here, which the catch turns into a rollback.
                t_bd_supcust_info supcust = (t_bd_supcust_info)objModel;


                num = dal.Update(objModel, myTrans);

                // The delete runs whatever dt holds, so a null or empty dt leaves this customer
                // with no price rows once committed.
                num += _dalSupcustItem.DelCustomerPriceByCustomerNo(supcust.supcust_no, myTrans);//先删除再增加

                // A null table, null Rows or zero rows skip insertion but keep the delete above.
                if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Rows failing this test are skipped and add nothing to num.
                        if (dt.Rows[i] != null && dt.Rows[i]["item_no"] != null)
                        {
                            t_bd_supcust_item model = new t_bd_supcust_item();
                            model.item_no = dt.Rows[i]["item_no"].ToString();
                            // The price text is trimmed and then converted. A blank or non-numeric
                            // value throws FormatException, which also rolls back the partner
                            // update and the delete.
                            model.appointed_price = Convert.ToDecimal(dt.Rows[i]["appointed_price"].ToString().Trim());
                            // The partner number comes from the model, not from the table, so
                            // every inserted row belongs to the partner being saved.
                            model.supcust_no = supcust.supcust_no;
                            //商家商品只需要配建议售价
                            model.supcust_flag = "C";

                            // Each insert joins the transaction, and its reported count is added
                            // to the total.
                            num += _dalSupcustItem.InsertAndCustomerItem(model, myTrans);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure undoes every step done so far before the exception goes to the
                // caller.
                myTrans.Rollback();
                throw ex;
            }
            // Commit sits after the catch and is reached only when the try finished without an
            // exception.
            myTrans.Commit();
            return num;
        }

        /// <summary>
        /// 更新供应商档案，同步供应商价格表
        /// </summary>
        /// <param name="objModel">供应商档案Model</param>
        /// <param name="dt">货品价格</param>
        /// <returns>影响行数</returns>
        public int UpdateWithOther(ICommModel objModel, DataTable dt)
        {
            // Supplier counterpart of Update(ICommModel, DataTable): same transaction pattern, but
            // old rows are deleted by supplier number and more price columns are copied.
            IDbTransaction myTrans = DBHelper.BeginSQLTrans();
            int num = 0;
            try
            {
                BDSupcustInfoDal dal = _dal;
                t_bd_supcust_info supcust = (t_bd_supcust_info)objModel;


                num = dal.Update(objModel, myTrans);
                // Supplier-number delete; as in Update, it runs even when dt is null or empty.
                num += _dalSupcustItem.DelCustomerPriceBySupplierNo(supcust.supcust_no, myTrans);//先删除再增加

                if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i] != null && dt.Rows[i]["item_no"] != null)
                        {
                            t_bd_supcust_item model = new t_bd_supcust_item();
                            model.item_no = dt.Rows[i]["item_no"].ToString();
                            model.appointed_price = Convert.ToDecimal(dt.Rows[i]["appointed_price"].ToString().Trim());
                            model.supcust_no = supcust.supcust_no;
                            // top_price, bottom_price and last_price must each be present and
                            // numeric in dt, like appointed_price. One bad cell rolls back the
                            // whole save.
                            model.top_price = Convert.ToDecimal(dt.Rows[i]["top_price"].ToString().Trim());
                            model.bottom_price = Convert.ToDecimal(dt.Rows[i]["bottom_price"].ToString().Trim());
                            model.last_price = Convert.ToDecimal(dt.Rows[i]["last_price"].ToString().Trim());
                            // Rows saved here are marked as supplier prices and take the sale way
                            // of the partner model.
                            model.supcust_flag = "S";
                            model.sale_way = supcust.sale_way;

                            // Each inserted row's count is added to num inside the shared
                            // transaction.
                            num += _dalSupcustItem.InsertAndCustomerItem(model, myTrans);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                myTrans.Rollback();
                throw ex;
            }
            // Same commit placement as Update: only after the try completes.
            myTrans.Commit();
            return num;
        }

        /// <summary>
        /// 更新往来单位档案及会员绑定类型
        /// </summary>
        /// <param name="objModel"></param>
        /// <returns></returns>
        public int UpdateAndVipBindType(ICommModel objModel)
        {
            // Goes through the data-layer call that also writes the member binding type. No
            // transaction is opened and price rows are not touched.
            return _dal.UpdateAndVipBindType(objModel);
        }

        /// <summary>
        /// 更新客户档案及会员绑定类型，同步客户价格表
        /// </summary>
        /// <param name="objModel">供应商档案Model</param>
        /// <param name="dt">货品价格</param>
        /// <returns>影响行数</returns>
        public int UpdateAndVipBindType(ICommModel objModel, DataTable dt)
        {
            // Customer price rebuild as in Update(ICommModel, DataTable), with the partner step
            // also saving the member binding type.
            IDbTransaction myTrans = DBHelper.BeginSQLTrans();
            int num = 0;
            try
            {
                BDSupcustInfoDal dal = _dal;
                t_bd_supcust_info supcust = (t_bd_supcust_info)objModel;


                // The partner step here also writes the member binding type; the rest follows
                // Update(ICommModel, DataTable).
                num = dal.UpdateAndVipBindType(objModel, myTrans);

                // As in Update, the delete runs regardless of dt, so an empty dt leaves no
                // customer price rows.
                num += _dalSupcustItem.DelCustomerPriceByCustomerNo(supcust.supcust_no, myTrans);//先删除再增加

                if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (dt.Rows[i] != null && dt.Rows[i]["item_no"] != null)
                        {
                            t_bd_supcust_item model = new t_bd_supcust_item();
                            model.item_no = dt.Rows[i]["item_no"].ToString();
                            // A blank or non-numeric price throws FormatException and undoes the
                            // partner and binding update too.
                            model.appointed_price = Convert.ToDecimal(dt.Rows[i]["appointed_price"].ToString().Trim());
                            model.supcust_no = supcust.supcust_no;
                            //商家商品只需要配建议售价
                            model.supcust_flag = "C";

                            num += _dalSupcustItem.InsertAndCustomerItem(model, myTrans);
                        }
                    }
                }
                // Commit is inside the try here, so an exception raised by Commit also reaches the
                // Rollback below.
                myTrans.Commit();
            }
            catch (Exception ex)
            {
                myTrans.Rollback();
                throw ex;
            }
            // Reached only after a successful commit. num counts the partner, deleted and inserted
            // rows together.
            return num;
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string supcust_no, string supcust_flag)
        {
            // Number and flag together select the row to delete.
            return _dal.Delete(supcust_no, supcust_flag);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(ICommModel objModel)
        {
            // The model-based delete is passed through with no extra checks.
            return _dal.Delete(objModel);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable Select()
        {
            return _dal.Select();
        }
        #endregion  为ICommBll接口实现的方法

        #region 自定义方法
        /// <summary>
        /// 是否重复
        /// </summary>
        /// <param name="supcust_no"></param>
        /// <returns></returns>
        public bool Is_Sup_no_Repeat(string supcust_no)
        {
            return _dal.Is_Sup_no_Repeat(supcust_no);
        }

        /// <summary>
        /// 得到供应商
        /// </summary>
        /// <returns></returns>
        public DataTable SelectSup()
        {
            return _dal.SelectSup();
        }
        /// <summary>
        /// 根据供应商NO，得到供应商信息集，NO==""时得到全部记录集
        /// </summary>
        /// <param name="supperNos">供应商ids数组</param>
        /// <returns>供应商信息集</returns>
        public DataTable SelectAllSup(string supperNos = "")
        {
            // The empty-string default is passed through as is.
            return _dal.SelectAllSup(supperNos);
        }

        /// <summary>
        /// 得到客户
        /// </summary>
        /// <returns></returns>
        public DataTable SelectCust(string supNo)
        {
            // supNo goes to the data layer untrimmed.
            return _dal.SelectCust(supNo);
        }

        /// <summary>
        /// 根据客户id数组，得到客户信息集
        /// </summary>
        /// <param name="custNos">客户id数组</param>
        /// <returns>客户信息集</returns>
        public DataTable SelectAllCust(string custNos = "")
        {
            // The empty-string default is passed through as is.
            return _dal.SelectAllCust(custNos);
        }

        /// <summary>
        /// 结合供应商和客户主窗体
        /// </summary>
        /// <returns></returns>
        public DataTable SelectCombina()
        {
            return _dal.SelectCombina();
        }
        #endregion  自定义方法

        #region 首营供应商或客户编辑时使用方法
        /// <summary>
        /// 检查是否重复
        /// </summary>
        /// <param name="supcust_no"></param>
        /// <param name="supcust_flag"></param>
        /// <returns></returns>
        public bool IsRepeat(string supcust_no, string supcust_flag)
        {
            // Like Exists, this uses number and flag together.
            return _dal.IsRepeat(supcust_no, supcust_flag);
        }
        /// <summary>
        /// 取供应商金额
        /// </summary>
        /// <param name="supNo"></param>
        /// <returns></returns>
        public decimal SelectCustAmt(string supNo)
        {
            return _dal.SelectCustAmt(supNo);
        }

        /// <summary>
        /// 检查是否存经营关系
        /// </summary>
        /// <param name="supNo"></param>
        /// <returns></returns>
        public Int32 ExistBuss(string supNo)
        {
            // Returns the count from the data layer as an Int32 rather than a bool.
            return _dal.ExistBuss(supNo);
        }
        /// <summary>
        /// 取客户
        /// </summary>
        /// <param name="supNo"></param>
        /// <returns></returns>
        public Int32 CustomerCount(string supNo)
        {
            return _dal.CustomerCount(supNo);
        }
        /// <summary>
        /// 取供应商促销金额
        /// </summary>
        /// <param name="supNo"></param>
        /// <returns></returns>
        public decimal SelectPrmAmt(string supNo)
        {
            return _dal.SelectPrmAmt(supNo);
        }
        /// <summary>
        /// 取供应商信息
        /// </summary>
        /// <param name="supNo"></param>
        /// <returns></returns>
        public DataTable SelectSup(string supNo)
        {
            // supNo must not be null, since Trim is called on it. Blank or whitespace-only input
            // returns the same table as SelectSup(); any other value is passed untrimmed to the
            // filtered query.
            if (supNo.Trim() == "")
                return _dal.SelectSup();
            else
                return _dal.SelectSup(supNo);
        }

        /// <summary>
        /// 按档位取供应商信息
        /// </summary>
        /// <param name="supNo">往来客户编码</param>
        /// <param name="conditions">过滤条件key库区</param>
        /// <returns></returns>
        public DataTable SelectSupByBranch(string supNo, Dictionary<string, string> conditions)
        {
           return _dal.SelectSupByBranch(supNo, conditions);
        }

        /// <summary>
        /// 供应商名称、供应商代码查重
        /// </summary>
        /// <param name="supName"></param>
        /// <param name="supNo"></param>
        /// <param name="supFlag"></param>
        /// <returns></returns>
        public bool SelectSupName(string supName, string supNo, string supFlag)
        {
            // Name, number and flag all go to the data layer, which decides what counts as a
            // duplicate.
            return _dal.SelectSupName(supName, supNo, supFlag);
        }

        /// <summary>
        /// 根据往来单位取销售方式
        /// </summary>
        /// <param name="supCustNo"></param>
        /// <returns></returns>
        public string GetSupSaleWay(string supCustNo)
        {
            return _dal.GetSupSaleWay(supCustNo);
        }

        /// <summary>
        /// 检查供应商是否停用
        /// </summary>
        /// <param name="supNo">供应商代码</param>
        /// <returns>返回是否是停用的供应商</returns>
        public bool ExistCussStop(string supNo)
        {
            return _dal.ExistCussStop(supNo);
        }

        /// <summary>
        /// 检查分公司是否存在 
        /// </summary>
        /// <param name="BranchNo">分公司号</param>
        /// <returns>返回是否存在</returns>
        public bool ExistBranch(string BranchNo)
        {
            return _dal.ExistBranch(BranchNo);
        }

        /// <summary>
        /// 检查能否使用该会员卡
        /// </summary>
        /// <param name="card">会员卡卡号</param>
        /// <returns>检查能否使用该会员卡</returns>
        public bool ExistVip(string card)
        {
            return _dal.ExistVip(card);
        }
        /// <summary>
        /// 检查是否有重复的积分卡
        /// </summary>
        /// <param name="shopCard"></param>
        /// <param name="supFlag"></param>
        /// <param name="supcust_no"></param>
        /// <returns></returns>
        public bool ExistShopCard(string shopCard, string supFlag, out string supcust_no)
        {
            // The out value is whatever the data-layer call sets; this method adds nothing to it.
            return _dal.ExistShopCard(shopCard, supFlag, out supcust_no);
        }

        /// <summary>
        /// 获取重复的积分卡
        /// </summary>
        /// <param name="shopCard"></param>
        /// <param name="supFlag"></param>
        /// <returns></returns>
        public List<string> GetExistShopCard(string shopCard, string supFlag)
        {
            return _dal.GetExistShopCard(shopCard, supFlag);
        }

        /// <summary>
        /// 根据往来单位取分公司
        /// </summary>
        /// <param name="supCustNo"></param>
        /// <returns></returns>
        public string GetSupBranch(string supCustNo)
        {
            // Uses the data layer's supplier branch lookup; GetCusBranch below uses the customer
            // one.
            return _dal.GetSupBranch(supCustNo);
        }

        /// <summary>
        /// 根据往来单位取分公司
        /// </summary>
        /// <param name="supCustNo"></param>
        /// <returns></returns>
        public string GetCusBranch(string supCustNo)
        {
            return _dal.GetCusBranch(supCustNo);       
        }

        /// <summary>
        /// 根据供应商编号获取供应商名称
        /// </summary>
        /// <param name="supCustNo"></param>
        /// <returns></returns>
        public string GetSupName(string supCustNo)
        {
            return _dal.GetSupName(supCustNo);
        }

        /// <summary>
        /// 根据客户编号获取客户名称
        /// </summary>
        /// <param name="supCustNo"></param>
        /// <returns></returns>
        public string GetCustomerName(string supCustNo)
        {
            // The customer name lookup is passed through unchanged.
            return _dal.GetCustomerName(supCustNo);
        }
        #endregion  首营供应商或客户编辑时使用方法

        #region 字号格式化月结、付款日期
        /// <summary>
        /// 根据付款日取有效的付款日期
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public string GetValidPayDate(int day)
        {
            string result = "";
            // td is today's day of the month and decides whether this month's pay day is still
            // ahead.
            int td = System.DateTime.Now.Day;
            int ty = System.DateTime.Now.Year;
            DateTime td1 = System.DateTime.Now;
            // yy is the four-digit current year as text, used later to build the date string.
            string yy = ty.ToString("0000");
            string mm = "";
            // A pay day equal to today still counts as this month. For example, on the 20th with
            // day 15 next month is used, while on the 10th the current month is kept.
            if (td <= day)
            {
              // Formatted with two digits so the date string below has the form yyyy-MM-dd.
              mm = System.DateTime.Now.Month.ToString("00");
            }
            else
            {
                // 若当前日期大于指定付款日期，则能议付账期应从下月开始
                mm = (System.DateTime.Now.Month + 1).ToString("00");
            }
            // Only a December call with today past the pay day reaches 13 here. It rolls over so
            // that mm 13 becomes 01 and yy goes up by one.
            if (SIString.TryInt(mm) > 12)
            {
                // 月份大于12，年份加1，月份再从1开始计算
                ty = SIString.TryInt(yy) + 1;
                yy = ty.ToString("0000");
                mm = (SIString.TryInt(mm) - 12).ToString("00");
            }
            // Steps the day down until the date parses, so a pay day past the month's end lands on
            // its last day: day 31 in a 30-day month gives 30, and day 30 in a 28-day February
            // gives 28. If day is 0 or less the loop never runs and td1 keeps today's date.
            while (day > 0 && !DateTime.TryParse(yy + "-" + mm + "-" + day.ToString("00"), out td1))
            {
                day--;
            }
            // Returned as yyyy-MM-dd text, not as a DateTime.
            result = td1.ToString("yyyy-MM-dd");
            return result;
        }
        #endregion 字号格式化月结、付款日期
        #region 更新供应商代码
        /// <summary>
        /// 自动获取供应商代码
        /// </summary>
        /// <param name="supSet"></param>
        /// <param name="regionNo"></param>
        /// <param name="supcustFlag"></param>
        /// <returns></returns>
        public string AutoSupNo(string supSet, string regionNo, string supcustFlag)
        {
          // The generated number is produced entirely by the data layer from the setting, region
          // and flag.
          return  _dal.AutoSupNo(supSet, regionNo, supcustFlag);
        }
        #endregion 更新供应商代码
        #region 是否发生业务
        /// <summary>
        /// 检查是否发生业务
        /// </summary>
        /// <param name="supNo"></param>
        /// <returns></returns>
        public DataTable CheckBusiness(string supNo)
        {
          // Returns the data layer's table as is; the caller reads the rows to see whether
          // business exists.
          return  _dal.CheckBusiness(supNo);
        }
        #endregion 是否发生业务
        #region 保存销售方式
        /// <summary>
        /// 保存销售方式
        /// </summary>
        /// <param name="supNo"></param>
        /// <param name="saleWay"></param>
        /// <returns></returns>
        public int UpdateSaleWay(string supNo, string saleWay)
        {
           // Saves the sale way text for one partner outside any transaction.
           return _dal.UpdateSaleWay(supNo, saleWay);
        }
        #endregion 保存销售方式
        #region 把供应商的经营方式栏位更新为经销
        /// <summary>
        /// 把供应商的经营方式栏位更新为经销
        /// </summary>
        /// <param name="supNo"></param>
        /// <returns></returns>
        public string IsExsitItem(string supNo)
        {
           // The string result comes straight from the data layer; nothing else happens here.
           return _dal.IsExsitItem(supNo);
        }
        #endregion 把供应商的经营方式栏位更新为经销
        #region 把供应商的经营方式栏位更新为联营
        /// <summary>
        /// 把供应商的经营方式栏位更新为联营
        /// </summary>
        /// <param name="supNo"></param>
        /// <returns></returns>
        public string IsStockItem(string supNo)
        {
          // The string result comes straight from the data layer; nothing else happens here.
          return  _dal.IsStockItem(supNo);
        }
        #endregion 把供应商的经营方式栏位更新为联营

        #region 供商信息多语言

            /// <summary>
            /// 查询供商信息多语言表
            /// </summary>
            /// <param name="supcust_no">供商编号</param>
            /// <param name="conditions">过滤条件,key库区值</param>
            /// <returns>供商信息多语言表</returns>
            public DataTable SelectMoreSupcust(string supcust_no, Dictionary<string, string> conditions)
            {
                // The conditions dictionary is handed over untouched.
                return _dal.SelectMoreSupcust(supcust_no, conditions);
            }
        #endregion


        /// <summary>
        /// 取获取供应商商品库存大于0的记录
        /// </summary>
        /// <param name="supNo"></param>
        /// <returns></returns>
        public int GetNotZeroStockItemsTotal(string supNo)
        {
            // Returns the count reported by the data layer.
            return _dal.GetNotZeroStockItemsTotal(supNo);
        }
    }
}
