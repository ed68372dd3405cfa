/*
 * Builds the list of reminder tiles for an operator, one SysToolMod per kind of reminder, by
 * asking the SYSToolDal data layer for counts, dates and menu paths. GetToolList runs a fixed
 * sequence of blocks. Each block creates a new model, checks menu access through
 * IsGrantMenuByOperatorID, queries a count and, if the tile should appear, fills in its link and
 * count and appends it. A single static DAL instance serves every call, and the returned list
 * follows the order of the blocks. Six tiles are added whenever access is granted; the others are
 * added only when their count is above zero.
 */
using EVMETOR.Common;
using EVMETOR.ISHOP4.DAL;
using EVMETOR.ISHOP4.MODEL;
using System;
using System.Collections.Generic;

namespace EVMETOR.ISHOP4.BLL
{
  public class SysToolBll
    {
        /// <summary>
        /// One DAL instance is created with the type and reused by every call of both static
        /// methods. Nothing in this class replaces or resets it.
        /// </summary>
        static SYSToolDal tool = new SYSToolDal();

        /// <summary>
        /// OperatorID and TradeType drive the access check for every tile. The branch and
        /// data-filter strings are passed unchanged to the DAL queries. IsArea, ApprHq and
        /// ApprOther are used only by the transfer-approval tile, and IsArea and BranchArea are
        /// also used by the PX price tile. The result is empty when the operator is granted none of
        /// the checked menus.
        /// </summary>
        public static List<SysToolMod> GetToolList(string OperatorID, string Branch, string GrantBranch, string TradeType, string DataGrant, string DataItemType, string DataItemBrand,bool IsArea,string ApprHq,string ApprOther,string BranchArea)
        {
            List<SysToolMod> List = new List<SysToolMod>();
            
            // num and dateOther are scratch values shared by all blocks. Every block that reads
            // them assigns them first, so a value left over from an earlier block is never shown.
            SysToolMod mod = new SysToolMod();
            int num = 0;
            string dateOther = "";
            //系统公告
            mod.ShowType = "1";
            mod.MenuID = "D202";
            mod.MenuName = "系统公告";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType , mod.MenuID))
            {
                num = tool.GetSysMsgNum(OperatorID, GrantBranch, Branch);
                // The first placeholder is always filled with an empty string, so the link is the
                // path returned by GetMenuUrlByMenuID followed by the query string. For example, a
                // path "x.aspx" gives "x.aspx?menuId=D202".
                mod.MenuUrl = string.Format("{0}{1}?menuId={2}", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID);
                mod.MsgNum = num.ToString();
                // This tile is added whenever access is granted, even with a count of zero. Only
                // the count badge depends on num > 0.
                mod.IsShowNum = num > 0;
                mod.IsShow = true;
                List.Add(mod);
            }
            
            //周结提示
            mod = new SysToolMod();
            mod.ShowType = "1";
            mod.MenuID = "C302";
            mod.MenuName = "周结提示";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                mod.MenuUrl = string.Format("{0}{1}?menuId={2}", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID);
                mod.IsShow = true;
                // The week-settlement tile shows a status text in MenuName instead of a number, so
                // IsShowNum stays false.
                mod.IsShowNum = false;
                // The checks run in order and the first match sets the text. Having no weekly
                // settlement at all takes priority over every other status.
                if (!tool.IsWeekJxcByBranch(Branch))
                {
                    mod.MenuName = "尚未做过周结";
                }
                else if (!tool.IsWeekJxcByBranchLastWeek(Branch))
                {
                    if (tool.IsWeekJxcByBranchToWeek(Branch))
                    {
                        mod.MenuName = "这周已做周结";
                    }
                    else
                    {
                        mod.MenuName = "存在遗漏的周结";
                    }
                }
                else if (tool.IsWeekJxcByBranchToday(Branch))
                {
                    mod.MenuName = "今日已做周结";
                }
                else if (tool.IsWeekJxcByBranchToWeek(Branch))
                {
                    mod.MenuName = "这周已做周结";
                }
                else
                {
                    // WeekSettle_Day defaults to "1". The value "1" counts days until the next
                    // Monday, and any other value, including an empty one, counts days until the
                    // next Sunday.
                    string day = CommonBLL.GetSystemValue("WeekSettle_Day", "1");
                    int num1 = 0;
                    if (day.Equals("1"))
                    {
                        if (DateTime.Now.DayOfWeek != DayOfWeek.Monday)
                        {
                            // DayOfWeek runs from Sunday = 0 to Saturday = 6. For example,
                            // Wednesday (3) gives (7 - 3 + 1) % 7 = 5, Sunday (0) gives 8 % 7 = 1,
                            // and Monday skips this line, leaving num1 at 0.
                            num1 = ((7 - ((int)DateTime.Now.DayOfWeek)) + 1) % 7;
                        }
                    }
                    else
                    {
                        if (((int)DateTime.Now.DayOfWeek) != 0)
                        {
                            // For example, Saturday (6) gives 7 - 6 = 1 and Monday (1) gives 6.
                            // Sunday skips this line, leaving 0.
                            num1 = (7 - ((int)DateTime.Now.DayOfWeek));
                        }
                    }
                    // Zero means today is the settlement day. Any other value is shown as the
                    // number of days left.
                    if (num1 == 0)
                    {
                        mod.MenuName = "今日需做周结";
                    }
                    else
                    {
                        mod.MenuName = string.Format("距下次周结还有 {0} 天", num1.ToString());
                    }
                }
                List.Add(mod);
            }


            //月结提示
            mod = new SysToolMod();
            mod.ShowType = "1";
            mod.MenuID = "C304";
            mod.MenuName = "月结提示";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                num = tool.GetMonthJxc(GrantBranch);
                mod.MenuUrl = string.Format("{0}{1}?menuId={2}", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID);
                mod.IsShow = true;
                mod.IsShowNum = false;
                // The month-settlement branches are also tested in order. Having no monthly
                // settlement at all is checked first, then whether this month is already settled.
                if (!tool.IsMonthJxcByBranch(Branch))
                {
                    mod.MenuName = "尚未做过月结";
                }
                else if (tool.IsMontJxcByBranchMonth(Branch))
                {
                    mod.MenuName = "本月已做月结";
                    // Even when this month is settled, a positive IsErrorMonthJxc result replaces
                    // the text with the abnormal-time message.
                    if (tool.IsErrorMonthJxc(Branch))
                    {
                        mod.MenuName = "月结时间异常";
                    }
                }
                else if (!tool.IsMontJxcByBranchLastMonth(Branch))
                {
                    // The text names last month's number. For example, it shows 12 when run in
                    // January and 2 when run in March.
                    mod.MenuName = string.Format("{0}月末进行月结", DateTime.Now.AddMonths(-1).Month);
                }
                else
                {
                    // Both this month and last month are settled, yet the same abnormal-time check
                    // can still override the normal text.
                    mod.MenuName = "月结记录正常";
                    if (tool.IsErrorMonthJxc(Branch))
                    {
                        mod.MenuName = "月结时间异常";
                    }
                }
                List.Add(mod);
            }

            //会员生日提醒
            #region
            mod = new SysToolMod();
            mod.ShowType = "1";
            mod.MenuID = "6511";
            mod.MenuName = "会员生日提醒";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // vip_bthtip_days defaults to "0". A non-empty value is trimmed and replaced by
                // the string form of the integer SIString.TryInt returns, so the Convert.ToInt32
                // calls below receive that number's digits. An empty value becomes "0".
                string Nums = CommonBLL.GetSystemValue("vip_bthtip_days", "0");
                if (!string.IsNullOrEmpty(Nums))
                {
                    Nums = SIString.TryInt(Nums.Trim()).ToString();
                }
                else
                {
                    Nums = "0";
                }
                // The two ends of the birthday window are formatted as month-day only, without a
                // year. For example, a setting of 3 on 12-30 gives "12-30" and "01-02", so the
                // window can wrap past year end. A negative setting puts the second date before
                // today.
                string NowTime = DateTime.Now.ToString("MM-dd");
                string OtherTime = DateTime.Now.AddDays(Convert.ToInt32(Nums.Trim())).ToString("MM-dd");

                // The same window is also expressed in the Chinese lunar calendar. Month and day
                // are zero-padded so the lunar strings have the same "MM-dd" shape as the
                // Gregorian ones.
                ChineseCalendar NowLunarDate = new ChineseCalendar(DateTime.Now);
                ChineseCalendar OtherLunarDate = new ChineseCalendar(DateTime.Now.AddDays(Convert.ToInt32(Nums.Trim())));
                string NowLunarTime = NowLunarDate.ChineseMonth.ToString("00") + "-" + NowLunarDate.ChineseDay.ToString("00");
                string OtherLunarTime = OtherLunarDate.ChineseMonth.ToString("00") + "-" + OtherLunarDate.ChineseDay.ToString("00");


                // The DAL receives both the Gregorian and the lunar range and returns one count.
                // No branch argument is passed to this query.
                num = tool.GetVipBirthday(NowTime, OtherTime, NowLunarTime, OtherLunarTime);
                mod.MenuUrl = string.Format("{0}{1}?menuId={2}", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID);
                mod.IsShow = true;
                mod.IsShowNum = num > 0;
                mod.MsgNum = num.ToString();
                List.Add(mod);
            }
            #endregion


            //宝宝生日提醒
            #region
            string TradeVersions = CommonBLL.GetSystemValue("TradeVersions").Trim();
            if (TradeVersions == "2")
            {
                mod = new SysToolMod();
                mod.ShowType = "1";
                mod.MenuID = "6519";
                mod.MenuName = "宝宝生日提醒";

                if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
                {
                    num = tool.GetVipBabyBirthday(GrantBranch);
                    // Today's month and day are zero-padded. For example, month 3 and day 7 give
                    // "03-07", which is passed as reqdate.
                    dateOther = DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Day.ToString("00");
                    // Like the document-sheet tiles, this link adds reqtype=news, a reqdate value
                    // and an empty par parameter. The tile is added whenever access is granted.
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShow = true;
                    mod.IsShowNum = num > 0;
                    mod.MsgNum = num.ToString();
                    List.Add(mod);
                }
            }
            #endregion


            //直调收货提醒
            mod = new SysToolMod();
            mod.ShowType = "1";
            mod.MenuID = "A204";
            mod.MenuName = "直调收货提醒";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // This query passes the flag 1 with the DO code, while the DO sheet tile further
                // down uses GetIMSheetMaster with 0. The tile and its plain link are added only
                // when the count is positive.
                num = tool.GetDirectBranchCount("DO", GrantBranch, 1, Branch);
                if (num > 0)
                {
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //新品申请提醒
            mod = new SysToolMod();
            mod.ShowType = "1";
            mod.MenuID = "1408";
            mod.MenuName = "新品申请提醒";
            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // The new-item count takes no branch arguments. Its link adds isTip=1 instead of a
                // reqdate.
                num = tool.GetAppItemCount();
                if (num > 0)
                {
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&isTip=1", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //分店要货单
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "A101";
            mod.MenuName = "分店要货单";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // The document-sheet tiles from here on all follow one pattern: they count sheets
                // for a code, GrantBranch, a flag and Branch, then call the matching _MinDate
                // method with the same arguments and pass its result as reqdate. The date query
                // runs only when the count is positive.
                num = tool.GetPMSheetMaster("DY", GrantBranch, 0, Branch);
                if (num > 0)
                {
                    dateOther = tool.GetPMSheetMaster_MinDate("DY", GrantBranch, 0, Branch);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //门店要货提醒
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "A301";
            mod.MenuName = "门店要货提醒";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // This tile uses the same DY code as A101 but a different DAL method and the flag
                // 1 instead of 0, so the two tiles count separately.
                num = tool.GetDYSheetMaster("DY", GrantBranch, 1, Branch);
                if (num > 0)
                {
                    dateOther = tool.GetDYSheetMaster_MinDate("DY", GrantBranch, 1, Branch);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //直调出库单
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "A103";
            mod.MenuName = "直调出库单";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // GetIMSheetMaster serves several tiles that differ only by sheet code: DO here,
                // then DI, AP, IO and OO further down.
                num = tool.GetIMSheetMaster("DO", GrantBranch, 0, Branch);
                if (num > 0)
                {
                    dateOther = tool.GetIMSheetMaster_MinDate("DO", GrantBranch, 0, Branch);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //直调入库单
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "A104";
            mod.MenuName = "直调入库单";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                num = tool.GetIMSheetMaster("DI", GrantBranch, 0, Branch);
                if (num > 0)
                {
                    dateOther = tool.GetIMSheetMaster_MinDate("DI", GrantBranch, 0, Branch);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }


            //店间直调申请单
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "A102";
            mod.MenuName = "店间直调申请单";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                num = tool.GetIMSheetMaster("AP", GrantBranch, 0, Branch);
                if (num > 0)
                {
                    dateOther = tool.GetIMSheetMaster_MinDate("AP", GrantBranch, 0, Branch);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //店间直调审批提醒
            if (Branch == "0000")
            {
                // && binds tighter than ||, so this reads (IsArea && ApprOther == "1") || ApprHq
                // == "1". For example, IsArea false with ApprHq "1" passes, while IsArea true with
                // both flags "0" does not.
                if (IsArea && ApprOther == "1" || ApprHq == "1")
                {
                    mod = new SysToolMod();
                    mod.ShowType = "2";
                    // This tile reuses menu A102 from the transfer-application tile, so both share
                    // one access check and one menu path. Only par=APSheetQuery in the link below
                    // tells them apart.
                    mod.MenuID = "A102";
                    mod.MenuName = "店间直调审批提醒";

                    if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
                    {
                        // IsArea decides which approval flag is passed to the DAL: ApprOther for
                        // an area login, ApprHq otherwise. The flag passed can differ from the one
                        // that satisfied the outer test.
                        if (IsArea)
                        {
                            num = tool.GetIMAppSheetMaster("AP", GrantBranch, 1, Branch, IsArea, ApprOther);
                        }
                        else
                        {
                            num = tool.GetIMAppSheetMaster("AP", GrantBranch, 1, Branch, IsArea, ApprHq);
                        }
                        if (num > 0)
                        {
                            // The date query repeats the same choice, so the count and the date
                            // use matching arguments.
                            if (IsArea)
                            {
                                dateOther = tool.GetIMAppSheetMaster_MinDate("AP", GrantBranch, 1, Branch, IsArea, ApprOther);
                            }
                            else
                            {
                                dateOther = tool.GetIMAppSheetMaster_MinDate("AP", GrantBranch, 1, Branch, IsArea, ApprHq);
                            }
                            mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=APSheetQuery", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                            mod.IsShowNum = true;
                            mod.MsgNum = num.ToString();
                            mod.IsShow = true;
                            List.Add(mod);
                        }
                    }
                }
            }



            //转仓单  
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "9303";
            mod.MenuName = "转仓单";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                num = tool.GetIMSheetMaster("IO", GrantBranch, 0, Branch);
                if (num > 0)
                {
                    dateOther = tool.GetIMSheetMaster_MinDate("IO", GrantBranch, 0, Branch);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }


            //采购订单  
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "2202";
            mod.MenuName = "采购订单";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // GetPMSheetMaster serves the PO, PI and RO purchase tiles, as well as the DY tile
                // above, with the flag 0.
                num = tool.GetPMSheetMaster("PO", GrantBranch, 0, Branch);
                if (num > 0)
                {
                    dateOther = tool.GetPMSheetMaster_MinDate("PO", GrantBranch, 0, Branch);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //采购收货单  
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "2203";
            mod.MenuName = "采购收货单";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                num = tool.GetPMSheetMaster("PI", GrantBranch, 0, Branch);
                if (num > 0)
                {
                    dateOther = tool.GetPMSheetMaster_MinDate("PI", GrantBranch, 0, Branch);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }
            //采购退货  
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "2204";
            mod.MenuName = "采购退货";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                num = tool.GetPMSheetMaster("RO", GrantBranch, 0, Branch);
                if (num > 0)
                {
                    dateOther = tool.GetPMSheetMaster_MinDate("RO", GrantBranch, 0, Branch);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //批发订单
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "5201";
            mod.MenuName = "批发订单";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // GetWMSheetMaster serves the three wholesale tiles with codes SS, SO and RI.
                num = tool.GetWMSheetMaster("SS", GrantBranch, 0, Branch);
                if (num > 0)
                {
                    dateOther = tool.GetWMSheetMaster_MinDate("SS", GrantBranch, 0, Branch);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //批发销售单
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "5202";
            mod.MenuName = "批发销售单";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                num = tool.GetWMSheetMaster("SO", GrantBranch, 0, Branch);
                if (num > 0)
                {
                    
                    dateOther = tool.GetWMSheetMaster_MinDate("SO", GrantBranch, 0, Branch);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }
            //批发退货单  
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "5203";
            mod.MenuName = "批发退货单";
            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                num = tool.GetWMSheetMaster("RI", GrantBranch, 0, Branch);
                if (num > 0)
                {
                    dateOther = tool.GetWMSheetMaster_MinDate("RI", GrantBranch, 0, Branch);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //商品调价 
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "1403";
            mod.MenuName = "商品调价";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // The PX price tile is the only sheet tile filtered by Branch instead of
                // GrantBranch, together with IsArea, OperatorID and BranchArea. The date call
                // below mirrors those arguments.
                num = tool.GetPriceSheetMaster("PX", Branch, 0,IsArea,OperatorID,BranchArea);
                if (num > 0)
                {
                    dateOther = tool.GetPriceSheetMaster_MinDate("PX", Branch, 0, IsArea, OperatorID, BranchArea);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //促销方案
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "3101";
            mod.MenuName = "促销方案";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // Promotion plans are counted by GrantBranch and the flag 0 only, with no sheet
                // code or Branch.
                num = tool.GetPlanMaster(GrantBranch,0);
                if (num > 0)
                {
                    dateOther = tool.GetPlanMaster_MinDate(GrantBranch, 0);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //供应商费用
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "B302";
            mod.MenuName = "供应商费用";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // GetChargeMaster takes a code, GrantBranch and a flag, without Branch. It serves
                // the FG, PB, FC, RC and NG tiles.
                num = tool.GetChargeMaster("FG", GrantBranch, 0);
                if (num > 0)
                {
                    dateOther = tool.GetChargeMaster_MinDate("FG", GrantBranch, 0);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //供应商预付款
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "B301";
            mod.MenuName = "供应商预付款";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                num = tool.GetChargeMaster("PB", GrantBranch, 0);
                if (num > 0)
                {
                    dateOther = tool.GetChargeMaster_MinDate("PB", GrantBranch, 0);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //供应商结算  
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "B305";
            mod.MenuName = "供应商结算";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // Supplier settlement uses GetRecpayGxMaster with the CP code. The customer (RP)
                // and franchise (ZP) settlement tiles below use GetRecpayMaster.
                num = tool.GetRecpayGxMaster("CP", GrantBranch, 0);
                if (num > 0)
                {
                    dateOther = tool.GetRecpayGxMaster_MinDate("CP", GrantBranch, 0);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //客户费用
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "B202";
            mod.MenuName = "客户费用";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                num = tool.GetChargeMaster("FC", GrantBranch, 0);
                if (num > 0)
                {
                    dateOther = tool.GetChargeMaster_MinDate("FC", GrantBranch, 0);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //客户预收款
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "B201";
            mod.MenuName = "客户预收款";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                num = tool.GetChargeMaster("RC", GrantBranch, 0);
                if (num > 0)
                {
                    dateOther = tool.GetChargeMaster_MinDate("RC", GrantBranch, 0);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //客户结算  
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "B203";
            mod.MenuName = "客户结算";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // The RP customer settlement is filtered by Branch, while the ZP franchise
                // settlement further down passes GrantBranch to the same method.
                num = tool.GetRecpayMaster("RP", Branch, 0);
                if (num > 0)
                {
                    dateOther = tool.GetRecpayMaster_MinDate("RP", Branch, 0);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //扣率代销账款
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "B303";
            mod.MenuName = "扣率代销账款";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // The DX and LY tiles share GetRecpayLYMaster and differ only by code.
                num = tool.GetRecpayLYMaster("DX", GrantBranch, 0);
                if (num > 0)
                {
                    dateOther = tool.GetRecpayLYMaster_MinDate("DX", GrantBranch, 0);
                    // TransNo=DX is added to the link so the target page receives the code. The LY
                    // tile adds TransNo=LY the same way.
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&TransNo=DX&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //联营账款  
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "B304";
            mod.MenuName = "联营账款";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                num = tool.GetRecpayLYMaster("LY", GrantBranch, 0);
                if (num > 0)
                {
                    dateOther = tool.GetRecpayLYMaster_MinDate("LY", GrantBranch, 0);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&TransNo=LY&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //加盟店费用 
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "B402";
            mod.MenuName = "加盟店费用";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                num = tool.GetChargeMaster("NG", GrantBranch, 0);
                if (num > 0)
                {
                    dateOther = tool.GetChargeMaster_MinDate("NG", GrantBranch, 0);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //加盟店结算
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "B403";
            mod.MenuName = "加盟店结算";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                num = tool.GetRecpayMaster("ZP", GrantBranch, 0);
                if (num > 0)
                {
                    dateOther = tool.GetRecpayMaster_MinDate("ZP", GrantBranch, 0);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //库存调整单
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "9301";
            mod.MenuName = "库存调整单";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {


                // Stock adjustment sheets are counted through GetIMSheetMaster with the OO code.
                num = tool.GetIMSheetMaster("OO", GrantBranch, 0,Branch);
                if (num > 0)
                {
                    dateOther = tool.GetIMSheetMaster_MinDate("OO", GrantBranch, 0,Branch);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //成本调价单
            mod = new SysToolMod();
            mod.ShowType = "2";
            mod.MenuID = "9304";
            mod.MenuName = "成本调价单";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // The PC cost-price tile uses the shorter GetPriceSheetMaster overload with
                // GrantBranch, unlike the PX tile above.
                num = tool.GetPriceSheetMaster("PC", GrantBranch, 0);
                if (num > 0)
                {
                    dateOther = tool.GetPriceSheetMaster_MinDate("PC", GrantBranch, 0);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }




            //异常库存商品
            mod = new SysToolMod();
            // From here the tiles use ShowType "1" again. Each one is added only when its count is
            // positive, except the goods-use tile.
            mod.ShowType = "1";
            mod.MenuID = "9402";
            mod.MenuName = "异常库存商品";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // DataGrant, DataItemBrand and DataItemType are used only in this query. Brand is
                // passed before type, which is the reverse of their order in the GetToolList
                // parameters.
                num = tool.GetErrorWarningNum(GrantBranch, DataGrant, DataItemBrand, DataItemType);
                if (num > 0)
                {
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //到期采购订单
            mod = new SysToolMod();
            mod.ShowType = "1";
            mod.MenuID = "2306";
            mod.MenuName = "到期采购订单";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // The due-order and promotion-expiry tiles link with menuId only and pass no
                // reqdate.
                num = tool.GetLastDateOrder(GrantBranch);
                if (num > 0)
                {
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //促销到期
            mod = new SysToolMod();
            mod.ShowType = "1";
            // Menu 3101 is reused from the promotion-plan tile, so both share one access check and
            // one menu path.
            mod.MenuID = "3101";
            mod.MenuName = "促销到期";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                num = tool.GetLastDatePromotion(GrantBranch);
                if (num > 0)
                {
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //客户资金提醒
            mod = new SysToolMod();
            mod.ShowType = "1";
            mod.MenuID = "B204";
            mod.MenuName = "今日客户应收账款";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // The customer, supplier and franchise funds tiles each pair a count query with
                // its _MinDate query on GrantBranch, and pass that date as reqdate.
                num = tool.GetCusFunds(GrantBranch);
                if (num > 0)
                {
                    dateOther = tool.GetCusFunds_MinDate(GrantBranch);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //供应商资金提醒
            mod = new SysToolMod();
            mod.ShowType = "1";
            mod.MenuID = "B308";
            mod.MenuName = "今日供应商应付账款";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                num = tool.GetSupplierFunds(GrantBranch);
                if (num > 0)
                {
                    dateOther = tool.GetSupplierFunds_MinDate(GrantBranch);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }
            //加盟资金提醒
            mod = new SysToolMod();
            mod.ShowType = "1";
            mod.MenuID = "B404";
            mod.MenuName = "今日加盟应收账款";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                num = tool.GetBranchFunds(GrantBranch);
                if (num > 0)
                {
                    dateOther = tool.GetBranchFunds_MinDate(GrantBranch);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //到期未发送短信
            mod = new SysToolMod();
            mod.ShowType = "1";
            mod.MenuID = "6605";
            mod.MenuName = "到期未发送短信";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // Unsent messages follow the same count-then-date pattern, scoped by GrantBranch.
                num = tool.GetNoSendMsg(GrantBranch);
                if (num > 0)
                {
                    dateOther = tool.GetNoSendMsg_MinDate(GrantBranch);
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //商品到期提醒
            mod = new SysToolMod();
            mod.ShowType = "1";
            mod.MenuID = "9405";
            mod.MenuName = "商品到期提醒";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {

                // BZ_Query_Day defaults to "10" and is converted with SIString.TryInt. The number
                // and Branch, not GrantBranch, are passed to the stock-expiry query.
                int Nums = SIString.TryInt(CommonBLL.GetSystemValue("BZ_Query_Day", "10"));

                num = tool.GetValidStock(Branch,Nums);
                if (num > 0)
                {
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }

            //商品使用到期提醒
            mod = new SysToolMod();
            mod.ShowType = "1";
            mod.MenuID = "6594";
            mod.MenuName = "商品使用到期提醒";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                // vip_usedays_tsdays is read without a default and trimmed. An empty value skips
                // the DAL call and leaves a count of zero.
                string subDays = CommonBLL.GetSystemValue("vip_usedays_tsdays").Trim();
                if (subDays != "")
                {
                    num = tool.GetGoodsUseDaysCount(subDays, GrantBranch);
                }
                else
                {
                    num = 0;
                }


                // Like the first four tiles and the baby-birthday tile, this one is added whenever
                // access is granted. Only the badge depends on a positive count.
                mod.MenuUrl = string.Format("{0}{1}?menuId={2}", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID);
                mod.MsgNum = num.ToString();
                mod.IsShow = true;
                mod.IsShowNum = num > 0;
                List.Add(mod);
            }

            //孕妇预产期提醒
            mod = new SysToolMod();
            mod.ShowType = "1";
            mod.MenuID = "6524";
            mod.MenuName = "孕妇预产期提醒";

            // The access check runs first, so TradeVersions is read only for operators granted
            // menu 6524. The tile also requires the value "2", just as the baby-birthday tile
            // does.
            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID) && CommonBLL.GetSystemValue("TradeVersions").Trim() == "2")
            {
                // pos_tx_ycqtxsj is read without a default and trimmed. An empty value gives a
                // count of zero, so the tile is not added.
                string subDays = CommonBLL.GetSystemValue("pos_tx_ycqtxsj").Trim();
                if (subDays != "")
                {
                    num = tool.GetPreBirthVipCount(subDays, GrantBranch);
                }
                else
                {
                    num = 0;
                }
                if (num > 0)
                {
                    // This link passes the raw pos_tx_ycqtxsj setting as reqdate instead of a date
                    // from the DAL.
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, subDays);
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    // Inside this branch num > 0 already holds, so this sets true.
                    mod.IsShowNum = num > 0;
                    List.Add(mod);
                }
            }

            //今日会员自动升级

            mod = new SysToolMod();
            mod.ShowType = "1";
            mod.MenuID = "6522";
            mod.MenuName = "今日会员自动升级";

            if (IsGrantMenuByOperatorID(OperatorID, TradeType, mod.MenuID))
            {
                num = tool.GetTodayVipAutoUpgradeNums(GrantBranch);
                if (num > 0)
                {
                    // Year.ToString("00") keeps every digit of a four-digit year, and month and
                    // day are zero-padded. For example, month 3 and day 7 give "yyyy-03-07" with
                    // the full year in front.
                    dateOther = DateTime.Now.Year.ToString("00") + "-" + DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Day.ToString("00");
                    mod.MenuUrl = string.Format("{0}{1}?menuId={2}&reqtype=news&reqdate={3}&par=", "", tool.GetMenuUrlByMenuID(mod.MenuID), mod.MenuID, dateOther);
                    mod.IsShowNum = true;
                    mod.MsgNum = num.ToString();
                    mod.IsShow = true;
                    List.Add(mod);
                }
            }




            // The list holds only the tiles that passed their checks, in block order, and may be
            // empty.
            return List;
        }

        /// <summary>
        /// Both the trade-type check and the operator grant must be true. Because &amp;&amp;
        /// short-circuits, the operator query is skipped when the trade type does not show the
        /// menu. GetToolList calls this once per tile with the same OperatorID and TradeType.
        /// </summary>
        public static bool IsGrantMenuByOperatorID(string OperatorID,string TradeType, string MenuID)
        {
            return tool.IsShowMenuByTransType(TradeType, MenuID) && tool.IsGrantMenuByOperatorID(OperatorID, MenuID);
        }

    }
}
