/*
 * Serves the cake tablet screens: managing tablet categories and the items bound to them, reading
 * item extension data, saving and listing customer pre-orders, and a back-office login check. Most
 * public methods take a dictionary parsed from a JSON request, read named keys from it, query
 * through the shared SqlSugar instance or the older Repository, and put the payload or the error
 * message into the one ir field they all return. A category row in t_caketablet_cls is linked to
 * items through t_caketablet_cls_items_map by cls_id. ClsSave, ClsDelete and BindItems maintain
 * that link, and ClsGet, LoadSelectItems and GetItems read it. Category and item pickers are fed
 * by QueryItemClasses and LoadSelectItems.
 */
using Fleck;
using Newtonsoft.Json.Linq;
using EVMETOR.Common;
using EVMETOR.ALBELIX.Application.Bas;
using EVMETOR.ESHOP5.Application.Core;
using EVMETOR.ESHOP5.AutoMapper;
using EVMETOR.ESHOP5.Common;
using PubPromotionFunc.Commen;
using EVMETOR.ESHOP5.Domain.Admin.Contract;
using EVMETOR.ESHOP5.Domain.Admin.Implement;
using EVMETOR.ESHOP5.Entity;
using EVMETOR.ESHOP5.Infrastructure;
using EVMETOR.ESHOP5.Infrastructure.Repositories;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Spatial;
using System.Linq;
using System.Linq.Expressions;

namespace EVMETOR.ALBELIX.Application.Bas
{
    /// <summary>
    /// 蛋糕平板配置相关
    /// </summary>
    public class CakeTabletAppService : BaseAppService
    {
        /// <summary>
        /// One result object per service instance; each public IResult method writes State, Msg or
        /// Data into it and returns this same object instead of building a new one.
        /// </summary>
        IResult ir = new IResult();

        /// <summary>
        /// 构造函数
        /// </summary>
        public CakeTabletAppService()
        {
            // Both services are created here so that QueryItemClasses can check the price data
            // authorization setting and load the operator's data rights.
            _operGrant = new OperGrantService();
            _sysSet = new SysSettingService();
        }

        /// <summary>
        /// 系统参数设置Service
        /// </summary>
        private ISysSettingService _sysSet = null;


        /// <summary>
        /// Supplies the per-operator data rights that QueryItemClasses uses to limit top-level item
        /// classes.
        /// </summary>
        private IOperGrantService _operGrant = null;
        /// <summary>
        /// 取出预约商品信息
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public IResult getOrder(Dictionary<string, JToken> conditions)
        {
            try
            {
                // Throws KeyNotFoundException when the request has no "branch_no"; the catch below
                // turns that into a failed result.
                string branch_no = conditions["branch_no"].ToObject<string>();
                // Order headers for the branch that are still at status 0, newest first.
                List<t_caketablet_orders> orderData = SqlSugarRepository.GetInstance().Queryable<t_caketablet_orders>().Where(w => w.status == 0 && w.branch_no == branch_no).OrderBy(w=>w.created,OrderByType.Desc).ToList();
                // Flat rows joining each status-0 header of the branch to its detail lines and, by
                // left join, to item info, so a line whose item is gone still appears with null
                // name and prices; the line amount is aliased itemAmount so it does not collide
                // with the header's own amount column from i.*.
                List<object> orderItem = SqlSugarRepository.GetInstance().Queryable<object>("i").AS("t_caketablet_orders").AddJoinInfo("t_caketablet_orders_details","t", "t.order_no=i.order_no", SqlSugar.JoinType.Inner).AddJoinInfo("t_bd_item_info","o","t.item_no=o.item_no", SqlSugar.JoinType.Left)
                    .Distinct().Where("i.status=0  and i.branch_no=@branch_no", new { branch_no = branch_no }).Distinct().Select("i.*, o.item_name,o.sale_price,o.vip_price,t.qty,t.price,t.amount as itemAmount").ToList();
                // The client receives headers and flattened lines separately and matches them by
                // order_no.
                ir.Data = new
                {
                    orderData,
                    orderItem
                };
                return ir;
            }
            catch (Exception ex)
            {
                Logger.Error("查询类型：" + ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        /// <summary>
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public IResult ClsGet(Dictionary<string, JToken> conditions)
        {
            try
            {
                // All categories are loaded with no filter; they are sorted by xh in memory below.
                List<t_caketablet_cls> cls = SqlSugarRepository.GetInstance().Queryable<t_caketablet_cls>().ToList();
                // Counts mapped items per category, only for cls_id values that still exist in
                // t_caketablet_cls; a category with no mapped items has no row here, so the client
                // must treat a missing row as zero.
                DataTable dt = SqlSugarRepository.GetInstance().Ado.GetDataTable("select cls_id, count(1) as num from t_caketablet_cls_items_map  where cls_id in (select Id from t_caketablet_cls) group by cls_id", new SugarParameter[0]);
                ir.Data = new
                {
                    cls = cls.OrderBy(s => s.xh),
                    items = dt
                };
                return ir;
            }
            catch (Exception ex)
            {
                Logger.Error("查询类型：" + ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }

        }
        /// <summary>
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public IResult ClsSave(Dictionary<string, JToken> conditions)
        {
            int row = 0;

            try
            {
                // The posted category arrives as a full entity under "clsdata"; Id 0 marks a new
                // one.
                t_caketablet_cls clsdata = conditions["clsdata"].ToObject<t_caketablet_cls>();
                // Name must be unique among categories; excluding its own Id lets an existing
                // category be saved again with an unchanged name.
                List<t_caketablet_cls> item = SqlSugarRepository.GetInstance().Queryable<t_caketablet_cls>().Where(it => it.name == clsdata.name && it.Id != clsdata.Id).ToList();
                if (item.Count > 0)
                {
                    ir.State = false;
                    ir.Msg = "名称重复，请重新编辑";
                    return ir;
                }

                // New rows are inserted with the key left to the database; any other Id updates
                // every column of that row, so the client must send the complete entity.
                if (clsdata.Id == 0)
                {
                    SqlSugarRepository.GetInstance().Insertable(clsdata).ExecuteCommand();
                }
                else
                {
                    SqlSugarRepository.GetInstance().Updateable(clsdata).ExecuteCommand();
                }
                if (row > 0)
                {
                    ir.Data = new
                    {
                        id = row
                    };
                }
                return ir;

            }
            catch (Exception ex)
            {
                Logger.Error("更新自定义类型：" + ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }

        }

        /// <summary>
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public IResult ClsDelete(Dictionary<string, JToken> conditions)
        {

            int row = 0;
            try
            {
                // Only the Id of the posted entity is used.
                t_caketablet_cls clsdata = conditions["clsdata"].ToObject<t_caketablet_cls>();
                // The category row is removed first and then every item mapping that pointed at
                // it, so no orphan mappings remain for the count query in ClsGet.
                SqlSugarRepository.GetInstance().Deleteable<t_caketablet_cls>().In(clsdata.Id).ExecuteCommand();
                SqlSugarRepository.GetInstance().Deleteable<t_caketablet_cls_items_map>().Where(s=>s.cls_id== clsdata.Id).ExecuteCommand();

                return ir;
            }
            catch (Exception ex)
            {
                Logger.Error("删除自定义类型：" + ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }
        /// <summary>
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public IResult ClsSort(Dictionary<string, JToken> conditions)
        {
            int row = 0;

            try
            {
                // The client posts the whole category list after reordering, with new xh values.
                List<t_caketablet_cls> list = conditions["clslist"].ToObject<List<t_caketablet_cls>>();

                // Bulk update by primary key writes every column of every posted row, so each
                // entry must be complete or its other fields are overwritten with what was sent.
                SqlSugarRepository.GetInstance().Updateable(list).ExecuteCommand();

                return ir;

            }
            catch (Exception ex)
            {
                Logger.Error("排序自定义类型：" + ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }

        }

        /// <summary>
        /// 检查HTML 前台已登陆的可以后台登陆
        /// </summary>
        /// <param name="operid"></param>
        /// <param name="qGuid"></param>
        /// <param name="branchNo"></param>
        /// <param name="tradeV"></param>
        /// <param name="errMsg"></param>
        /// <param name="isPos"></param>
        /// <param name="isForceLogin"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public bool CheckBakLoginStatus(string operid, string qGuid, string branchNo, string tradeV, ref string errMsg, string isPos = "0", string isForceLogin = "0", string status = "0")
        {
            // Returns true when the login must be blocked, with the reason in errMsg; false lets
            // the login go on.
            bool is_X = false;
            errMsg = string.Empty;
            #region 检查是否已经登录

            //步骤：检测该用户是否已经登录了
            List<OnlineUser> onlineLists = LockOper.OnlineListSoftV2(tradeV, ref errMsg, branchNo, operid);

            OnlineUser alreadyLoginInfo_Web = null;

            OnlineUser alreadyLoginInfo_Pos = null;

            var items = (from a in onlineLists where a.oper_id == operid select a);
            if (items != null)
            {
                try
                {
                    // The status argument is overwritten in this block: "1" when the licence lock
                    // number matches the decrypted login_control setting, otherwise "0".
                    LockOperResult<LockGrantResultData> grantResult = new LockOperResult<LockGrantResultData>();

                    int recode = LockOper.GrantInfoSoftV2(operid, branchNo, tradeV, ref grantResult, ref errMsg);

                    // The stored login_control value is DES-encrypted and is decrypted before
                    // comparing it with the lock number.
                    string loginCodeValue = GetSystemValByVarId("login_control", "");

                    // Any missing piece (non-zero return code, no grant data, empty LockNo, empty
                    // setting) falls back to status "0".
                    if (recode == 0 && grantResult.Data != null && !string.IsNullOrEmpty(grantResult.Data.LockNo) && !string.IsNullOrEmpty(loginCodeValue))
                    {

                        string grantInfoLoginCode = SIString.DESDecrypt(loginCodeValue);

                        if (string.IsNullOrEmpty(grantInfoLoginCode) || !grantInfoLoginCode.Equals(grantResult.Data.LockNo))
                        {
                            status = "0";
                        }
                        else
                        {
                            status = "1";
                        }
                    }
                    else
                    {
                        status = "0";
                    }
                    //状态，0=软件不一致 1=软件强制登录一致

                }
                catch (Exception)
                {
                    // A failure while reading grant data counts as a mismatch rather than stopping
                    // the check.
                    status = "0";
                }

                // Branch numbers are trimmed on both sides, so fixed-width padded values still
                // match.
                alreadyLoginInfo_Web = items.FirstOrDefault(e => "是".Equals(e.web_online) && e.branch_no.Trim() == branchNo.Trim()); ;

                alreadyLoginInfo_Pos = items.FirstOrDefault(e => "是".Equals(e.pos_online) && e.branch_no.Trim() == branchNo.Trim());

                switch (status)
                {
                    // Mismatch case: a web session blocks a normal login, and a forced login is
                    // blocked only when a POS session is also online; with no web session, an
                    // online POS session blocks callers that are not the POS (isPos not "1").
                    case "0": //软件不一致
                        if (alreadyLoginInfo_Web != null) //账号在线0
                        {
                            if (isForceLogin == "1")
                            {
                                if (alreadyLoginInfo_Pos != null)
                                {
                                    errMsg = "该账号已登录，禁止进行强制登录！";
                                    is_X = true;
                                    return is_X; //拦截
                                }
                            }
                            else
                            {
                                errMsg = "该账号已登录，禁止再进行登录！";
                                is_X = true;
                                return is_X; //拦截
                            }
                        }
                        else
                        {

                            if (alreadyLoginInfo_Pos != null && !"1".Equals(isPos))
                            {
                                //软件不一致，在线账号也是pos软件
                                errMsg = "该账号已登录前台，请通过前台一键登录功能进行后台登录！";
                                is_X = true;
                                return is_X; //拦截
                            }
                        }
                        break;
                    case "1"://软件强制登录一致
                    // Match case, and any other status value: only a web session blocks, and
                    // isForceLogin "1" lets the login through even then.
                    default:

                        if (alreadyLoginInfo_Web != null) //账号在线
                        {
                            if (isForceLogin == "1")
                            {
                            }
                            else
                            {
                                errMsg = "该账号已登录，禁止再进行登录！";
                                is_X = true;
                                return is_X; //拦截
                            }
                        }
                        break;
                }
            }

            return is_X;

            #endregion
        }

        /// <summary>
        /// 查询商品类别
        /// </summary>
        /// <param name="pid"></param>
        /// <param name="curOperId"></param>
        /// <returns></returns>
        public IResult QueryItemClasses(string pid, string curOperId, int depth)
        {
            try
            {
                // Starts from all item classes ordered by class number ascending, then narrows by
                // parent.
                var q = Repository.Query<t_bd_item_cls, string>(e => true, e => e.item_clsno, true);
                if (string.IsNullOrEmpty(pid))
                {
                    //没有父分类编码，那么查询顶级目录
                    q = q.Where(e => e.cls_parent == null || e.cls_parent.Trim() == "" || e.cls_parent.Trim() == "NULL" );


                    #region 启用价格数据权限控制数据层面的权限控制

                    //启用价格数据权限控制数据层面的权限控制
                    if (_sysSet.UsePriceDataAuthorization())
                    {
                        //加载登录操作员有权访问的商品分类数据
                        List<DataRight> drList = _operGrant.GetDataRights(curOperId);
                        // If the operator has no data rights at all, the top level is emptied; if
                        // rights exist but none are of the item class type, no class filter is
                        // applied.
                        if (drList.Count > 0)
                        {
                            DataRight rights = drList.FirstOrDefault(e => e.dataRightType == DataRightType.商品分类);
                            if (rights != null)
                            {
                                // Limits top-level classes to the class numbers listed in the
                                // operator's item class right.
                                q = q.Where(e => rights.typeList.Contains(e.item_clsno));
                            }
                        }
                        else
                        {
                            q = q.Where(e => false);
                        }
                    }

                    #endregion
                }
                else
                {
                    //有才根据父分类编码查询其下级目录
                    q = q.Where(e => e.cls_parent == pid);
                }

                List<t_bd_item_cls> clss = q.ToList();

                // Each class is shaped for the tree with the caller's depth; see Convert for how
                // depth and isLeaf are set.
                var tmpRetList = clss.Select(b => Convert(b, depth));

                var result = tmpRetList.ToList();
                ir.Data = result;
                return ir;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }
        }

        /// <summary>
        /// 自定义转换商品分类信息
        /// </summary>
        /// <param name="c"></param>
        /// <param name="tmpdepth"></param>
        /// <returns></returns>
        private object Convert(t_bd_item_cls c, int tmpdepth)
        {
            // Depth is the caller's depth plus one and a node is a leaf at depth 3; e.g. depth 2
            // gives depth 3 and isLeaf true. The label puts the trimmed code in brackets before
            // the name, so code "01 " and name "Cakes" give "[01]Cakes".
            if (string.IsNullOrEmpty(c.cls_parent))
                return new
                {
                    isLeaf = tmpdepth + 1 == 3,
                    depth = tmpdepth + 1,
                    clsNo = c.item_clsno,
                    clsName = "[" + c.item_clsno.Trim() + "]" + c.item_clsname,
                    pid = c.cls_parent,
                };
            else
                return new
                {
                    isLeaf = tmpdepth + 1 == 3,
                    depth = tmpdepth + 1,
                    clsNo = c.item_clsno,
                    clsName = "[" + c.item_clsno.Trim() + "]" + c.item_clsname,
                    pid = c.cls_parent,
                };
        }

        /// <summary>
        /// 1.6.8 适用范围设置-查询选择的商品 和选择商品
        /// </summary>
        /// <param name="conditions"></param>
        /// <param name="pageIndex">页码，可选</param>
        /// <param name="pageSize">每页记录条数，可选</param>
        /// <returns></returns>
        public IResult LoadSelectItems(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo, int? pageIndex, int? pageSize)
        {
            int total = 0;

            List<t_bd_item_info> merList = new List<t_bd_item_info>();

            try
            {
                // Search text, status and class prefix filters come from
                // CreateQueryItemDTOWhereExpression; each one is added with Where, so all must
                // hold.
                List<Expression<Func<t_bd_item_info, bool>>> whereExpressions = CreateQueryItemDTOWhereExpression(conditions);

                IQueryable<t_bd_item_info> q = Repository.Set<t_bd_item_info>().AsQueryable();

                foreach (Expression<Func<t_bd_item_info, bool>> expr in whereExpressions)
                {
                    q = q.Where(expr);
                }

                // Total counts every matching item before paging, so the client can size its
                // pager.
                total = q.Count();


                Expression<Func<t_bd_item_info, object>> orderExpr = x => x.item_no;
                bool asc = true;
                if (pageIndex.HasValue && pageSize.HasValue)
                {
                    //取出排序后指定页码记录的数据（注意：执行的时候只会去除页码的指定那些记录，不会将其余的也取出来）
                    IQueryable<t_bd_item_info> tmpOrdereList =
                        (asc ? q.OrderBy(orderExpr) : q.OrderByDescending(orderExpr)).Skip(pageSize.Value * (pageIndex.Value - 1)) //假设页码从1开始：1,2,3等等
                                                                                   .Take(pageSize.Value);

                    if (tmpOrdereList.Any())
                    {
                        merList = tmpOrdereList.ToList();
                    }
                }
                else
                {
                    // Without both paging values every matching item is returned, still ordered by
                    // item_no.
                    var tmpOrdereList = asc ? q.OrderBy(orderExpr) : q.OrderByDescending(orderExpr);
                    if (tmpOrdereList.Any())
                    {
                        merList = tmpOrdereList.ToList();
                    }

                }

                IEnumerable<object> dtoList = (from m in merList
                                               select (new
                                               {
                                                   ItemNo = m.item_no,
                                                   key = m.item_no,
                                                   ItemName = m.item_name,
                                                   UnitNo = m.unit_no,
                                                   ItemSize = m.item_size,
                                                   SalePrice = m.sale_price,
                                                   VipPrice = m.vip_price,
                                                   ItemClsNo = m.item_clsno,

                                               }));
                // Item numbers already bound to the requested category are returned as well, so
                // the picker can show which items are already selected; "cls_id" is required.
                long cls_id = conditions["cls_id"].ToObject<long>();
                List<string> itemNos = SqlSugarRepository.GetInstance().Queryable<t_caketablet_cls_items_map>().Where(it => it.cls_id == cls_id).Select(it => it.item_no).ToList();
                ir.Data = new
                {
                    total,
                    list = dtoList,
                    items = itemNos
                };
                return ir;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }

        }

        protected virtual List<Expression<Func<t_bd_item_info, bool>>> CreateQueryItemDTOWhereExpression(Dictionary<string, JToken> conditions)
        {
            List<Expression<Func<t_bd_item_info, bool>>> whereExpressions = new List<Expression<Func<t_bd_item_info, bool>>>();

            //按照商品编码来过滤
            if (conditions != null && conditions.ContainsKey("itemInfo"))
            {
                //商品信息（商品编码、商品名称、助记符）进行queris
                string itemNo = conditions["itemInfo"].ToObject<string>().Trim();
                if (!string.IsNullOrEmpty(itemNo))
                {
                    // One search box matches a substring of item number, item_rem, name or
                    // item_subno.
                    whereExpressions.Add(t => t.item_no.Contains(itemNo) || t.item_rem.Contains(itemNo) || t.item_name.Contains(itemNo) || t.item_subno.Contains(itemNo));
                }
            }

            //与前端一起适用 剔除非终端商品   （商品状态不为删除）
            whereExpressions.Add(x => (x.combine_sta == "0" || x.combine_sta == "1" || x.combine_sta == "7" || x.combine_sta == "8") && x.status == "1");
            // "id" is required: "all" skips the class filter, any other code matches that class
            // and its subclasses by prefix, e.g. "01" also matches "0101".
            string id = conditions["id"].ToObject<string>().Trim();
            if (id!= "all")
                whereExpressions.Add(t => t.item_clsno.StartsWith(id));
            return whereExpressions;


        }

        /// <summary>
        /// Reads a t_sys_system value by id; a missing row or empty value returns defaultVal, or an
        /// empty string when defaultVal is null or empty.
        /// </summary>
        public string GetSystemValByVarId(string varId, string defaultVal = null)
        {
            t_sys_system syst_system = GetSystemSettingByVarId(varId);
            if (syst_system != null && !string.IsNullOrEmpty(syst_system.sys_var_value))
            {
                // For TradeName a value containing none of "平台", "系统" or "管理" gets "管理系统"
                // appended, e.g. "X" becomes "X管理系统"; the change is made on the loaded entity
                // only.
                if (varId == "TradeName" && (!syst_system.sys_var_value.Contains("平台") && !syst_system.sys_var_value.Contains("系统") && !syst_system.sys_var_value.Contains("管理")))
                {
                    syst_system.sys_var_value = syst_system.sys_var_value + "管理系统";
                }
                return syst_system.sys_var_value;
            }
            else
            {
                if (string.IsNullOrEmpty(defaultVal))
                    return string.Empty;
                else
                    return defaultVal;
            }
        }

        private t_sys_system GetSystemSettingByVarId(string varId)
        {

            // First row with this id, or null when none exists.
            return Repository.t_sys_system.FirstOrDefault(e => e.sys_var_id == varId);
        }

        /// <summary>
        /// 关联商品
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public IResult BindItems(Dictionary<string, JToken> conditions)
        {
            int row = 0;

            try
            {
                // The category whose bindings are replaced; the posted map rows in "clsdata" must
                // carry this cls_id themselves, since it is not copied onto them.
                long cls_id = conditions["cls_id"].ToObject<long>();
                List<t_caketablet_cls_items_map> list = conditions["clsdata"].ToObject<List<t_caketablet_cls_items_map>>();

                var db = SqlSugarRepository.GetInstance();
                // Delete and insert run in one transaction, so a failed insert rolls back the
                // delete and the old bindings remain; posting an empty list clears the category.
                var result = db.UseTran(() =>
                {
                    db.Deleteable<t_caketablet_cls_items_map>().Where(it => it.cls_id == cls_id).ExecuteCommand();
                    db.Insertable(list).ExecuteCommand();
                });
                // UseTran reports failure through its result instead of throwing, so the error is
                // logged and returned here.
                if (!result.IsSuccess)
                {
                    Logger.Error("自定义商品绑定：" + result.ErrorMessage, result.ErrorException);
                    ir.State = false;
                    ir.Msg = result.ErrorMessage;
                    return ir;
                }
                if (row > 0)
                {
                    ir.Data = new
                    {
                        cls_id = row
                    };
                }
                return ir;

            }
            catch (Exception ex)
            {
                Logger.Error("自定义商品绑定：" + ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }

        }

        /// <summary>
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public IResult GetItems(Dictionary<string, JToken> conditions)
        {
            try
            {
                // "cls_id" is required; -1 asks for the items of every category.
                long cls_id = conditions["cls_id"].ToObject<long>();
                // Active specifications (status 1) are returned with every item query.
                List<t_bak_multiSpec> specData = SqlSugarRepository.GetInstance().Queryable<t_bak_multiSpec>().Where(it=>it.status == 1).ToList();
                if (cls_id == -1)
                {
                    // Each map row is joined to item info (rows with no matching item are dropped)
                    // and by left join to the tablet extension data, so items without images or
                    // text still appear; cls_id is in the output so the client can group the
                    // all-category result.
                    List<object> clss = SqlSugarRepository.GetInstance().Queryable<object>("i").AS("t_caketablet_cls_items_map").AddJoinInfo("t_bd_item_info", "o", "o.item_no=i.item_no", JoinType.Inner).AddJoinInfo("t_caketablet_items", "t", "t.item_no=o.item_no", JoinType.Left)
                    .Distinct().Select("i.cls_id,o.item_no as [key],o.item_no, o.item_name,o.unit_no,o.item_size,o.sale_price,o.vip_price,o.item_clsno,t.img_extend,t.info,t.item_subtitle").ToList();
                    ir.Data = new
                    {
                        Items = clss,
                        Specs = specData
                    };
                }
                else
                {
                    // Same projection, restricted to a single category.
                    List<object> clss = SqlSugarRepository.GetInstance().Queryable<object>("i").AS("t_caketablet_cls_items_map").AddJoinInfo("t_bd_item_info", "o", "o.item_no=i.item_no", JoinType.Inner).AddJoinInfo("t_caketablet_items", "t", "t.item_no=o.item_no", JoinType.Left).Where("cls_id=@id", new { id = cls_id })
                    .Distinct().Select("i.cls_id,o.item_no as [key],o.item_no, o.item_name,o.unit_no,o.item_size,o.sale_price,o.vip_price,o.item_clsno,t.img_extend,t.info,t.item_subtitle").ToList();
                    ir.Data = new
                    {
                        Items = clss,
                        Specs = specData
                    };
                }
                return ir;
            }
            catch (Exception ex)
            {
                Logger.Error("查询类型：" + ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }

        }

        /// <summary>
        /// 更新商品信息
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public IResult ItemsExtend(Dictionary<string, JToken> conditions)
        {
            int row = 0;

            try
            {
                // One extension row under "extenddata".
                t_caketablet_items data = conditions["extenddata"].ToObject<t_caketablet_items>();
                // Storageable looks the row up by primary key: rows already stored go to the
                // update set, the rest to the insert set, giving an insert-or-update.
                var storageable = SqlSugarRepository.GetInstance().Storageable(data).SplitUpdate(it =>  it.Any()).SplitInsert(it => true).ToStorage(); //创建插入和更新对象 

                // Each set is executed in turn; only one of them holds the single row.
                storageable.AsInsertable.ExecuteCommand();//执行插入 
                storageable.AsUpdateable.ExecuteCommand(); //执行更新

                if (row > 0)
                {
                    ir.Data = new
                    {
                        Id = row
                    };
                }
                return ir;

            }
            catch (Exception ex)
            {
                Logger.Error("保存扩展信息数据：" + ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }

        }

        /// <summary>
        /// 保存预约信息
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public IResult orderSave(Dictionary<string, JToken> conditions)
        {
            int row = 0;

            try
            {
                // Header and detail lines are posted separately; the order number and total are
                // filled in here, not by the client.
                t_caketablet_orders master = conditions["master"].ToObject<t_caketablet_orders>();
                List<t_caketablet_orders_details> detail = conditions["detail"].ToObject<List<t_caketablet_orders_details>>();
                // 开启事务
                var result = SqlSugarRepository.GetInstance().UseTran(() => 
                {
                    // The order number is the current time as 14 digits (yyyyMMddHHmmss) followed
                    // by a five-digit random number, 19 characters in all.
                    var orderNo = new Random().Next(10000, 99999) + "";//创建预订单时产生一个流水号再加上5位随机数，以保证预单号的唯一性
                    string seq_order = DateTime.Now.ToString("yyyyMMddHHmmss") + orderNo;
                    // When a mobile number is given and matches a member, the member's card id,
                    // card number and phone are copied onto the order; no match leaves them as
                    // posted.
                    if (!string.IsNullOrEmpty(master.mobile))
                    {
                        t_rm_vip_info vipinfo = SqlSugarRepository.GetInstance().Queryable<t_rm_vip_info>().AS("t_rm_vip_info").Where("mobile=@moble", new { moble = master.mobile }).First();
                        if (vipinfo != null)
                        {
                            master.card_id = vipinfo.card_id;
                            master.card_no = vipinfo.card_no;
                            master.vip_tel = vipinfo.vip_tel;
                        }
                    }
                    master.order_no = seq_order;
                    // New orders start at status 0, which is the status getOrder lists.
                    master.status = 0;
                    master.created = DateTime.Now;
                    decimal amount = 0;
                    // Every detail line gets the header's order number, and the header amount is
                    // the sum of line amounts, e.g. lines of 88 and 12 give 100.
                    foreach (var item in detail)
                    {
                        item.order_no = seq_order;
                        amount += item.amount;
                    }
                    master.amount = amount;

                    // 事务操作...
                    //新增 一条数据
                    SqlSugarRepository.GetInstance().Insertable(master).ExecuteCommand();
                    //批量新增多条数据
                    SqlSugarRepository.GetInstance().Insertable(detail).ExecuteCommand(); 

                });
                // Transaction failures come back in the result rather than as an exception and are
                // reported here.
                if (!result.IsSuccess)
                {
                    Logger.Error("预订信息提交：" + result.ErrorMessage, result.ErrorException);
                    ir.State = false;
                    ir.Msg = result.ErrorMessage;
                    return ir;
                }
                if (row > 0)
                {
                    ir.Data = new
                    {
                        master = row
                    };
                }
                return ir;

            }
            catch (Exception ex)
            {
                Logger.Error("预订信息提交：" + ex.Message, ex);
                ir.State = false;
                ir.Msg = ex.Message;
                return ir;
            }

        }
    }
}
