/*
 * Builds the data a mobile ordering page needs for one shop: set-meal contents, special prices,
 * gift and exchange promotions, the shop's running promotion plan and the full dish menu. It gets
 * this data through raw SQL or queried entities on a per-request database context. Every method
 * first asks DatabaseInfoMgr.Manager's cache for a merchant-wide or shop-specific key, and queries
 * the database only when that lookup returns null (or, for the menu, an empty list).
 * GetSpecailPrice, GetDishPromotions and GetPromotion then check the rows against the current time
 * of day and weekday, and write the result into each row's Available flag or lazily loaded fields.
 * GetMerchantDishList calls GetSpecailPrice and GetDishPromotions and joins their per-dish results
 * into the menu by a "dishno_spec" key. It is the only method here that writes its result back
 * into the cache.
 */
using AutoMapper;
using EVMETOR.Core;
using EVMETOR.Core.Data.Flying;
using EVMETOR.Food.Mobile.Middleware;
using EVMETOR.Food.Mobile.Middleware.Entities;
using EVMETOR.Food.Mobile.Middleware.Mapper;
using EVMETOR.Food.Mobile.Middleware.Models;
using EVMETOR.Food.Mobile.Service.DataAccess;
using EVMETOR.Food.Mobile.Service.DataAccess.IDataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;

namespace EVMETOR.Food.Mobile.Service.DataAccess
{
    /// <summary>
    /// 门店菜品数据访问层
    /// </summary>
    public class NORVANIX_DishDataAccess : BaseDishDataAccess
    {
        /// <summary>
        /// The DishDataAccess instance is handed straight to the base class; this class has no
        /// fields of its own and reads shop and merchant numbers from ContextAccess on every call.
        /// </summary>
        public NORVANIX_DishDataAccess(DishDataAccess access) :
            base(access)
        {
        }

        /// <summary>
        /// Returns the component rows of the set meal numbered suitNo, or null when that number has
        /// no rows. The lookup uses suitNo as given while stored keys are trimmed, so a caller
        /// passing a padded number such as "S01 " gets null.
        /// </summary>
        public override List<DishSuitItemModel> GetSuitInfo(String suitNo)
        {
            // The key holds only the merchant number, so the grouped set-meal data is shared by
            // every shop of that merchant.
            var cacheKey = $"{ContextAccess._context.MerchantNo}_dish_suit_key";
            var dic = DatabaseInfoMgr.Manager.GetCache<Dictionary<string, List<DishSuitItemModel>>>(cacheKey);
            if (dic == null)
            {
                dic = new Dictionary<string, List<DishSuitItemModel>>();
                // The SQL turns a null suit item into -1 and a null quantity into 1, and orders by
                // set-meal number then item, so each group's list keeps that order.
                var sql = @"SELECT cast(isnull(a.[int_suititem],-1)as varchar(20)) SuitItem
      ,a.[ch_suitno] SuitNo
      ,c.vch_dishname SuitItemName
      ,isnull(a.[num_num],1) Num
      ,b.[int_flowID]  FlowId
      ,b.[ch_dishno] DishNo
      ,b.[vch_spec] Spec
      ,isnull(b.[num_price_add],0) PriceAdd
      ,b.[ch_default] [Default]
  FROM  cybr_bt_dish_suititem a 
  join cybr_bt_dish_suit b on a.ch_suitno=b. [ch_suitno] and a.[int_suititem]=b.[int_suititem] 
  join cybr_bt_dish c on c.[ch_dishno]=b.[ch_dishno]
  order by b.[ch_suitno],a.int_suititem";
                var suitList = ContextAccess._dbInfo.Context(ContextAccess._context.Request).
                    SqlQuery<DishSuitItemModel>(sql).ToList();
                foreach (var s in suitList)
                {
                    // Set-meal numbers are trimmed before grouping so fixed-width padding from the
                    // database does not split one set meal into several keys.
                    s.SuitNo = s.SuitNo.Trim();
                    // Rows whose suit item came back as "-1" are dropped and never become part of
                    // any group.
                    if (s.SuitItem == "-1")
                    {
                        continue;
                    }
                    if (!dic.ContainsKey(s.SuitNo))
                    {
                        dic.Add(s.SuitNo, new List<DishSuitItemModel>());
                    }
                    dic[s.SuitNo].Add(s);
                }
            }
            if (dic.ContainsKey(suitNo))
            {
                return dic[suitNo];
            }
            return null;
        }

        /// <summary>
        /// 查询特价菜情况
        /// </summary>
        /// <returns></returns>
        public override Dictionary<String, List<SpecialPriceModel>> GetSpecailPrice()
        {
            // The dictionary is keyed by shop branch number, then by "dishno_spec", under a
            // merchant-wide cache key; only the current shop's slice is returned, with its
            // Available flags set for this moment.
            var shopNo = ContextAccess._context.ShopNo;
            var cacheKey = $"{ContextAccess._context.MerchantNo}_dish_sprice_key";
            var dic = DatabaseInfoMgr.Manager.GetCache
                <Dictionary<String, Dictionary<string, List<SpecialPriceModel>>>>(cacheKey);
            //特价菜原始数据
            if (dic == null)
            {
                dic = new Dictionary<string, Dictionary<string, List<SpecialPriceModel>>>();
                // Besides the date range and state filters, the query keeps only rows whose start
                // and end times of day (compared as hh:mi:ss text, style 24) surround the moment
                // of the query. Rows come newest operation date first, and that order decides
                // which rule wins below.
                var sql = @"SELECT a.ch_dishno DishNo,a.vch_spec Spec,a.num_price1 Price,b.ch_branchno ShopNo, dt_starttime BeginTime,dt_endtime EndTime,
a.[ch_sun] Sun,a.[ch_mon] Mon,a.[ch_tues] Tue,a.[ch_wed] Wed,a.[ch_thurs] Thu,a.[ch_friday] Fri,a.[ch_sat] Sat
  FROM cyhq_bt_dish_special a 
  join cyhq_bt_dish_special_branch b on a.int_flowID=b.int_flowid 
  where  dt_begin<= GETDATE() and dt_end>=getdate() 
  and ch_state='N' and (ch_m_typeno='N' or ch_m_typeno='')
  and CONVERT(varchar, dt_starttime, 24) <= CONVERT(varchar, GETDATE(), 24)
    and CONVERT(varchar, dt_endtime, 24) >= CONVERT(varchar, GETDATE(), 24)
  order by dt_operdate desc";
                var list = ContextAccess._dbInfo.Context(ContextAccess._context.Request).
                    SqlQuery<SpecialPriceModel>(sql).ToList();
                foreach (var item in list)
                {
                    if (!dic.ContainsKey(item.ShopNo))
                    {
                        dic.Add(item.ShopNo, new Dictionary<string, List<SpecialPriceModel>>());
                    }
                    // The dish number is trimmed but the spec is not, e.g. DishNo "001  " and Spec
                    // "大" give "001_大"; GetMerchantDishList builds the same shape of key from its
                    // trimmed ID and untrimmed DishSpec.
                    var key = $"{item.DishNo.Trim()}_{item.Spec}";
                    if (!dic[item.ShopNo].ContainsKey(key))
                    {
                        dic[item.ShopNo].Add(key, new List<SpecialPriceModel>());
                    }
                    dic[item.ShopNo][key].Add(item);
                }
            }
            // When the shop has no rows the method returns null, which GetMerchantDishList treats
            // as no special prices.
            if (dic.ContainsKey(shopNo))
            {
                var shopSp = dic[shopNo]; //分菜品
                foreach (var dishSp in shopSp.Values)
                {
                    // isFind lets at most one rule per dish key be available: the first rule in
                    // list order (newest operation date) that passes the time and weekday checks.
                    bool isFind = false;
                    foreach (var spitem in dishSp)
                    {
                        bool available = true;
                        // Only the time of day is compared, so a rule from 11:00 to 14:00 is
                        // unavailable at 15:30 on any date; rows are re-checked against the
                        // current clock on every call.
                        if (DateTime.Now.TimeOfDay < spitem.BeginTime.TimeOfDay ||
                                DateTime.Now.TimeOfDay > spitem.EndTime.TimeOfDay)
                        {
                            available = false;
                        }
                        // If no weekday flag is set the rule applies on all days; otherwise
                        // today's weekday must be one of the flagged days, e.g. Sat and Sun set on
                        // a Wednesday makes it unavailable.
                        if (spitem.Sun.IsTrue() || spitem.Mon.IsTrue()
                            || spitem.Tue.IsTrue() || spitem.Wed.IsTrue() || spitem.Thu.IsTrue() ||
                            spitem.Fri.IsTrue() || spitem.Sat.IsTrue())
                        {
                            if (!(spitem.Sun.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
                            && !(spitem.Mon.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Monday)
                            && !(spitem.Tue.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Tuesday)
                            && !(spitem.Wed.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Wednesday)
                            && !(spitem.Thu.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Thursday)
                            && !(spitem.Fri.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Friday)
                            && !(spitem.Sat.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Saturday)
                                )
                            {
                                available = false;
                            }
                        }

                        // Example: three rules for "001_大" where the first fails the time check
                        // and the next two pass; the second becomes Available and the third is
                        // forced to false.
                        if (available == true && isFind == false)
                        {
                            //设置一个为价格为特价
                            isFind = true;
                            spitem.Available = available;
                            continue;
                        }
                        spitem.Available = false;
                    }
                }

                return shopSp;
            }
            return null;
        }

        /// <summary>
        /// 查询促销信息 
        /// </summary>
        /// <returns></returns>
        public override Dictionary<String, List<DishPromotionModel>> GetDishPromotions()
        {
            // Same layout as GetSpecailPrice: a merchant cache key, then shop, then "dishno_spec",
            // each list holding the promotions attached to that main dish.
            var shopNo = ContextAccess._context.ShopNo;
            var cacheKey = $"{ContextAccess._context.MerchantNo}_dish_promotion_key";
            var dic = DatabaseInfoMgr.Manager.GetCache
                <Dictionary<String, Dictionary<string, List<DishPromotionModel>>>>(cacheKey);
            if (dic == null)
            {
                dic = new Dictionary<string, Dictionary<string, List<DishPromotionModel>>>();
                // The union merges two sources into DishPromotionModel rows. The first part yields
                // PromotionType '1' with PriceAdd 0 and ch_presentno as sub-dish. The second
                // yields PromotionType '2' with the sheet's num_amt as PriceAdd and the detail
                // dish as sub-dish. Unlike the special-price query, no time-of-day filter runs in
                // SQL, only date range and state flags.
                var sql = @"SELECT 
					a.[ch_sun] Sun
					,a.[ch_mon] Mon
					,a.[ch_tues] Tue
					,a.[ch_wed] Wed
					,a.[ch_thurs] Thu
					,a.[ch_friday] Fri
					,a.[ch_sat] Sat
					,a.[dt_begintime] BeginTime
					,a.[dt_endtime]   EndTime
				  ,cast(a.int_flowID as varchar(36)) SheetNo
                  ,a.[ch_dishno] DishNo
                  ,a.[vch_spec] Spec
                  ,0 PriceAdd
                  ,'1' PromotionType
                  ,a.ch_presentno SubDishNo
                  ,a.vch_pre_spec SubDishSpec
                  ,a.num_num SubDishNum
                  ,c.[ch_branchno] ShopNo
                  ,d.vch_dishname SubDishName
              FROM cyhq_bt_dish_present a
              join cyhq_bt_dish_present_branch c on a.int_flowID=c.int_flowID
              left join cybr_bt_dish d on a.ch_presentno=d.ch_dishno
               where  ch_state='N'  and dt_begin<= GETDATE() and dt_end>=getdate()
               union all
               SELECT 
					a.[ch_sun] Sun
					,a.[ch_mon] Mon
					,a.[ch_tues] Tue
					,a.[ch_wed] Wed
					,a.[ch_thurs] Thu
					,a.[ch_friday] Fri
					,a.[ch_sat] Sat
					,a.[dt_begintime] BeginTime
					,a.[dt_endtime]   EndTime
				  ,cast(a.[ch_sheetno] as varchar(36)) SheetNo
                  ,a.[ch_dishno] DishNo
                  ,a.[vch_spec] Spec
                  ,a.[num_amt] PriceAdd
                  ,'2' PromotionType
                  ,b.[ch_dishno] SubDishNo
                  ,b.[vch_spec] SubDishSpec
                  ,b.[num_num] SubDishNum
                  ,c.[ch_branchno] ShopNo
                  ,d.vch_dishname SubDishName
              FROM t_bt_dish_promotion_master a
              join t_bt_dish_promotion_detail b on a.ch_sheetno=b.ch_sheetno
              join t_bt_dish_promotion_branch c on a.ch_sheetno=c.ch_sheetno
              join dbo.cybr_bt_dish d on b.ch_dishno=d.ch_dishno
               where  ch_state='Y' and ch_stop='N' and dt_begin<= GETDATE() and dt_end>=getdate() ";

                var list = ContextAccess._dbInfo.Context
                    (ContextAccess._context.Request).SqlQuery<DishPromotionModel>(sql).ToList();
                foreach (var item in list)
                {
                    if (!dic.ContainsKey(item.ShopNo))
                    {
                        dic.Add(item.ShopNo, new Dictionary<string, List<DishPromotionModel>>());
                    }
                    var key = $"{item.DishNo.Trim()}_{item.Spec}";
                    if (!dic[item.ShopNo].ContainsKey(key))
                    {
                        dic[item.ShopNo].Add(key, new List<DishPromotionModel>());
                    }
                    dic[item.ShopNo][key].Add(item);
                }
            }
            // Unlike GetSpecailPrice, every promotion that passes the time and weekday checks
            // stays available, so one dish key can carry several available promotions.
            if (dic.ContainsKey(shopNo))
            {
                var shopSp = dic[shopNo]; //分菜品
                foreach (var shopPs in shopSp.Values)
                {
                    foreach (var item in shopPs)
                    {
                        bool available = true;
                        if (DateTime.Now.TimeOfDay < item.BeginTime.TimeOfDay ||
                                DateTime.Now.TimeOfDay > item.EndTime.TimeOfDay)
                        {
                            available = false;
                        }
                        if (item.Sun.IsTrue() || item.Mon.IsTrue()
                            || item.Tue.IsTrue() || item.Wed.IsTrue() || item.Thu.IsTrue() ||
                            item.Fri.IsTrue() || item.Sat.IsTrue())
                        {
                            if (!(item.Sun.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
                            && !(item.Mon.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Monday)
                            && !(item.Tue.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Tuesday)
                            && !(item.Wed.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Wednesday)
                            && !(item.Thu.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Thursday)
                            && !(item.Fri.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Friday)
                            && !(item.Sat.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Saturday)
                                )
                            {
                                available = false;
                            }
                        }
                        item.Available = available;
                    }
                }
                return shopSp;
            }
            return null;
        }

        /// <summary>
        /// 查询合作计划执行情况
        /// </summary>
        /// <returns></returns>
        public override PromotionModel GetPromotion()
        {
            // Returns the first promotion plan of the current shop that is available right now,
            // with its excluded type numbers and detail rows loaded, or null if there is none.
            var shopNo = ContextAccess._context.ShopNo;
            var cacheKey = $"{ContextAccess._context.MerchantNo}_promotion_key";
            // context stays null on a cache hit and is opened only if an available plan still
            // needs its types or details loaded.
            IDbContext context = null;
            var dic = DatabaseInfoMgr.Manager.GetCache
                <Dictionary<String, List<PromotionModel>>>(cacheKey);
            if (dic == null)
            {
                context = ContextAccess._dbInfo.Context(ContextAccess._context.Request);
                dic = new Dictionary<string, List<PromotionModel>>();
                // Only plans with Mflag "1", Stopflag "N", State "Y" and a date range covering now
                // are loaded. Their ordering by Operatedate then Promotionno is kept in each
                // shop's list and decides which available plan is returned.
                var proentitys = context.Query<TPromotion>().Where(a =>
                 a.Mflag == "1" && a.Stopflag == "N" && a.State == "Y"
                && a.Begindate <= DateTime.Now && a.Enddate >= DateTime.Now
                ).OrderByDesc(a => a.Operatedate)
                    .ThenByDesc(a => a.Promotionno);
                var propromotions = Mapper.Map<List<PromotionModel>>(proentitys.ToList());
                //branch
                context = ContextAccess._dbInfo.Context(ContextAccess._context.Request);
                // All branch rows are read once and matched in memory against each plan number.
                var branchs = context.Query<TPromotionBranch>().ToList();
                // The same PromotionModel instance is added to the list of every branch it applies
                // to, so fields loaded later through one shop's list are seen through every other
                // branch's list in this dictionary.
                foreach (var item in propromotions)
                {
                    foreach (var branch in branchs.Where(a => a.Promotionno == item.Promotionno))
                    {
                        if (!dic.ContainsKey(branch.Branchno))
                        {
                            dic.Add(branch.Branchno, new List<PromotionModel>());
                        }
                        dic[branch.Branchno].Add(item);
                    }
                }
            }
            if (dic.ContainsKey(shopNo))
            {
                foreach (var item in dic[shopNo])
                {
                    bool available = true;
                    // Same time-of-day and weekday rules as for special prices; a plan from 09:00
                    // to 21:00 flagged only for Monday is unavailable at 10:00 on a Tuesday.
                    if (DateTime.Now.TimeOfDay < item.Begintime.TimeOfDay ||
                            DateTime.Now.TimeOfDay > item.Endtime.TimeOfDay)
                    {
                        available = false;
                    }
                    if (item.Sun.IsTrue() || item.Mon.IsTrue()
                        || item.Tue.IsTrue() || item.Wed.IsTrue() || item.Thu.IsTrue() ||
                        item.Fri.IsTrue() || item.Sat.IsTrue())
                    {
                        if (!(item.Sun.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
                        && !(item.Mon.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Monday)
                        && !(item.Tue.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Tuesday)
                        && !(item.Wed.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Wednesday)
                        && !(item.Thu.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Thursday)
                        && !(item.Fri.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Friday)
                        && !(item.Sat.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Saturday)
                            )
                        {
                            available = false;
                        }
                    }
                    // The loop returns on the first available plan, so later plans in the list are
                    // neither loaded nor returned.
                    if (available == true)
                    {
                        // ExcludeTypes and Details are filled only while null, so once set on a
                        // model instance they are not queried again for that instance.
                        if (item.ExcludeTypes == null)
                        {
                            item.ExcludeTypes = new List<string>();
                            if (context == null)
                            {
                                context = ContextAccess._dbInfo.Context(ContextAccess._context.Request);
                            }
                            var typeencity = context.Query<TPromotionType>()
                                .Where(a => a.Promotionno == item.Promotionno).ToList();
                            if (typeencity != null)
                            {
                                var types = Mapper.Map<List<PromotionTypeModel>>(typeencity);
                                if (types.Count > 0)
                                {
                                    foreach (var p in types)
                                    {
                                        // Type numbers are trimmed before being stored in
                                        // ExcludeTypes.
                                        item.ExcludeTypes.Add(p.Typeno.Trim());
                                    }
                                }
                            }
                        }
                        if (item.Details == null)
                        {
                            item.Details = new List<PromotionProModel>();
                            if (context == null)
                            {
                                context = ContextAccess._dbInfo.Context(ContextAccess._context.Request);
                            }
                            // Detail rows are ordered by Id before being mapped and appended.
                            var proencity = context.Query<TPromotionPro>()
                                .Where(a => a.Promotionno == item.Promotionno)
                                .OrderBy(a=>a.Id).ToList();
                            if (proencity != null)
                            {
                                var detail = Mapper.Map<List<PromotionProModel>>(proencity);
                                item.Details.AddRange(detail);
                            }
                        }
                        return item;
                    }
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// 商户的菜品列表
        /// </summary>
        /// <returns></returns>
        public override List<PageDishModel> GetMerchantDishList()
        {
            // The menu key includes both merchant and shop numbers, so each shop gets its own
            // menu, with special prices and promotions as they were when it was built, for as long
            // as the cache returns it.
            var cacheKey = $"{ContextAccess._context.MerchantNo}_{ContextAccess._context.ShopNo}_dish_key";
            var menu = DatabaseInfoMgr.Manager.GetCache<List<PageDishModel>>(cacheKey);
            // A cached empty list counts as missing, so a shop with no dishes is rebuilt on every
            // call.
            if (menu == null || menu.Count == 0)
            {
                var context = ContextAccess._dbInfo.Context(ContextAccess._context.Request);
                bool isType = true;
                // The shop-specific parameter "ScanCodeShowType_<shopno>" chooses the grouping:
                // value "1" groups dishes by series name, while any other value or no row groups
                // them by dish type name.
                var scanCodeType = context.Session.ExecuteScalar(@"SELECT [vch_value] FROM 
  [cybr_sys_parameter] where [vch_parameter]=@parameter",
    CommandType.Text, new FakeParameter("@parameter", $"ScanCodeShowType_{ContextAccess._context.ShopNo}"));
                if (scanCodeType != null && scanCodeType.ToString() == "1")
                {
                    isType = false;
                }
                // The off-shelves table is checked for existence first. When it is present, a left
                // join keeps dishes that have no off-shelves row or have status '1'.
                bool isShelvesManage = Convert.ToInt32(context.Session.ExecuteScalar($@"select COUNT(0)
FROM sysobjects where id = object_id('[cybr_bt_offshelvesManagement]')", CommandType.Text)) > 0;
                List<PageDishModel> retDishes = new List<PageDishModel>();
                // The Type column holds the type or series name chosen by isType and becomes the
                // category heading below; results are limited to the current shop and to dishes
                // whose stop and current flags are 'N'.
                var dishes = context.SqlQuery<PageDishModel>($@"select 
              b.ch_dishno ID, 
              b.ch_halfflag HalfFlag,
              b.ch_suitflag IsSuit,
              b.vch_dishname Name,
              c.ch_typeno TypeNo,{(isType == true ? "c.vch_typename [Type]," : "e.vch_seriesname [Type],")}a.vch_spec DishSpec,
              a.num_price1 Price,
              d.ch_dishno Pic,
              d.vch_memo [Desc],
              b.ch_electscale Elect,
              x.vch_unitname Unit
              from  t_hq_dish_download o
              join  t_hq_dish_price a on o.ch_branchno = a.ch_branchno and o.ch_dishno = a.ch_dishno and o.vch_spec=a.vch_spec
              join cybr_bt_dish b on a.ch_dishno=b.ch_dishno
              join cybr_bt_dish_type c on b.ch_typeno=c.ch_typeno
              join cybr_bt_dish_series e on b.ch_seriesno=e.ch_seriesno
              left join cybr_bt_dish_unit x on x.ch_unitno=b.ch_unitno
              left join BD_DishPicture d on d.ch_dishno=b.ch_dishno
              {(isShelvesManage==true?" LEFT JOIN [cybr_bt_offshelvesManagement] f ON f.ch_dishno=o.ch_dishno AND f.ch_branchno=o.ch_branchno AND f.vch_spec=o.vch_spec " : " ")}
              where  b.ch_stopflag='N' and b.ch_curflag='N' and o.ch_branchno=@shopno {(isShelvesManage==true?"and  (f.ch_status IS NULL OR f.ch_status ='1')":"")} ",
                                        CommandType.Text,
                                        new FakeParameter("@shopno", ContextAccess._context.ShopNo)
                                        ).ToList();
                // Active warning rows for this shop (state '1' and end time unset or still ahead)
                // name dish and spec pairs that are removed from the menu entirely; a null spec is
                // read as an empty string.
                var warns = context.SqlQuery<DishWarn>(
                    @"SELECT ch_dishno dishno,ISNULL(vch_spec,'') spec,num_warn numwarm FROM cyhq_u_dish_warn
WHERE ch_branchno=@ch_branchno  AND ch_state='1' AND (GETDATE() <dt_end OR dt_end IS NULL)",
                    CommandType.Text, new FakeParameter("@ch_branchno", ContextAccess._context.ShopNo)).ToList();
                warns.ForEach(p => 
                {
                    // Dish numbers are compared trimmed but specs exactly, so a spec differing
                    // only by padding is not removed.
                    dishes.RemoveAll(item => item.ID.Trim() == p.dishno.Trim() && item.DishSpec == p.spec);
                });

                // Checks whether the memo type table has a ch_multiselect column; if not, every
                // behavior reports MultiSelect 'Y'.
                bool isHad2 = Convert.ToInt32(context.Session.ExecuteScalar(@"select COUNT(0) FROM syscolumns
WHERE id = OBJECT_ID('cybr_cp_memo_type') AND name = 'ch_multiselect'", CommandType.Text)) > 0;
                List<String> catetoryIds = new List<string>();
                // All dish memo links are read with no shop filter and matched to dishes in memory
                // by trimmed dish number.
                var behaviors = context.SqlQuery<DishBehavior>(@"SELECT 
              d.ch_dishno DishNo
              ,a.[ch_no] BehaviorNo
              ,a.[vch_print_memo] BehaviorName
              ,a.[ch_typeno] BehaviorTypeNo
              ,b.vch_typename BehaviorTypeName " + (isHad2 ? @",b.ch_multiselect MultiSelect " : @",'Y' MultiSelect ") + @",a.ch_qtyflag QtyFlag
              ,a.num_price AddPrice
              FROM [cybr_cp_dish_memo] d
              join cybr_cp_memo a on a.ch_no=d.ch_memono
              join cybr_cp_memo_type b on a.ch_typeno=b.ch_typeno",
                               CommandType.Text
                          ).ToList();
                // Both calls return the current shop's slice or null, with Available flags already
                // set against the current clock.
                var shopSp = GetSpecailPrice(); //商户的特价菜信息
                var shopPs = GetDishPromotions();
                var warnMenu = new Dictionary<string, PageDishModel>();
                bool isAdd = false;
                // The tea-water charge table may also be absent. When it exists, this shop's dish
                // and spec pairs whose state is not 'N' are matched trimmed on both sides and
                // marked IsWaterFee "Y".
                if (Convert.ToInt32(context.Session.ExecuteScalar(@"select COUNT(0)
FROM sysobjects where id = object_id('cyhq_dish_teawatercharge')", CommandType.Text)) > 0)
                {
                    var waterSql = context.SqlQuery<WaterTeeFee>(@"SELECT ch_branchno BranchNo,ch_dishno DishNo,vch_spec Spec  FROM cyhq_dish_teawatercharge WHERE ch_branchno=@shopno AND ISNULL(ch_state,'Y')!='N'",
                                                              CommandType.Text, new FakeParameter("@shopno", ContextAccess._context.ShopNo)
                                                              ).ToList();
                    foreach (var f in waterSql)
                    {
                        var t = dishes.FirstOrDefault(a => a.ID.Trim() == f.DishNo.Trim() && a.DishSpec.Trim() == f.Spec.Trim());
                        if (t != null)
                        {
                            t.IsWaterFee = "Y";
                        }
                    }
                }
                // Sorting by type number then dish number keeps each category's dishes together
                // and puts all rows of one dish next to each other, so the first of them becomes
                // the menu entry.
                foreach (var dish in dishes.OrderBy(a => a.TypeNo).ThenBy(a => a.ID))
                {
                    dish.ID = dish.ID.Trim();
                    dish.TypeNo = dish.TypeNo.Trim();
                    // warnMenu maps each trimmed "dishno_spec" to the first dish row with that key
                    // and is cached under its own key at the end.
                    var warnKey = $"{dish.ID}_{dish.DishSpec}";
                    if (!warnMenu.ContainsKey(warnKey))
                    {
                        warnMenu.Add(warnKey, dish);

                    }
                    // A category heading row is added the first time a Type is seen; its ID and
                    // Name are the Type text and its own Type is empty. It is added only if that
                    // Type has at least one dish not marked as a water fee, so a category made up
                    // only of water-fee dishes gets no heading.
                    if (!catetoryIds.Contains(dish.Type))
                    {
                        if (dishes.Where(p => p.Type == dish.Type).Any(p => p.IsWaterFee != "Y"))
                        {
                            catetoryIds.Add(dish.Type);
                            retDishes.Add(new PageDishModel()
                            {
                                ID = dish.Type,
                                Name = dish.Type,
                                Type = ""
                            });
                        }
                    }
                    bool isSuit = dish.IsSuit == "Y";
                    // The first row of a dish becomes its menu entry and carries its behaviors;
                    // each later row of the same dish becomes an extra spec of that entry.
                    var curOne = retDishes.FirstOrDefault(a => a.ID == dish.ID);
                    SpecModel t2 = null;
                    if (curOne == null)
                    {
                        var behaviorList = behaviors.Where(a => a.DishNo.Trim() == dish.ID)
                            .OrderBy(a => a.BehaviorTypeNo).ToList();
                        if (behaviorList.Count() > 0)
                        {
                            dish.Behaviors = new List<DishBehavior>();
                            dish.Behaviors.AddRange(behaviorList);
                        }
                        retDishes.Add(dish);
                        curOne = dish;
                    }
                    else
                    {
                        // On the second spec, the entry's own spec and price are copied in as the
                        // first SpecModel so the Spec list holds every spec. With specs priced 20
                        // and 15, the list becomes [15, 20] after the sort below.
                        if (curOne.Spec == null)
                        {
                            curOne.Spec = new List<SpecModel>();
                            //先把第一个最低价放入spec
                            curOne.Spec.Add(new SpecModel()
                            {
                                Name = curOne.DishSpec,
                                Price = curOne.Price,
                                IsWaterFee = curOne.IsWaterFee
                            });
                        }
                        t2 = new SpecModel()
                        {
                            Name = dish.DishSpec,
                            Price = dish.Price,
                            IsWaterFee = dish.IsWaterFee
                        };
                        curOne.Spec.Add(t2);
                        // If any spec is not a water fee, the entry-level IsWaterFee is cleared.
                        if (string.IsNullOrEmpty(dish.IsWaterFee))
                        {
                            curOne.IsWaterFee = "";
                        }
                        curOne.Spec = curOne.Spec.OrderBy(a => a.Price).ToList(); //规格排序
                    }

                    // Same key shape as GetSpecailPrice and GetDishPromotions build, so special
                    // prices and promotions attach per spec.
                    var curKey = $"{dish.ID}_{dish.DishSpec}";
                    if (!isSuit)
                    {
                        if (shopSp != null && shopSp.ContainsKey(curKey))
                        {
                            // Only the rule GetSpecailPrice marked Available can match, so at most
                            // one special price applies per spec.
                            var sisc100 = shopSp[curKey].FirstOrDefault(a => a.Available);
                            if (sisc100 != null)
                            {
                                isAdd = true;
                                // t2 is set only for a later spec, so the special price replaces
                                // that spec's price. For the first row it replaces the entry's own
                                // price, keeping the original in OldPrice, e.g. 28 becomes 18 with
                                // OldPrice 28.
                                if (t2 != null)
                                {
                                    t2.OldPrice = t2.Price;
                                    t2.Price = sisc100.Price;
                                }
                                else
                                {
                                    curOne.OldPrice = curOne.Price;
                                    curOne.Price = sisc100.Price;
                                }
                                // The label "特价" is added once, appended after any existing labels
                                // with a space.
                                if (string.IsNullOrEmpty(curOne.DiscountInfo))
                                {
                                    curOne.DiscountInfo = "特价";
                                }
                                else
                                if (!curOne.DiscountInfo.Contains("特价"))
                                {
                                    curOne.DiscountInfo = $"{curOne.DiscountInfo} {"特价"}";
                                }
                            }
                        }
                        // Half price for even portions is labelled only when the entry's label is
                        // not exactly "特价"; when it is exactly "特价", HalfFlag is set to "N".
                        if (curOne.DiscountInfo != "特价")
                        {
                            if (curOne.HalfFlag.IsTrue())
                            {
                                isAdd = true;
                                if (string.IsNullOrEmpty(curOne.DiscountInfo))
                                {
                                    curOne.DiscountInfo = "偶数份半价";
                                }
                                else
                                if (!curOne.DiscountInfo.Contains("偶数份半价"))
                                {
                                    curOne.DiscountInfo = $"{curOne.DiscountInfo} 偶数份半价";
                                }
                            }
                        }
                        else
                        {
                            curOne.HalfFlag = "N";
                        }
                        // isSp is true when the label contains "特价" anywhere, not only when it
                        // equals it.
                        var isSp = false;
                        if (curOne.DiscountInfo == null)
                        {
                            isSp = false;
                        }
                        else
                        {
                            isSp = curOne.DiscountInfo.Contains("特价");
                        }
                        // Gift or exchange promotions attach only when no special-price label is
                        // present and HalfFlag is exactly "N"; isAdd is set even if none of that
                        // key's promotions is available right now.
                        if (!isSp && curOne.HalfFlag == "N" && shopPs != null && shopPs.ContainsKey(curKey))
                        {
                            isAdd = true;
                            var proList = shopPs[curKey].Where(a => a.Available);
                            if (proList.Count() > 0)
                            {
                                // The label follows the first available promotion's type: "1"
                                // (rows from the union's first part) gives "买赠", any other gives
                                // "换购", and it replaces any earlier label.
                                if (proList.FirstOrDefault().PromotionType == "1")
                                {
                                    curOne.DiscountInfo = "买赠";
                                }
                                else
                                {
                                    curOne.DiscountInfo = "换购";
                                }
                                // Promotions from every spec of the dish accumulate on the single
                                // entry.
                                if (curOne.Promotions == null)
                                {
                                    curOne.Promotions = new List<DishPromotionModel>();
                                }
                                curOne.Promotions.AddRange(proList);
                            }
                        }
                    }
                    else
                    {
                        // Set meals get no special price, half price or promotion and end with
                        // HalfFlag "N".
                        curOne.HalfFlag = "N";
                    }
                }
                // When any dish picked up a discount, a "topDiscount" heading named "优惠" is placed
                // first in the list.
                if (isAdd)
                {
                    retDishes.Insert(0, new PageDishModel()
                    {
                        ID = "topDiscount",
                        Name = "优惠",
                        Type = ""
                    });
                }
                // Both the menu and the per-spec map are cached under shop-specific keys; later
                // calls return the cached menu without recomputing prices.
                DatabaseInfoMgr.Manager.AddCache(cacheKey, retDishes);
                var warnkey = $"{ContextAccess._context.MerchantNo}_{ContextAccess._context.ShopNo}_dish_price_key";
                DatabaseInfoMgr.Manager.AddCache(warnkey, warnMenu);
                return retDishes;
            }
            return menu;
        }
    }
}
