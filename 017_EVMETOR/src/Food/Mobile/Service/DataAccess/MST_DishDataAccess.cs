/*
 * Loads the current merchant and shop's dish menu, set-meal contents, special prices, dish
 * promotions and whole-order promotions, turning SQL and query rows into lookup dictionaries. Each
 * getter first asks DatabaseInfoMgr.Manager for a merchant-scoped cache entry and queries the
 * database through ContextAccess._dbInfo only when that entry is null, then picks out the current
 * shop's part. The time-limited offers share one availability rule: the current time of day must
 * lie between BeginTime and EndTime, and if any weekday flag is set, today must be one of the
 * flagged days. GetMerchantDishList ties the rest together: it builds the flat category-and-dish
 * list, applies GetSpecailPrice and GetDishPromotions per dish and spec, and caches both the list
 * and a per-spec price table.
 */
using AutoMapper;
using EVMETOR.Core;
using EVMETOR.Core.Data.Flying;
using EVMETOR.Food.Mobile.Middleware.Entities;
using EVMETOR.Food.Mobile.Middleware.Models;
using EVMETOR.Food.Mobile.Service.DataAccess.IDataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace EVMETOR.Food.Mobile.Service.DataAccess
{

    /// <summary>
    /// Database-backed implementation of the BaseDishDataAccess getters; every method reads its
    /// inputs from ContextAccess and the shared cache, since the class declares no fields of its
    /// own.
    /// </summary>
    public class MST_DishDataAccess : BaseDishDataAccess
    {
        /// <summary>
        /// Passes the DishDataAccess straight to the base class and does no setup of its own.
        /// </summary>
        public MST_DishDataAccess(DishDataAccess access) : base(access)
        {

        }

        /// <summary>
        /// Returns the component rows of one set meal. Rows for every set are grouped by SuitNo,
        /// keeping the query's order by set number and then item slot, and are then looked up by
        /// suitNo. An unknown set number yields null rather than an empty list.
        /// </summary>
        public override List<DishSuitItemModel> GetSuitInfo(string suitNo)
        {
            // The cache key holds only the merchant number, so one dictionary of sets serves every
            // shop of the merchant.
            string cachKey = string.Format("{0}_{1}", ContextAccess._context.MerchantNo, "dish_suit_key");
            Dictionary<string, List<DishSuitItemModel>> dataItems = DatabaseInfoMgr.Manager.GetCache<Dictionary<string, List<DishSuitItemModel>>>(cachKey);
            if (dataItems == null)
            {
                dataItems = new Dictionary<string, List<DishSuitItemModel>>();
                // Joins set slots to their selectable dishes and to the dish master for names,
                // giving one row per choice per slot; the slot number is cast to text for
                // SuitItem.
                string sql = $@"SELECT cast(a.[int_suititem] as varchar(20)) SuitItem
      ,a.[ch_suitno] SuitNo
      ,c.vch_dishname SuitItemName
      ,a.[num_num] Num
      ,b.[int_flowID]  FlowId
      ,b.[ch_dishno] DishNo
      ,b.[vch_spec] Spec
      ,b.[num_price_add] PriceAdd
      ,b.[ch_default] [Default]
  FROM  [OM_DishSuitItem] a 
  join [OM_DishSuit] b on a.ch_suitno=b. [ch_suitno] and a.[int_suititem]=b.[int_suititem] 
  join dbo.BD_Dish c on c.[ch_dishno]=b.[ch_dishno]
  order by b.[ch_suitno],a.int_suititem";
                var items = ContextAccess._dbInfo.Context(ContextAccess._context.Request).SqlQuery<DishSuitItemModel>(sql, CommandType.Text).ToList();
                foreach (var item in items)
                {
                    // Groups rows under their set number; for example, rows for sets S1, S1 and S2
                    // give S1 with two rows and S2 with one row.
                    if (!dataItems.ContainsKey(item.SuitNo))
                    {
                        dataItems.Add(item.SuitNo, new List<DishSuitItemModel>());
                    }
                    dataItems[item.SuitNo].Add(item);
                }
            }
            if (dataItems.ContainsKey(suitNo))
            {
                return dataItems[suitNo];
            }
            return null;
        }

        /// <summary>
        /// Returns the current shop's special prices keyed by "DishNo_Spec", with each list marked
        /// so that at most its first currently valid entry has Available set. Returns null when the
        /// shop has no rows in the active price window.
        /// </summary>
        public override Dictionary<string, List<SpecialPriceModel>> GetSpecailPrice()
        {
            string shopNo = ContextAccess._context.ShopNo;
            string cachKey = string.Format("{0}_{1}", ContextAccess._context.MerchantNo, "dish_sprice_key");
            Dictionary<string, Dictionary<string, List<SpecialPriceModel>>> dataItems = DatabaseInfoMgr.Manager.GetCache<Dictionary<string, Dictionary<string, List<SpecialPriceModel>>>>(cachKey);
            if (dataItems == null)
            {
                dataItems = new Dictionary<string, Dictionary<string, List<SpecialPriceModel>>>();
                // Keeps only rows in state 'N' whose date range covers today and whose daily time
                // range covers the current time, compared as hh:mm:ss text (style 24). Rows come
                // newest operation date first, and that order decides which entry wins below.
                string sql = $@"SELECT a.ch_dishno DishNo,a.vch_spec Spec,a.num_price1 Price,b.ch_branchno ShopNo, dt_starttime BeginTime,dt_endtime EndTime,
a.[ch_sun] Sun,a.[ch_mon] Mon,a.[ch_tues] Tue,a.[ch_wed] Wed,a.[ch_thurs] Thu,a.[ch_friday] Fri,a.[ch_sat] Sat
  FROM [OM_SpecialPrice] a 
  join dbo.OM_SpecialPriceShop b on a.int_flowID=b.int_flowid 
  where  dt_begin<= GETDATE() and dt_end>=getdate() 
  and ch_state='N' and ch_m_typeno='N'
  and CONVERT(varchar, dt_starttime, 24) <= CONVERT(varchar, GETDATE(), 24)
    and CONVERT(varchar, dt_endtime, 24) >= CONVERT(varchar, GETDATE(), 24)
  order by dt_operdate desc";
                var items = ContextAccess._dbInfo.Context(ContextAccess._context.Request).SqlQuery<SpecialPriceModel>(sql, CommandType.Text).ToList();
                foreach (var item in items)
                {
                    // Groups in two levels, first by shop number and then by dish-and-spec key;
                    // dish 1001 with spec Large in shop 01 lands under ["01"]["1001_Large"].
                    if (!dataItems.ContainsKey(item.ShopNo))
                    {
                        dataItems.Add(item.ShopNo, new Dictionary<string, List<SpecialPriceModel>>());
                    }
                    string dishSpec = string.Format("{0}_{1}", item.DishNo, item.Spec);
                    if (!dataItems[item.ShopNo].ContainsKey(dishSpec))
                    {
                        dataItems[item.ShopNo].Add(dishSpec, new List<SpecialPriceModel>());
                    }
                    dataItems[item.ShopNo][dishSpec].Add(item);
                }
            }
            if (dataItems.ContainsKey(shopNo))
            {
                var dataSource = dataItems[shopNo];
                foreach (var item in dataSource.Values)
                {
                    // has records whether this dish-spec list already has its winner. Because each
                    // list keeps the query's newest-first order, the newest valid entry is marked
                    // and every later entry is set to unavailable.
                    Boolean has = false;
                    foreach (var childItem in item)
                    {
                        bool available = true;
                        // Checks the time-of-day window and ignores the date parts: with BeginTime
                        // 10:00 and EndTime 14:00, a call at 15:30 makes the entry unavailable.
                        if (DateTime.Now.TimeOfDay < childItem.BeginTime.TimeOfDay || DateTime.Now.TimeOfDay > childItem.EndTime.TimeOfDay)
                        {
                            available = false;
                        }
                        // Weekday flags restrict the entry only when at least one is set; with no
                        // flag set the entry applies on every day.
                        if (childItem.Sun.IsTrue() || childItem.Mon.IsTrue() || childItem.Tue.IsTrue() || childItem.Wed.IsTrue() || childItem.Thu.IsTrue() || childItem.Fri.IsTrue() || childItem.Sat.IsTrue())
                        {
                            // The entry is unavailable unless today matches a set flag. With Mon
                            // and Fri set and today Wednesday, every term fails and available
                            // becomes false.
                            if (!(childItem.Sun.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
                            && !(childItem.Mon.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Monday)
                            && !(childItem.Tue.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Tuesday)
                            && !(childItem.Wed.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Wednesday)
                            && !(childItem.Thu.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Thursday)
                            && !(childItem.Fri.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Friday)
                            && !(childItem.Sat.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Saturday))
                            {
                                available = false;
                            }
                        }
                        // The first available entry wins, and every other entry, valid or not, is
                        // set to false, so callers can take FirstOrDefault(a => a.Available).
                        if (available && !has)
                        {
                            has = true;
                            childItem.Available = available;
                        }
                        else
                        {
                            childItem.Available = false;
                        }
                    }
                }
                // Returns the shop's dictionary with the Available flags just written on its
                // entries.
                return dataSource;
            }
            return null;
        }

        /// <summary>
        /// 菜品促销
        /// </summary>
        public override Dictionary<string, List<DishPromotionModel>> GetDishPromotions()
        {
            // Groups rows by shop and then by "DishNo_Spec", as the special prices do, but every
            // promotion entry gets its own Available flag instead of only the first one.
            string shopNo = ContextAccess._context.ShopNo;
            string cachKey = string.Format("{0}_{1}", ContextAccess._context.MerchantNo, "dish_promotion_key");
            Dictionary<string, Dictionary<string, List<DishPromotionModel>>> dataItems = DatabaseInfoMgr.Manager.GetCache<Dictionary<string, Dictionary<string, List<DishPromotionModel>>>>(cachKey);
            if (dataItems == null)
            {
                dataItems = new Dictionary<string, Dictionary<string, List<DishPromotionModel>>>();
                // Returns one row per gift or trade-up item of each sheet with state 'Y', not
                // stopped and within its date range, repeated for each branch the sheet applies
                // to. PromotionType is cast to text so it can be compared with "1" later.
                string sql = $@"SELECT 
					a.[ch_sun] Sun
					,a.[ch_mon] Mon
					,a.[ch_tues] Tue
					,a.[ch_wed] Wed
					,a.[ch_thurs] Thu
					,a.[ch_friday] Fri
					,a.[ch_sat] Sat
					,a.[dt_begintime] BeginTime
					,a.[dt_endtime]   EndTime
				  ,a.[ch_sheetno] SheetNo
                  ,a.[ch_dishno] DishNo
                  ,a.[vch_spec] Spec
                  ,a.[num_amt] PriceAdd
                  ,cast(a.[PromotionType] as varchar(10)) PromotionType
                  ,b.[ch_dishno] SubDishNo
                  ,b.[vch_spec] SubDishSpec
                  ,b.[num_num] SubDishNum
                  ,c.[ch_branchno] ShopNo
                  ,d.vch_dishname SubDishName
              FROM [OM_DishPromotionMaster] a
              join [OM_DishPromotionDetail] b on a.ch_sheetno=b.ch_sheetno
              join [OM_DishPromotionShop] c on a.ch_sheetno=c.ch_sheetno
              join dbo.BD_Dish d on b.ch_dishno=d.ch_dishno
               where  ch_state='Y' and ch_stop='N' and dt_begin<= GETDATE() and dt_end>=getdate() ";
                var items = ContextAccess._dbInfo.Context(ContextAccess._context.Request).SqlQuery<DishPromotionModel>(sql, CommandType.Text).ToList();
                foreach (var item in items)
                {
                    if (!dataItems.ContainsKey(item.ShopNo))
                    {
                        dataItems.Add(item.ShopNo, new Dictionary<string, List<DishPromotionModel>>());
                    }
                    // Uses the same key format as the special prices and the dish list, for
                    // example "1001_Large", so GetMerchantDishList can look up both dictionaries
                    // with one key.
                    string dishSpec = string.Format("{0}_{1}", item.DishNo, item.Spec);
                    if (!dataItems[item.ShopNo].ContainsKey(dishSpec))
                    {
                        dataItems[item.ShopNo].Add(dishSpec, new List<DishPromotionModel>());
                    }
                    dataItems[item.ShopNo][dishSpec].Add(item);

                }
            }
            if (dataItems.ContainsKey(shopNo))
            {
                var dataSource = dataItems[shopNo];
                foreach (var item in dataSource.Values)
                {
                    foreach (var childItem in item)
                    {
                        bool available = true;
                        // Uses the same time-of-day window as the special prices, ignoring the
                        // date parts of BeginTime and EndTime.
                        if (DateTime.Now.TimeOfDay < childItem.BeginTime.TimeOfDay || DateTime.Now.TimeOfDay > childItem.EndTime.TimeOfDay)
                        {
                            available = false;
                        }
                        // As before, weekday flags restrict the entry only when at least one of
                        // them is set.
                        if (childItem.Sun.IsTrue() || childItem.Mon.IsTrue() || childItem.Tue.IsTrue() || childItem.Wed.IsTrue() || childItem.Thu.IsTrue() || childItem.Fri.IsTrue() || childItem.Sat.IsTrue())
                        {
                            if (!(childItem.Sun.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
                            && !(childItem.Mon.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Monday)
                            && !(childItem.Tue.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Tuesday)
                            && !(childItem.Wed.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Wednesday)
                            && !(childItem.Thu.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Thursday)
                            && !(childItem.Fri.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Friday)
                            && !(childItem.Sat.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Saturday))
                            {
                                available = false;
                            }
                        }
                        // Unlike the special prices, several entries of one dish-spec can be
                        // available at the same time.
                        childItem.Available = available;
                    }
                }
                return dataSource;
            }
            return null;
        }

        /// <summary>
        /// Returns the first currently valid whole-order promotion for the current shop, loading
        /// its excluded dish types and detail rows on demand. Returns null if no promotion applies.
        /// </summary>
        public override PromotionModel GetPromotion()
        {
            string shopNo = ContextAccess._context.ShopNo;
            string cachKey = string.Format("{0}_{1}", ContextAccess._context.MerchantNo, "promotion_key");
            // context stays null on a cache hit and is created only if the on-demand loads below
            // need it.
            IDbContext context = null;
            Dictionary<string, List<PromotionModel>> promotions = DatabaseInfoMgr.Manager.GetCache<Dictionary<string, List<PromotionModel>>>(cachKey);
            if (promotions == null)
            {
                context = ContextAccess._dbInfo.Context(ContextAccess._context.Request);
                promotions = new Dictionary<string, List<PromotionModel>>();
                // Keeps promotions with Mflag "1", Stopflag "N", State "Y" and a date range
                // covering now. They are sorted newest operation date first, so the loop further
                // down returns the newest valid one.
                var predicate = context.Query<Promotion>().Where(a => a.Mflag == "1" && a.Stopflag == "N" && a.State == "Y" && a.Begindate <= DateTime.Now && a.Enddate >= DateTime.Now);
                var promotionAutos = Mapper.Map<List<PromotionModel>>(predicate.OrderByDesc(a => a.Operatedate).ToList());
                context = ContextAccess._dbInfo.Context(ContextAccess._context.Request);
                List<PromotionShop> shops = context.Query<PromotionShop>().ToList();
                // Adds each promotion to every branch listed for it; a promotion used by branches
                // 01 and 02 goes into both lists as the same object.
                foreach (var p in promotionAutos)
                {
                    var temps = shops.Where(a => a.Promotionno == p.Promotionno);
                    foreach (var temp in temps)
                    {
                        if (!promotions.ContainsKey(temp.Branchno))
                        {
                            promotions.Add(temp.Branchno, new List<PromotionModel>());
                        }
                        promotions[temp.Branchno].Add(p);
                    }

                }
            }
            if (promotions.ContainsKey(shopNo))
            {
                var items = promotions[shopNo];
                foreach (var item in items)
                {
                    bool available = true;
                    // Uses the same time-of-day window as the dish-level offers, ignoring the date
                    // parts.
                    if (DateTime.Now.TimeOfDay < item.Begintime.TimeOfDay || DateTime.Now.TimeOfDay > item.Endtime.TimeOfDay)
                    {
                        available = false;
                    }
                    // Weekday flags narrow the days only when at least one of them is set.
                    if (item.Sun.IsTrue() || item.Mon.IsTrue() || item.Tue.IsTrue() || item.Wed.IsTrue() || item.Thu.IsTrue() || item.Fri.IsTrue() || item.Sat.IsTrue())
                    {
                        if (!(item.Sun.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
                        && !(item.Mon.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Monday)
                        && !(item.Tue.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Tuesday)
                        && !(item.Wed.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Wednesday)
                        && !(item.Thu.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Thursday)
                        && !(item.Fri.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Friday)
                        && !(item.Sat.IsTrue() && DateTime.Now.DayOfWeek == DayOfWeek.Saturday))
                        {
                            available = false;
                        }
                    }
                    // The method returns on the first available promotion, so ExcludeTypes and
                    // Details are loaded only for the promotion actually returned.
                    if (available)
                    {
                        // A null list means the data has not been loaded yet. Once the list is
                        // set, even to an empty list, the query is not repeated for this object.
                        if (item.ExcludeTypes == null)
                        {
                            item.ExcludeTypes = new List<string>();
                            if (context == null)
                            {
                                context = ContextAccess._dbInfo.Context(ContextAccess._context.Request);
                            }
                            var excludedTypes = context.Query<PromotionType>().Where(a => a.Promotionno == item.Promotionno).ToList();
                            if (excludedTypes != null)
                            {
                                // Only the Typeno of each excluded type row is kept in
                                // ExcludeTypes.
                                List<PromotionType> types = Mapper.Map<List<PromotionType>>(excludedTypes);
                                if (types.Count > 0)
                                {
                                    foreach (var x in types)
                                    {
                                        item.ExcludeTypes.Add(x.Typeno);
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
                            // Detail rows are ordered by Id so they always come out in the same
                            // order.
                            var pros = context.Query<PromotionPro>().Where(a => a.Promotionno == item.Promotionno).OrderBy(a=>a.Id).ToList();
                            if (pros != null)
                            {
                                var data = Mapper.Map<List<PromotionProModel>>(pros);
                                item.Details.AddRange(data);
                            }
                        }
                        return item;
                    }
                }
                // Reached when the shop has promotions but none of them is valid right now.
                return null;
            }
            return null;
        }

        /// <summary>
        /// Builds the current shop's menu as one flat list: a header entry for each category, with
        /// ID and Name set to the category text and Type empty, followed by the dishes, each
        /// carrying its specs, behaviors, discount label and promotions. The result is cached per
        /// merchant and shop, and the cached list is returned unchanged while that entry exists.
        /// </summary>
        public override List<PageDishModel> GetMerchantDishList()
        {
            string cachKey = string.Format("{0}_{1}_{2}", ContextAccess._context.MerchantNo, ContextAccess._context.ShopNo, "dish_key");
            List<PageDishModel> cachedDishes = DatabaseInfoMgr.Manager.GetCache<List<PageDishModel>>(cachKey);
            if (cachedDishes == null)
            {
                IDbContext context = ContextAccess._dbInfo.Context(ContextAccess._context.Request);
                bool useType = true;//类别菜品
                // Reads the shop-specific parameter "ScanCodeShowType_" plus the shop number. The
                // value "1" switches the category text from the dish type name to the series name;
                // any other value, or no row at all, keeps type names.
                var order0 = context.Session.ExecuteScalar("SELECT [vch_value] FROM  [SYS_Parameter] where [vch_parameter]=@parameter", CommandType.Text, new FakeParameter("@parameter", "ScanCodeShowType_" + ContextAccess._context.ShopNo));
                if (order0 != null && order0.ToString() == "1")
                {
                    useType = false;//系列菜品
                }
                // Checks whether the off-shelves table exists so the query can join it only when
                // it is present. With the join, a row is kept only if it has no off-shelves record
                // or has status '1'.
                bool haveTable = Convert.ToInt32(context.Session.ExecuteScalar("select COUNT(0) FROM sysobjects where id = object_id('[cybr_bt_offshelves_management]')", CommandType.Text)) > 0;
                List<PageDishModel> items = new List<PageDishModel>();
                // Returns one row per dish and spec priced for this shop in the download scope,
                // limited to dishes whose ch_stopflag and ch_curflag are 'N'. TypeNo always holds
                // the type number, even when Type holds the series name.
                List<PageDishModel> dishes = context.SqlQuery<PageDishModel>(@"select 
              b.ch_dishno ID, 
              b.ch_halfflag HalfFlag,
              b.ch_suitflag IsSuit,
              b.vch_dishname Name,
              c.ch_typeno TypeNo," +
              (useType ? "c.vch_typename [Type]," : "e.vch_seriesname [Type],") + @"a.vch_spec DishSpec,
              a.num_price1 Price,
              d.ch_dishno Pic,
              d.vch_memo [Desc],
              b.ch_electscale Elect
              from  dbo.OM_DishDownloadScope o
              join  dbo.BD_DishPrice a on o.ch_branchno = a.ch_branchno and o.ch_dishno = a.ch_dishno and o.vch_spec=a.vch_spec
              join dbo.BD_Dish b on a.ch_dishno=b.ch_dishno
              join dbo.BD_DishType c on b.ch_typeno=c.ch_typeno
              join dbo.BD_DishSeries e on b.ch_seriesno=e.ch_seriesno
              left join BD_DishPicture d on d.ch_dishno=b.ch_dishno " + (haveTable ? " LEFT JOIN [cybr_bt_offshelves_management] f ON f.ch_dishno=o.ch_dishno AND f.ch_branchno=o.ch_branchno AND f.vch_spec=o.vch_spec " : " ") + @"where o.ch_branchno=@shopno  and b.ch_stopflag='N' and b.ch_curflag='N' " +
              (haveTable ? "and  (f.ch_status IS NULL OR f.ch_status ='1')" : "") + "", CommandType.Text, new FakeParameter("@shopno", ContextAccess._context.ShopNo)).ToList();

                // Active warning rows for this shop, meaning state '1' with no end or an end still
                // in the future, remove the matching dish-spec rows from the menu. A null spec is
                // read as empty text, so it only matches rows whose DishSpec is also empty.
                var temps = context.SqlQuery<DishWarn>(@"SELECT ch_dishno dishno,ISNULL(vch_spec,'') spec,num_warn numwarm FROM U_dish_warn WHERE ch_branchno=@ch_branchno  AND ch_state='1' AND (GETDATE() <dt_end OR dt_end IS NULL)", CommandType.Text, new FakeParameter("@ch_branchno", ContextAccess._context.ShopNo)).ToList();
                temps.ForEach(p =>
                {
                    dishes.RemoveAll(item => item.ID == p.dishno && item.DishSpec == p.spec);

                });
                // MultiSelect is read from the database only when BD_MakeBehaviorType has a
                // ch_multiselect column; otherwise every behavior reports 'Y'.
                bool hasMultiField = Convert.ToInt32(context.Session.ExecuteScalar("select COUNT(0) FROM syscolumns WHERE id = OBJECT_ID('BD_MakeBehaviorType') AND name = 'ch_multiselect'", CommandType.Text)) > 0;

                List<string> dishTypes = new List<string>();
                // Loads behaviors for all dishes without a shop filter; they are matched to dishes
                // later by trimmed dish number.
                var behaviors = context.SqlQuery<DishBehavior>(@"SELECT 
              d.ch_dishno DishNo
              ,a.[ch_no] BehaviorNo
              ,a.[vch_print_memo] BehaviorName
              ,a.[ch_typeno] BehaviorTypeNo
              ,b.vch_typename BehaviorTypeName " + (hasMultiField ? ",b.ch_multiselect MultiSelect " : ",'Y' MultiSelect ") + @",a.ch_qtyflag QtyFlag
              ,a.num_price AddPrice
              FROM dbo.BD_DishBehavior d
              join  [BD_MakeBehavior] a on a.ch_no=d.ch_memono
              join dbo.BD_MakeBehaviorType b on a.ch_typeno=b.ch_typeno", CommandType.Text).ToList();
                // Runs only when the tea-water charge table exists. Dish-spec rows listed for this
                // shop and not in state 'N' are flagged IsWaterFee "Y"; both sides are trimmed
                // before matching, and only the first matching row is flagged.
                if (Convert.ToInt32(context.Session.ExecuteScalar("select COUNT(0)" + "FROM sysobjects where id = object_id('U_dish_teawatercharge')", CommandType.Text)) > 0)
                {
                    foreach (var fee in context.SqlQuery<WaterTeeFee>("SELECT ch_branchno BranchNo,ch_dishno DishNo,vch_spec Spec  FROM U_dish_teawatercharge WHERE ch_branchno=@shopno AND ISNULL(ch_state,'Y')!='N'", CommandType.Text, new FakeParameter("@shopno", ContextAccess._context.ShopNo)).ToList())
                    {
                        var dataItem = dishes.FirstOrDefault(a => a.ID.Trim() == fee.DishNo.Trim() && a.DishSpec.Trim() == fee.Spec.Trim());
                        if (dataItem != null)
                        {
                            dataItem.IsWaterFee = "Y";
                        }
                    }
                }

                // Both lookups are keyed by "DishNo_Spec" for the current shop and can be null
                // when the shop has no entries.
                var specialPrices = GetSpecailPrice();
                var promotionPrices = GetDishPromotions();
                bool hasDiscount = false;
                // hashData keeps the first row seen for each trimmed dish number and spec, and is
                // cached separately as the price table.
                Dictionary<string, PageDishModel> hashData = new Dictionary<string, PageDishModel>();
                // Sorting by type number and then dish number keeps the rows of one dish together,
                // so its specs fold into a single entry.
                foreach (var dish in dishes.OrderBy(a => a.TypeNo).ThenBy(a => a.ID))
                {
                    // IDs are trimmed before the keys are built, because the key lookups and the
                    // item matching below use the trimmed value.
                    dish.ID = dish.ID.Trim();
                    dish.TypeNo = dish.TypeNo.Trim();
                    string hashKey = string.Format("{0}_{1}", dish.ID, dish.DishSpec);
                    if (!hashData.ContainsKey(hashKey))
                    {
                        hashData.Add(hashKey, dish);
                    }
                    // A header is added the first time a category text appears. Water-fee rows
                    // never create a header, though they are still added as dishes.
                    if (!dishTypes.Contains(dish.Type) && dish.IsWaterFee != "Y")
                    {
                        dishTypes.Add(dish.Type);
                        items.Add(new PageDishModel() { ID = dish.Type, Name = dish.Type, Type = "" });
                    }
                    bool isSuit = dish.IsSuit == "Y";
                    // The first row of a dish number becomes the list entry, and later rows with
                    // the same number become extra specs on it.
                    var parentItem = items.FirstOrDefault(a => a.ID == dish.ID);
                    SpecModel subItem = null;
                    if (parentItem == null)
                    {
                        // Behaviors are attached only when the entry is first created; Behaviors
                        // stays null for a dish that has none.
                        var allBehavers = behaviors.Where(a => a.DishNo.Trim() == dish.ID).OrderBy(a => a.BehaviorTypeNo);
                        if (allBehavers.Count() > 0)
                        {
                            dish.Behaviors = new List<DishBehavior>();
                            dish.Behaviors.AddRange(allBehavers);
                        }
                        items.Add(dish);
                        parentItem = dish;
                    }
                    else
                    {
                        // On the second spec, the entry's own spec is copied in first. Each new
                        // spec is then added and the list is re-sorted by price, so rows Large 20
                        // and Small 15 give [Small 15, Large 20].
                        if (parentItem.Spec == null)
                        {
                            parentItem.Spec = new List<SpecModel>();
                            parentItem.Spec.Add(new SpecModel() { Name = parentItem.DishSpec, Price = parentItem.Price, IsWaterFee = parentItem.IsWaterFee });
                        }
                        subItem = new SpecModel() { Name = dish.DishSpec, Price = dish.Price, IsWaterFee = dish.IsWaterFee };
                        parentItem.Spec.Add(subItem);
                        // The entry stays flagged as a water fee only while every spec is flagged;
                        // a single spec without the flag clears it.
                        if (string.IsNullOrEmpty(dish.IsWaterFee))
                        {
                            parentItem.IsWaterFee = "";
                        }
                        parentItem.Spec = parentItem.Spec.OrderBy(a => a.Price).ToList();

                    }
                    string dishKey = string.Format("{0}_{1}", dish.ID, dish.DishSpec);
                    // Set dishes skip all pricing, and for them the half-price flag is only forced
                    // to "N".
                    if (!isSuit)
                    {
                        // An available special price replaces the price of the spec being
                        // processed, and the old price is saved in OldPrice. A later spec updates
                        // its own SpecModel, while the first row updates the entry itself.
                        if (specialPrices != null && specialPrices.ContainsKey(dishKey) && specialPrices[dishKey].FirstOrDefault(a => a.Available) != null)
                        {
                            hasDiscount = true;
                            if (subItem != null)
                            {
                                subItem.OldPrice = subItem.Price;
                                subItem.Price = specialPrices[dishKey].FirstOrDefault(a => a.Available).Price;
                            }
                            else
                            {
                                parentItem.OldPrice = parentItem.Price;
                                parentItem.Price = specialPrices[dishKey].FirstOrDefault(a => a.Available).Price;//特价
                            }

                            // The special-price label is added once, after any label the entry
                            // already has.
                            if (string.IsNullOrEmpty(parentItem.DiscountInfo))
                            {
                                parentItem.DiscountInfo = "特价";
                            }
                            else if (!parentItem.DiscountInfo.Contains("特价"))
                            {
                                parentItem.DiscountInfo = string.Format("{0} {1}", parentItem.DiscountInfo, "特价");
                            }
                        }
                        // The even-portion half-price label can be added for a HalfFlag dish only
                        // when the label is not exactly the special-price text. An entry whose
                        // label is the special price alone gets HalfFlag "N" instead.
                        if (parentItem.DiscountInfo != "特价")
                        {
                            if (parentItem.HalfFlag.IsTrue())
                            {
                                hasDiscount = true;
                                if (string.IsNullOrEmpty(parentItem.DiscountInfo))
                                {
                                    parentItem.DiscountInfo = "偶数份半价";
                                }
                                else if (!parentItem.DiscountInfo.Contains("偶数份半价"))
                                {
                                    parentItem.DiscountInfo += " 偶数份半价";
                                }
                            }
                        }
                        else
                        {
                            parentItem.HalfFlag = "N";//如果是特价 偶数份则为N
                        }
                        // hassp is true when the special-price text appears anywhere in the label.
                        bool hassp = false;
                        if (parentItem.DiscountInfo == null)
                        {
                            hassp = false;
                        }
                        else
                        {
                            hassp = parentItem.DiscountInfo.Contains("特价");
                        }
                        // Promotions apply only when the dish has no special price and HalfFlag is
                        // exactly "N". hasDiscount is set as soon as the shop has a promotion key
                        // for this dish-spec, even if none of its entries is available now.
                        if (!hassp && parentItem.HalfFlag == "N" && promotionPrices != null && promotionPrices.ContainsKey(dishKey))
                        {
                            hasDiscount = true;
                            var data = promotionPrices[dishKey].Where(a => a.Available);
                            if (data.Count() > 0)
                            {
                                // The label follows the first available entry and replaces any
                                // earlier label: type "1" gives the buy-and-gift label, and any
                                // other type gives the trade-up label.
                                if (data.FirstOrDefault().PromotionType == "1")
                                {
                                    parentItem.DiscountInfo = "买赠";
                                }
                                else
                                {
                                    parentItem.DiscountInfo = "换购";
                                }
                                if (parentItem.Promotions == null)
                                {
                                    parentItem.Promotions = new List<DishPromotionModel>();
                                }
                                // All available entries are appended, so a dish with several specs
                                // can collect promotions from each spec.
                                parentItem.Promotions.AddRange(data);
                            }
                        }
                    }
                    else
                    {
                        parentItem.HalfFlag = "N";
                    }
                }
                if (hasDiscount)
                {
                    // A discount header with ID topDiscount goes first in the list when any dish
                    // got a special price, a half-price label or a promotion key.
                    items.Insert(0, new PageDishModel() { ID = "topDiscount", Name = "优惠", Type = "" });
                }
                // Caches the list under the merchant-and-shop key checked at the top, so later
                // calls skip all of this work.
                DatabaseInfoMgr.Manager.AddCache(cachKey, items);
                //缓存价格
                string cachPriceKey = string.Format("{0}_{1}_{2}", ContextAccess._context.MerchantNo, ContextAccess._context.ShopNo, "dish_price_key");
                // The price table is cached under its own key, built from the same merchant and
                // shop parts.
                DatabaseInfoMgr.Manager.AddCache(cachPriceKey, hashData);
                return items;
            }
            return cachedDishes;
        }
    }
}
