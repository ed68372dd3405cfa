/*
 * Serves lookup data to a back-office client: system setting values, branch areas and stores, an
 * item-class tree, a paged item list, branch rows from a hand-written SQL query, and an operator's
 * shop-account binding. Every public IResult method writes into the single shared field ir and
 * returns it. On success it sets Data; on an exception it logs the error, sets State to false and
 * puts the message in Msg. Root item classes are narrowed by the operator's data rights through
 * the two services built in the constructor. The shop-account methods pass the stored shop id and
 * credentials through Encrypt before placing them in a login URL.
 */
using EVMETOR.ESHOP5.Application.Core;
using Newtonsoft.Json.Linq;
using EVMETOR.ESHOP5.Entity;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Web;
using System.IO;
using System.Security.Cryptography;
using EVMETOR.ESHOP5.Domain.Admin.Contract;
using EVMETOR.ESHOP5.Domain.Admin.Implement;
using EVMETOR.ESHOP5.Common;

namespace EVMETOR.ALBELIX.Application.Bas
{
    /// <summary>
    /// Uses the Repository and Logger members inherited from BaseAppService for all data access and
    /// error logging.
    /// </summary>
    public class BakCommonAppService : BaseAppService
    {
        /// <summary>
        /// Decides whether QueryItemClasses applies per-operator data rights at all.
        /// </summary>
        ISysSettingService _sysSet;
        /// <summary>
        /// Supplies the operator's data-right lists that narrow root item classes.
        /// </summary>
        IOperGrantService _operGrant;
        #region 初始化与构造函数
        /// <summary>
        /// One result object per service instance, shared by every method below and returned by
        /// reference, so callers of different methods on the same instance receive the same object.
        /// </summary>
        private IResult ir = new IResult();
        public BakCommonAppService()
        {
            _operGrant = new OperGrantService();
            _sysSet = new SysSettingService();
        }
        #endregion

        /// <summary>
        /// 根据参数Id获取参数值
        /// </summary>
        /// <param name="varId">参数Id</param>
        /// <returns>参数value</returns>
        public string GetSystemValById(string varId)
        {
            t_sys_system sys = Repository.t_sys_system.FirstOrDefault(e => e.sys_var_id == varId);
            // A missing row and a row with a null or empty value both give string.Empty, so
            // callers cannot tell the two apart.
            if (sys != null && !string.IsNullOrEmpty(sys.sys_var_value))
            {
                return sys.sys_var_value;
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取大小区数据和门店数据
        /// </summary>
        /// <param name="curOperId">当前操作员</param>
        /// <returns></returns>
        public IResult GetBranchInfo(string curOperId,string CurrentBranchNo)
        {
            try
            {
                // ToList loads the whole area table before projecting, so the Trim calls run in
                // memory; a null name or number makes Trim throw.
                var areaData =
                    Repository.t_bd_branch_area.ToList()
                        .Select(area_sim => new { Key = area_sim.branch_clsname.Trim(), Value = area_sim.branch_clsno.Trim() });


                // Keeps only stores whose trade_type is "3". When CurrentBranchNo is "0000" every
                // such store is returned; for "0102" only stores whose trimmed branch_no equals
                // "0102" remain.
                var storeData =
                    Repository.t_bd_branch_info.ToList()
                        .Where(bd_sim => bd_sim.trade_type == "3" && (CurrentBranchNo== "0000" || bd_sim.branch_no.Trim() == CurrentBranchNo))
                        .Select(
                            bd_sim =>
                                new
                                {
                                    branch_no = bd_sim.branch_no.Trim(),
                                    branch_name = bd_sim.branch_name.Trim(),
                                    branch_clsno = bd_sim.branch_clsno.Trim()
                                });

                ir.Data = new { areaData = areaData, storeData = storeData };
                return ir;
            }
            catch (Exception e)
            {
                Logger.Error(e.Message, e);
                ir.State = false;
                ir.Msg = e.Message;
                return ir;
            }
        }

        /// <summary>
        /// 查询商品类别信息
        /// </summary>
        /// <param name="pid">父级类型编码</param>
        /// <param name="curOperId">当前操作员</param>
        /// <returns></returns>
        public IResult QueryItemClasses(string pid, string curOperId)
        {
            try {
                // Starts from all item classes, with item_clsno as the ordering key passed to
                // Repository.Query.
                IQueryable<t_bd_item_cls> itemClses = Repository.Query<t_bd_item_cls, string>(e => true, e => e.item_clsno, true);
                if (string.IsNullOrEmpty(pid))
                {
                    // A class counts as a root when its parent is null, blank after trimming, or
                    // the literal text "NULL".
                    itemClses = itemClses.Where(e => e.cls_parent == null || e.cls_parent.Trim() == "" || e.cls_parent.Trim() == "NULL");

                    // Data rights narrow only the root level; children fetched with a pid are
                    // never filtered by rights.
                    if (_sysSet.UsePriceDataAuthorization())
                    {
                        var cbranchrights = _operGrant.GetDataRights(curOperId);
                        // An operator with no data rights at all sees no root classes. One whose
                        // rights hold no ItemType entry sees every root.
                        if (cbranchrights.Count > 0)
                        {
                            var rights = cbranchrights.FirstOrDefault(e => e.dataRightType == DataRightType.ItemType);
                            if (rights != null)
                            {
                                itemClses = itemClses.Where(e => rights.typeList.Contains(e.item_clsno));
                            }
                        }
                        else {
                            itemClses = itemClses.Where(e => false);
                        }
                    }
                }
                else
                {
                    // Children are matched by exact, untrimmed equality with pid, unlike the
                    // trimmed root test above.
                    itemClses = itemClses.Where(e => e.cls_parent == pid);
                }
                // The query runs first so that Convert, a plain C# method, is applied in memory to
                // the loaded rows.
                var result = itemClses.ToList().Select(b => Convert(b)).ToList();
                ir.Data = result;
                return ir;
            }
            catch (Exception e) {
                Logger.Error(e.Message, e);
                ir.State = false;
                ir.Msg = e.Message;
                return ir;
            }
        }

        /// <summary>
        /// Builds a tree node. Only parents that are null or empty get the lazy-load shape with an
        /// empty children array and hasChildren false, so a "NULL" or whitespace parent gets the
        /// plain shape. For item_clsno "01 " and name "Food", label is "[01]Food" while id keeps
        /// the untrimmed "01 ".
        /// </summary>
        private object Convert(t_bd_item_cls c)
        {
            if (string.IsNullOrEmpty(c.cls_parent))
            {
                return new
                {
                    id = c.item_clsno,
                    label = "[" + c.item_clsno.Trim() + "]" + c.item_clsname,
                    type = c.cls_parent,
                    children = new Array[0],
                    hasChildren = false
                };
            }

            return new
            {
                id = c.item_clsno,
                label = "[" + c.item_clsno.Trim() + "]" + c.item_clsname,
                type = c.cls_parent
            };
        }

        /// <summary>
        /// Lists open branches with trade_type '5', optionally filtered by a search text and an
        /// area code, each numbered with a sequential id.
        /// </summary>
        public IResult QueryCanKuItem(string areaId, string filter)
        {

            try
            {
                // Unions two sets of open (IsClose not '1') trade_type '5' branches. The first
                // holds those whose branch_no starts with "0000". The second holds those whose
                // first four characters equal the branch_no of some open trade_type '2' branch.
                // The self-join adds the branch named by apply_branch_no as branch_no1 and
                // branch_name1.
                string query = string.Format(@"select *From (
                                             SELECT 
                                             1 AS [C1], 
                                             [Extent1].[branch_no] AS [branch_no], 
                                             [Extent1].[branch_name] AS [branch_name], 
                                             [Extent1].[branch_man] AS [branch_man], 
                                             [Extent1].[branch_tel] AS [branch_tel], 
                                             [Extent2].[branch_no] AS [branch_no1], 
                                             [Extent2].[branch_name] AS [branch_name1],
                                             [Extent1].branch_clsno as branch_clsno
                                             FROM  [dbo].[t_bd_branch_info] AS [Extent1]
                                             LEFT OUTER JOIN [dbo].[t_bd_branch_info] AS [Extent2] ON ( NOT (('' = [Extent2].[apply_branch_no]) AND ([Extent2].[apply_branch_no] IS NOT NULL))) AND ([Extent2].[apply_branch_no] IS NOT NULL) AND ([Extent1].[apply_branch_no] = [Extent2].[branch_no])
                                             WHERE ( NOT (('1' = [Extent1].[IsClose]) AND ([Extent1].[IsClose] IS NOT NULL))) AND ([Extent1].[trade_type] IN ('5')) AND ([Extent1].[trade_type] IS NOT NULL) AND ( NOT (([Extent1].[trade_type] IN ('6')) AND ([Extent1].[trade_type] IS NOT NULL)))
                                             and left(Extent1.branch_no,4)='0000'
                                             union all
                                             SELECT 
                                             1 AS [C1], 
                                             [Extent1].[branch_no] AS [branch_no], 
                                             [Extent1].[branch_name] AS [branch_name], 
                                             [Extent1].[branch_man] AS [branch_man], 
                                             [Extent1].[branch_tel] AS [branch_tel], 
                                             [Extent2].[branch_no] AS [branch_no1], 
                                             [Extent2].[branch_name] AS [branch_name1],
                                             [Extent1].branch_clsno as branch_clsno
                                             FROM  [dbo].[t_bd_branch_info] AS [Extent1]
                                             LEFT OUTER JOIN [dbo].[t_bd_branch_info] AS [Extent2] ON ( NOT (('' = [Extent2].[apply_branch_no]) AND ([Extent2].[apply_branch_no] IS NOT NULL))) AND ([Extent2].[apply_branch_no] IS NOT NULL) AND ([Extent1].[apply_branch_no] = [Extent2].[branch_no])
                                             WHERE ( NOT (('1' = [Extent1].[IsClose]) AND ([Extent1].[IsClose] IS NOT NULL))) AND ([Extent1].[trade_type] IN ('5')) AND ([Extent1].[trade_type] IS NOT NULL) AND ( NOT (([Extent1].[trade_type] IN ('6')) AND ([Extent1].[trade_type] IS NOT NULL)))
                                             and left(Extent1.branch_no,4) in
                                             (
                                               SELECT 
                                               [Extent1].[branch_no] 
                                               from  
                                               [dbo].[t_bd_branch_info] AS [Extent1]
                                               LEFT OUTER JOIN [dbo].[t_bd_branch_info] AS [Extent2] ON ( NOT (('' = [Extent2].[apply_branch_no]) AND ([Extent2].[apply_branch_no] IS NOT NULL))) AND ([Extent2].[apply_branch_no] IS NOT NULL) AND ([Extent1].[apply_branch_no] = [Extent2].[branch_no])
                                               WHERE ( NOT (('1' = [Extent1].[IsClose]) AND ([Extent1].[IsClose] IS NOT NULL))) AND ([Extent1].[trade_type] IN ('2')) AND ([Extent1].[trade_type] IS NOT NULL) AND ( NOT (([Extent1].[trade_type] IN ('6')) AND ([Extent1].[trade_type] IS NOT NULL)))
                                             
                                             )
                                             )T");
                // ROW_NUMBER is computed after the WHERE below, so ids run 1..n over the filtered
                // rows ordered by branch_no and change when the filters change. "where 1=1" lets
                // each optional clause start with "and".
                string str = string.Format("select CAST(ROW_NUMBER() OVER (ORDER BY branch_no) AS int) AS id, * From ({0}) T where 1=1  ", query);
                var ar = new System.Collections.ArrayList();
                if (!string.IsNullOrEmpty(filter))
                {
                    // The search text goes in as a parameter wrapped in wildcards. A filter of
                    // "01" becomes "%01%" and matches any branch_no or branch_name containing
                    // "01".
                    str += " and (branch_no like @filter or branch_name like @filter)";
                    ar.Add(new SqlParameter("@filter", "%" + filter + "%"));
                }
                // An empty areaId or "0" means no area restriction.
                if (!string.IsNullOrEmpty(areaId) && areaId != "0")
                {
                    str += " and branch_clsno=@areaId";
                    ar.Add(new SqlParameter("@areaId", areaId));
                }
                // Columns are mapped by name onto CanKu, so only id, branch_no and branch_name
                // reach the result. The ToList below runs the query inside the try block.
                var queryResult = Repository.Database.SqlQuery<CanKu>(str,ar.ToArray());
                ir.Data = queryResult.ToList();
            }
            catch (Exception e)
            { 
                Logger.Error(e.Message, e);
                ir.State = false;
                ir.Msg = e.Message;
                return ir;
            }
            return ir;
        }


        /// <summary>
        /// 查询商品信息
        /// </summary>
        /// <param name="conditions">条件字段</param>
        /// <param name="currentOperId">当前操作员</param>
        /// <param name="currentBranchNo">当前经营机构</param>
        /// <param name="pageIndex">当前页</param>
        /// <param name="pageSize">查询条数</param>
        /// <returns></returns>
        public IResult LoadSelectItems(Dictionary<string, JToken> conditions, string currentOperId, string currentBranchNo, int? pageIndex, int? pageSize)
        {

            int itemCount = 0;
            try
            {
                var itemInfos = new List<t_bd_item_info>();

                // Each predicate is chained with Where, so all conditions must hold together.
                var predicateList = CreateQueryItemDTOWhereExpression(conditions);
                IQueryable<t_bd_item_info> queryItemData = Repository.Set<t_bd_item_info>().AsQueryable();
                foreach (var predicate in predicateList)
                {
                    queryItemData = queryItemData.Where(predicate);
                }

                // The total is counted before paging, so it reflects every matching item, not just
                // the page returned.
                itemCount = queryItemData.Count();

                // Ordering is always ascending by item_no, which keeps page boundaries stable
                // between requests.
                var ascending = true;
                Expression<Func<t_bd_item_info, object>> orderByExp = t => t.item_no;

                // Paging applies only when both values are given; otherwise every matching item is
                // returned.
                if (pageIndex != null && pageSize != null)
                {

                    // Pages are 1-based: pageIndex 3 with pageSize 20 skips 40 rows and takes rows
                    // 41 to 60.
                    var query = (ascending
                        ? queryItemData.OrderBy(orderByExp)
                        : queryItemData.OrderByDescending(orderByExp)).Skip(pageSize.Value * (pageIndex.Value - 1)).Take(pageSize.Value);
                    // When the page is empty, itemInfos stays the empty list created above rather
                    // than null.
                    if (query.Any())
                    {
                        itemInfos = query.ToList();
                    }
                }
                else
                {
                    var query = ascending
                        ? queryItemData.OrderBy(orderByExp)
                        : queryItemData.OrderByDescending(orderByExp);
                    if (query.Any())
                    {
                        itemInfos = query.ToList();
                    }
                }
                ir.Data = new { total = itemCount, rows = itemInfos };
                return ir;
            }
            catch (Exception e)
            {

                Logger.Error(e.Message, e);
                ir.State = false;
                ir.Msg = e.Message;
                return ir;
            }
        }

        /// <summary>
        /// 组装查询条件信息
        /// </summary>
        /// <param name="conditions">查询条件信息</param>
        protected virtual List<Expression<Func<t_bd_item_info, bool>>> CreateQueryItemDTOWhereExpression(Dictionary<string, JToken> conditions)
        {
            var whereLambList = new List<Expression<Func<t_bd_item_info, bool>>>();

            #region 添加指定的查询条件
            // The free-text condition is optional and is skipped when absent or blank after
            // trimming.
            if (conditions != null && conditions.ContainsKey("itemInfo"))
            {
                var itemNo = conditions["itemInfo"].ToObject<string>().Trim();
                if (!string.IsNullOrEmpty(itemNo))
                {
                    // The search text matches as a substring of item_no, item_rem, item_name or
                    // item_subno.
                    whereLambList.Add(
                        t => t.item_no.Contains(itemNo) || t.item_rem.Contains(itemNo) || t.item_name.Contains(itemNo) || t.item_subno.Contains(itemNo));
                }
            }
            #endregion

            // The "id" key is required. A null dictionary or a missing key throws here, and
            // LoadSelectItems reports it through ir.
            string queryItemClsNo = conditions["id"].ToObject<string>().Trim();
            if (queryItemClsNo != "all")//选择全部的时候不需要传
            {
                // Prefix match takes in the whole subtree: "01" matches "01", "0101", "0102" and
                // so on. Only the value "all" turns this filter off.
                whereLambList.Add(t => t.item_clsno.StartsWith(queryItemClsNo));
            }

            return whereLambList;
        }

        #region 直连注册

        /// <summary>
        /// 获取微商店户号
        /// </summary>
        /// <param name="CurrentOperId"></param>
        /// <returns></returns>
        public IResult GetWebShopUrl(string CurrentOperId)
        {
            try
            {
                // Result state 0 means no shop id setting, or an empty one; state 1 means a shop
                // id but no binding for this operator; state 2 returns a ready login URL.
                var masterhh = Repository.t_sys_system.FirstOrDefault(e => e.sys_var_id == "wx_shopid");
                if (masterhh == null || masterhh.sys_var_value=="")
                {
                    this.ir.Data = new
                    {
                        state = 0
                    };
                    return ir;
                }
                var bind = Repository.t_wshop_operbind.FirstOrDefault(e => e.oper_id == CurrentOperId);
                if (bind == null)
                {
                    this.ir.Data = new
                    {
                        state = 1,
                        shopid= masterhh.sys_var_value
                    };
                    return ir;
                }
                // Only the shop id is encrypted here. Login code and password are used as stored,
                // and SaveWebShopAccount stores them already encrypted. This method itself never
                // calls Repository.Save.
                bind.wx_shopid = Encrypt(masterhh.sys_var_value, "WXDKC");
                bind.wx_logincode = bind.wx_logincode;
                bind.wx_loginpd = bind.wx_loginpd;
                // The values come from Encrypt as uppercase hex digits, which need no URL
                // escaping.
                var url = string.Format("/loginforoffline?shopid={0}&username={1}&password={2}", bind.wx_shopid, bind.wx_logincode, bind.wx_loginpd);
                ir.Data = new
                {
                    state = 2,
                    url = url,
                    update_data = bind,
                    shopid = masterhh.sys_var_value,
                };
                return ir;
            }
            catch (Exception e)
            {
                Logger.Error("删除大屏数据：" + e.Message, e);
                ir.State = false;
                ir.Msg = e.Message;
                return ir;
            }
        }

        /// <summary>
        /// 保存微商店账号
        /// </summary>
        /// <param name="CurrentOperId"></param>
        /// <returns></returns>
        public IResult SaveWebShopAccount(Dictionary<string, JToken> conditions,string CurrentOperId)
        {
            try
            {
                // Unlike GetWebShopUrl, a missing or empty shop id is reported as a failure here
                // rather than as a state code.
                var masterhh = Repository.t_sys_system.FirstOrDefault(e => e.sys_var_id == "wx_shopid");
                if (masterhh == null || masterhh.sys_var_value == "")
                {
                    ir.State = false;
                    ir.Msg = "微商店户号异常,请核实：未找到微商店户号";
                    return ir;
                }
                var bind = Repository.t_wshop_operbind.FirstOrDefault(e => e.oper_id == CurrentOperId);
                if (bind == null)
                {
                    // A new binding is built from the posted binddata. Its stored login code comes
                    // from encrypting wx_logincode_es, and its password is encrypted in place.
                    bind = conditions["binddata"].ToObject<t_wshop_operbind>();
                    bind.wx_shopid = Encrypt(masterhh.sys_var_value, "WXDKC");
                    bind.wx_logincode = Encrypt(bind.wx_logincode_es, "WXDKC");
                    bind.wx_loginpd = Encrypt(bind.wx_loginpd, "WXDKC");
                    bind.created = DateTime.Now;
                    bind.updated = DateTime.Now;
                    // The posted oper_id is always overwritten with the current operator, so a
                    // binding cannot be created for someone else.
                    bind.oper_id = CurrentOperId;
                    Repository.Add<t_wshop_operbind>(bind);

                }
                else
                {
                    // For an existing binding only these fields are copied from the posted data;
                    // created and oper_id keep their stored values.
                    var bs = conditions["binddata"].ToObject<t_wshop_operbind>();
                    bind.wx_shopid = Encrypt(masterhh.sys_var_value, "WXDKC");
                    bind.wx_logincode = Encrypt(bs.wx_logincode_es, "WXDKC");
                    bind.wx_loginpd = Encrypt(bs.wx_loginpd, "WXDKC");
                    // The unencrypted login code is kept in wx_logincode_es alongside its
                    // encrypted form.
                    bind.wx_logincode_es = bs.wx_logincode_es;
                    bind.updated = DateTime.Now;
                    Repository.Update<t_wshop_operbind>(bind);
                }
                // A single Save commits either the Add or the Update above.
                Repository.Save();
                // The URL carries the freshly encrypted values just saved, in the same format
                // GetWebShopUrl builds.
                var url = string.Format("/loginforoffline?shopid={0}&username={1}&password={2}", bind.wx_shopid, bind.wx_logincode, bind.wx_loginpd);
                ir.Data = new
                {
                    url = url
                };
                return ir;
            }
            catch (Exception e)
            {
                Logger.Error("删除大屏数据：" + e.Message, e);
                ir.State = false;
                ir.Msg = e.Message;
                return ir;
            }
        }

        /// <summary>
        /// DES-encrypts Text and returns the ciphertext as uppercase hex. Key and IV are both the
        /// first 8 characters of the MD5 hex digest of sKey, giving 8 ASCII bytes, the DES key
        /// size. With the provider's default PKCS7 padding, a 5-byte input fills one 8-byte block
        /// and yields 16 hex characters. An 8-byte input needs a second block and yields 32.
        /// </summary>
        public string Encrypt(string Text, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            byte[] inputByteArray;
            // Encoding.Default uses the machine's code page, so non-ASCII text may encrypt
            // differently on differently configured servers. A null Text throws here.
            inputByteArray = System.Text.Encoding.Default.GetBytes(Text);
            des.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            des.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(System.Web.Security.FormsAuthentication.HashPasswordForStoringInConfigFile(sKey, "md5").Substring(0, 8));
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            // Each ciphertext byte becomes exactly two hex digits, so the output length is always
            // twice the ciphertext length.
            foreach (byte b in ms.ToArray())
            {
                ret.AppendFormat("{0:X2}", b);
            }
            return ret.ToString();
        }
        #endregion
    }

    /// <summary>
    /// Receives rows from QueryCanKuItem; property names must match the SQL column aliases for
    /// SqlQuery to fill them.
    /// </summary>
    public class CanKu
    {
        /// <summary>
        /// Holds the ROW_NUMBER value, unique within one result but renumbered whenever the filters
        /// change.
        /// </summary>
        public int id { get; set; }
        public string branch_no { get; set; }
        public string branch_name { get; set; }
    }
}
