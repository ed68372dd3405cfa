/*
 * Decides whether a promotion's condition expression holds for the rows of a sale. Each public
 * method parses the expression with PubRuleExpression.GetList and walks its LogicalExpression
 * items. For each item it either sums the amount or quantity of the sale-flow rows whose class,
 * brand or item code appears under the CLS1.., BRAND1.., ITEM1.. keys of dicPram and compares the
 * sum with tiers T1, T2.., or compares values from PubRuleExpression.GetParamData. The methods
 * differ in which rows they filter out and which branches they offer, and FK, FU and FMWOW also
 * require a minimum count for items named under MITEM/NIT keys. Every method except FK rewrites
 * failing Tn entries in the caller's dicPram, so later reads through the same dictionary see the
 * new value. Failed non-And items are counted against all judged items to decide the final result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVMETOR.MODEL;
using PubPromotionFunc.Commen;
using System.Collections;

namespace PubPromotionFunc
{
    /// <summary>
    /// 条件判断帮助类,判断条件是否成立
    /// </summary>
    public static class PubConditionJudge
    {
        /// <summary>
        /// 判断表达式是否成立
        /// </summary>
        public static bool JudgeConditionOthers(List<t_rm_saleflow> listSaleFlow, GroupModel allModel, 
            List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel itemModel, t_rm_saleflow curSale, 
            string expression, Dictionary<string, string> dicPram, string ruleNo, t_rm_plan_master master=null)
        {
            // A null or empty expression counts as met. An expression that parses to no items
            // counts as not met. Both cases return before dicPram is read or changed.
            if (string.IsNullOrEmpty(expression)) return true;
            List<LogicalExpression> lstExpression = PubRuleExpression.GetList(expression);
            if (lstExpression.Count == 0) return false;
            // booJudge starts true so that the first item is evaluated. nOrCount counts failed
            // non-And items since the last passing And item. nCount counts every item that reaches
            // the combining step at the bottom of the loop.
            bool booJudge = true;
            int nOrCount = 0;
            int nCount = 0;
            decimal resultA = 0;
            // resultB is never assigned in this method, so every GetResult call below receives 0
            // as its second operand.
            decimal resultB = 0;
            decimal result = 0;

            // Each item gets a fresh resultData of 0. Items are judged in the order GetList
            // returns them, and one failing And item stops the walk.
            foreach (LogicalExpression item in lstExpression)
            {
                decimal resultData = 0;
                // An earlier item that left booJudge false ends the walk here. The remaining items
                // are not looked at, and the check after the loop then returns false.
                if (!booJudge)
                    break;
                // ADD, LIMIT and DOUBLE items are not conditions for this judgement. They are
                // skipped before the combining step, so they never change nCount or nOrCount.
                if (item.CommandName == "ADD" || item.CommandName == "LIMIT" || item.CommandName == "DOUBLE")
                    continue;
                // Items without a Result have nothing to sum or compare. They are skipped in the
                // same way and are not counted.
                if (item.Result == null)
                    continue;
                //暂时以cls1.2，brand1,2，item加入排除的方式，未加入不满足，其他
                ArrayList arrayClsTemp = new ArrayList();
                ArrayList arrayBrandTemp = new ArrayList();
                ArrayList arrayItemTemp = new ArrayList();
                // Each code list is read from consecutive keys starting at 1 and stops at the
                // first missing number. With CLS1 and CLS3 but no CLS2, only CLS1 is used. Class
                // codes are kept as given, while brand and item codes are upper-cased. The three
                // lists are rebuilt for every item from the same dictionary.
                int clsCount = 1;
                while (true)
                {
                    string cls = "CLS" + clsCount.ToString();
                    if (!dicPram.ContainsKey(cls))
                        break;
                    arrayClsTemp.Add(dicPram[cls]);
                    clsCount++;
                }
                int brandCount = 1;
                while (true)
                {
                    string brand = "BRAND" + brandCount.ToString();
                    if (!dicPram.ContainsKey(brand))
                        break;
                    arrayBrandTemp.Add(dicPram[brand].ToUpper());
                    brandCount++;
                }
                int itemCount = 1;
                while (true)
                {
                    string item1 = "ITEM" + itemCount.ToString();
                    if (!dicPram.ContainsKey(item1))
                        break;
                    arrayItemTemp.Add(dicPram[item1].ToUpper());
                    itemCount++;
                }
                // All rows of listSaleFlow are summed here. curSale is not consulted in this
                // method.
                foreach (t_rm_saleflow sale in listSaleFlow)
                {
                    // Rows whose sell_way is 'B' or whose suit_flag is "N" never contribute to the
                    // sum.
                    if (sale.sell_way == 'B' || sale.suit_flag == "N")
                        continue;
                    // master is passed on as given, null included, and rows that either check
                    // rejects are left out of the sum.
                    if (!PubAssistanceFunc.CheckProYearSeason(master, sale)) continue;
                    if (!PubAssistanceFunc.CheckExcludeItem(master, sale)) continue;
                    bool booCls = false;
                    bool booBrand = false;
                    bool booItem = false;
                    // Both the listed item codes and the row's item_no are upper-cased, so the
                    // item comparison ignores letter case. ArrayList.Contains compares the strings
                    // by value.
                    booItem = arrayItemTemp.Contains(sale.item_no.ToUpper());
                    // Class codes match by even-length prefix. For item_clsno "010203" the loop
                    // tries "01", "0102" and "010203", so a listed shorter code covers every
                    // longer code that starts with it. An odd trailing character is never part of
                    // a tried prefix, and an empty class code tries nothing.
                    for (int i = 1; i <= sale.item_clsno.Length / 2; i++)
                    {
                        if (arrayClsTemp.Contains(sale.item_clsno.Substring(0, 2 * i)))
                        {
                            booCls = true;
                            break;
                        }
                    }
                    // The global OpenBrandOneLevel6bit switch chooses between prefix matching and
                    // exact matching for brands. It applies to every row in the same way.
                    if (!RetailGlobal.OpenBrandOneLevel6bit)
                    {
                        // Brands are first tried by even-length prefixes, in the same way as class
                        // codes. The list side is upper-cased, while the row's brand is compared
                        // as stored.
                        for (int i = 1; i <= (sale.item_brand.Length / 2); i++)
                        {
                            if (arrayBrandTemp.Contains(sale.item_brand.Substring(0, 2 * i)))
                            {
                                booBrand = true;
                                break;
                            }
                        }
                        if (!booBrand)
                        {
                            // Only odd-length brands get a second pass over odd-length prefixes.
                            // For "ABCDE" (length 5) the loop runs i = 1 to 3 and tries "A", "ABC"
                            // and "ABCDE". This second pass is the only way the full odd-length
                            // brand can match.
                            if (sale.item_brand.Length % 2 > 0)
                            {
                                for (int i = 1; i <= (sale.item_brand.Length / 2 + 1); i++)
                                {
                                    if (arrayBrandTemp.Contains(sale.item_brand.Substring(0, 2 * i - 1)))
                                    {
                                        booBrand = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With the switch set, the row's whole brand value must equal one listed
                        // code, and no prefixes are tried.
                        if (arrayBrandTemp.Contains(sale.item_brand))
                        {
                            booBrand = true;
                        }
                    }
                    // A row is added once if it matches by class, brand or item. Amounts here
                    // always come from source_money, and IsPromotionBySource is not consulted.
                    // When Result is neither an amount nor a quantity, nothing is added and
                    // resultData stays 0.
                    if (booCls || booBrand || booItem)
                    {
                        if (item.Result.IsAmt)
                            resultData = resultData + sale.source_money;
                        else if (item.Result.IsQty)
                            resultData = resultData + sale.sale_qnty;
                    }
                }
                // The tiers T1, T2, ... are tried in turn until a number is missing. For example,
                // take T1 = 100, T2 = 200, a sum of 150 and the flag ">=", and suppose GetResult
                // returns the tier value. T1 passes, T2 fails and is rewritten in dicPram, and the
                // item passes because one tier succeeded.
                bool isRightA = true;
                int bCount = 1;
                // booJudge is cleared before the tiers are tried. If T1 does not exist, the loop
                // ends at once and the item counts as failed.
                booJudge = false;
                while (isRightA)
                {
                    string codeNo = "T" + bCount.ToString();
                    if (dicPram.ContainsKey(codeNo))
                        resultA = SIString.TryDec(dicPram[codeNo]);
                    else
                    {
                        resultA = 0;
                        isRightA = false;
                        break;
                    }
                    // result depends only on item.Operator and this tier's value, since resultB
                    // stays 0 in this method.
                    result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                    bool rright = false;
                    // The row sum is the left side of every comparison. An unrecognised LogicaFlag
                    // makes the tier fail.
                    switch (item.LogicaFlag)
                    {
                        case ">":
                            rright = resultData > result;
                            break;
                        case ">=":
                            rright = resultData >= result;
                            break;
                        case "=":
                            rright = resultData == result;
                            break;
                        case "<":
                            rright = resultData < result;
                            break;
                        case "<=":
                            rright = resultData <= result;
                            break;
                        default:
                            rright = false;
                            break;
                    }
                    // One passing tier is enough for the item. A failing tier has its entry in the
                    // caller's dictionary replaced by "9999999". Later items of this call, and any
                    // later call that uses the same dictionary, read that value instead of the
                    // configured threshold.
                    if (rright)
                        booJudge = true;
                    else
                        dicPram[codeNo] = "9999999";
                    bCount++;
                }
                // A failed non-And item does not stop the walk. It is counted in nOrCount, and
                // booJudge is set back to true so the next item is still judged.
                if (!item.IsAnd)
                {
                    if (!booJudge)
                    {
                        nOrCount = nOrCount + 1;
                        booJudge = true;
                    }
                }
                // A passing And item clears the count of failed non-And items. A passing non-And
                // item leaves the count unchanged.
                if (item.IsAnd)
                {
                    if (booJudge)
                        nOrCount = 0;
                }
                // Only items that reached this point are counted. Skipped items (ADD, LIMIT,
                // DOUBLE or a null Result) are not.
                nCount = nCount + 1;
            }
            // Some traces: items [And passes, non-And fails] give nCount 2 and nOrCount 1, so the
            // result is true. Items that are all non-And and all fail give nCount equal to
            // nOrCount, so the result is false. A failing And item breaks the loop and returns
            // false. When every item was skipped, nCount is 0 and booJudge is still true.
            if (nCount == nOrCount && nCount != 0)
                return false;
            return booJudge;
        }

        /// <summary>
        /// 判断表达式是否成立
        /// </summary>
        public static bool JudgeCondition(List<t_rm_saleflow> listSaleFlow, GroupModel allModel,
            List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel itemModel, t_rm_saleflow curSale, 
            string expression, Dictionary<string, string> dicPram, t_rm_plan_master master = null)
        {
            // An empty expression is met, and one that parses to nothing is not, as in
            // JudgeConditionOthers. dicPram is shared with the caller and its Tn entries may be
            // rewritten below.
            if (string.IsNullOrEmpty(expression)) return true;
            List<LogicalExpression> lstExpression = PubRuleExpression.GetList(expression);
            if (lstExpression.Count == 0) return false;
            // resultA, resultB and result are declared outside the loop, so their values carry
            // from one item to the next. A threshold loop that runs after a GetParamData item
            // still sees that item's resultB.
            bool booJudge = true;
            int nOrCount = 0;
            int nCount = 0;
            decimal resultA = 0;
            decimal resultB = 0;
            decimal result = 0;
            // The branch for each item is picked by Result.TypeNo (WBCLS/OBCLS, RCLS, RBRAND,
            // RITEM). Otherwise a Result.CodeNo of ITEMN, CLSN or BRANDN picks a branch, and
            // anything else uses GetParamData. Because the tests run in this order, a TypeNo that
            // names an earlier branch wins over the CodeNo test.
            foreach (LogicalExpression item in lstExpression)
            {
                decimal resultData = 0;

                if (!booJudge)
                    break;
                if (item.CommandName == "ADD" || item.CommandName == "LIMIT" || item.CommandName == "DOUBLE")
                    continue;
                if (item.Result == null)
                    continue;
                // The WBCLS and OBCLS branch first checks that the current line belongs to the
                // listed classes or brands. It then sums the matching rows and tries the tiers.
                // Brand codes are upper-cased here, while class codes are not.
                if (item.Result.TypeNo == "WBCLS" || item.Result.TypeNo == "OBCLS")
                {
                    ArrayList arrayClsTemp = new ArrayList();
                    ArrayList arrayBrandTemp = new ArrayList();
                    int clsCount = 1;
                    while (true)
                    {
                        string cls = "CLS" + clsCount.ToString();
                        if (!dicPram.ContainsKey(cls))
                            break;
                        arrayClsTemp.Add(dicPram[cls]);
                        clsCount++;
                    }
                    int brandCount = 1;
                    while (true)
                    {
                        string brand = "BRAND" + brandCount.ToString();
                        if (!dicPram.ContainsKey(brand))
                            break;
                        arrayBrandTemp.Add(dicPram[brand].ToUpper());
                        brandCount++;
                    }

                    // The current-line check runs only when curSale is supplied. With a null
                    // curSale, the rows are summed without this gate.
                    if (curSale != null)
                    {
                        string cls = string.Empty;
                        // When TypeNo equals CodeNo, the class and brand come from curSale,
                        // trimmed. Otherwise the single value stored under CodeNo in dicPram is
                        // used as both the class code and the brand code. A missing key throws
                        // KeyNotFoundException.
                        if (item.Result.TypeNo == item.Result.CodeNo)
                            cls = curSale.item_clsno.Trim();
                        else
                            cls = dicPram[item.Result.CodeNo];
                        string brand = string.Empty;
                        if (item.Result.TypeNo == item.Result.CodeNo)
                            brand = curSale.item_brand.Trim();
                        else
                            brand = dicPram[item.Result.CodeNo];
                        bool booCls = false;
                        bool booBrand = false;
                        // The same prefix rules as for rows apply here. Class codes use
                        // even-length prefixes, and brands use even-length prefixes, then
                        // odd-length ones, or exact equality when OpenBrandOneLevel6bit is set.
                        for (int i = 1; i <= (cls.Length / 2); i++)
                        {
                            if (arrayClsTemp.Contains(cls.Substring(0, 2 * i)))
                            {
                                booCls = true;
                                break;
                            }
                        }
                        if (!RetailGlobal.OpenBrandOneLevel6bit)
                        {
                            for (int i = 1; i <= (brand.Length / 2); i++)
                            {
                                if (arrayBrandTemp.Contains(brand.Substring(0, 2 * i)))
                                {
                                    booBrand = true;
                                    break;
                                }
                            }
                            if (!booBrand)
                            {
                                if (brand.Length % 2 > 0)
                                {
                                    for (int i = 1; i <= (brand.Length / 2 + 1); i++)
                                    {
                                        if (arrayBrandTemp.Contains(brand.Substring(0, 2 * i - 1)))
                                        {
                                            booBrand = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (arrayBrandTemp.Contains(brand))
                            {
                                booBrand = true;
                            }
                        }
                        // If the current line matches neither list, booJudge becomes false and
                        // continue moves to the next item. That item's first check breaks the
                        // loop, so the method returns false whatever IsAnd says. The combining
                        // step is never reached for this item.
                        if (!booCls && !booBrand)
                        {
                            booJudge = false;
                            continue;
                        }
                    }
                    foreach (t_rm_saleflow sale in listSaleFlow)
                    {
                        // Only rows whose sell_way is neither 'C' nor 'B', whose sale_price is
                        // non-zero and whose Gift_type is not "1" are considered.
                        if (sale.sell_way != 'C' && sale.sell_way != 'B' && sale.sale_price != 0 && sale.Gift_type != "1")
                        {
                            if (!PubAssistanceFunc.CheckProYearSeason(master, sale)) continue;
                            if (!PubAssistanceFunc.CheckExcludeItem(master, sale)) continue;
                            // Unless IsSpePriceJoinFull is set, rows sold below a reference price
                            // are left out. The reference is vip_price when SpecialPlanNoVipPrice
                            // is set, otherwise source_price. For example, with source_price 100
                            // and sale_price 80 the row is skipped, and with sale_price 100 it
                            // stays.
                            if (!RetailGlobal.IsSpePriceJoinFull)
                            {
                                if (RetailGlobal.SpecialPlanNoVipPrice)
                                {
                                    if (sale.sale_price < sale.vip_price)
                                        continue;
                                }
                                else
                                {
                                    if (sale.sale_price < sale.source_price)
                                        continue;
                                }
                            }
                           
                            // Each row is matched against the class and brand lists with the same
                            // prefix rules used for the current line. Items are not looked at in
                            // this branch.
                            bool booCls = false;
                            bool booBrand = false;
                            for (int i = 1; i <= sale.item_clsno.Length / 2; i++)
                            {
                                if (arrayClsTemp.Contains(sale.item_clsno.Substring(0, 2 * i)))
                                {
                                    booCls = true;
                                    break;
                                }
                            }
                            if (!RetailGlobal.OpenBrandOneLevel6bit)
                            {
                                for (int i = 1; i <= (sale.item_brand.Length / 2); i++)
                                {
                                    if (arrayBrandTemp.Contains(sale.item_brand.Substring(0, 2 * i)))
                                    {
                                        booBrand = true;
                                        break;
                                    }
                                }
                                if (!booBrand)
                                {
                                    if (sale.item_brand.Length % 2 > 0)
                                    {
                                        for (int i = 1; i <= (sale.item_brand.Length / 2 + 1); i++)
                                        {
                                            if (arrayBrandTemp.Contains(sale.item_brand.Substring(0, 2 * i - 1)))
                                            {
                                                booBrand = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (arrayBrandTemp.Contains(sale.item_brand))
                                {
                                    booBrand = true;
                                }
                            }
                            // OBCLS adds a row that matches by class or by brand. WBCLS, below,
                            // needs both to match. For a row that matches only its class, OBCLS
                            // adds it and WBCLS does not.
                            if (item.Result.TypeNo == "OBCLS")
                            {
                                if (booCls || booBrand)
                                {
                                    // Without braces, the first else binds to the inner
                                    // IsPromotionBySource test. The amount is therefore
                                    // source_money or sale_money, and quantities are summed only
                                    // when IsAmt is false and IsQty is true.
                                    if (item.Result.IsAmt)
                                        if (RetailGlobal.IsPromotionBySource == true)
                                            resultData = resultData + sale.source_money;
                                        else
                                            resultData = resultData + sale.sale_money;
                                    else if (item.Result.IsQty)
                                        resultData = resultData + sale.sale_qnty;
                                }
                            }
                            // WBCLS requires the class match and the brand match on the same row.
                            if (item.Result.TypeNo == "WBCLS")
                            {
                                if (booCls)
                                {
                                    if (booBrand)
                                    {
                                        if (item.Result.IsAmt)
                                            if (RetailGlobal.IsPromotionBySource == true)
                                                resultData = resultData + sale.source_money;
                                            else
                                                resultData = resultData + sale.sale_money;
                                        else if (item.Result.IsQty)
                                            resultData = resultData + sale.sale_qnty;
                                    }
                                }
                            }
                        }
                    }
                    // The tiers work as in JudgeConditionOthers. Any passing tier passes the item,
                    // and each failing tier's Tn entry is rewritten to "9999999".
                    bool isRightA = true;
                    int bCount = 1;
                    booJudge = false;
                    while (isRightA)
                    {
                        string codeNo = "T" + bCount.ToString();
                        if (dicPram.ContainsKey(codeNo))
                            resultA = SIString.TryDec(dicPram[codeNo]);
                        else
                        {
                            resultA = 0;
                            isRightA = false;
                            break;
                        }
                        result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                        bool rright = false;
                        switch (item.LogicaFlag)
                        {
                            case ">":
                                rright = resultData > result;
                                break;
                            case ">=":
                                rright = resultData >= result;
                                break;
                            case "=":
                                rright = resultData == result;
                                break;
                            case "<":
                                rright = resultData < result;
                                break;
                            case "<=":
                                rright = resultData <= result;
                                break;
                            default:
                                rright = false;
                                break;
                        }

                        if (rright)
                            booJudge = true;
                        else
                            dicPram[codeNo] = "9999999";
                        bCount++;
                    }
                }
                else if (item.Result.TypeNo == "RCLS")
                {

                    // RCLS sums quantity only, whatever Result.IsAmt says. Rows are filtered only
                    // by CheckProYearSeason and CheckExcludeItem, so sell way, price, gift type
                    // and the special-price rules do not apply here. Brands are not looked at.
                    ArrayList arrayClsTemp = new ArrayList();
                    int clsCount = 1;
                    while (true)
                    {
                        string cls = "CLS" + clsCount.ToString();
                        if (!dicPram.ContainsKey(cls))
                            break;
                        arrayClsTemp.Add(dicPram[cls]);
                        clsCount++;
                    }

                    foreach (t_rm_saleflow sale in listSaleFlow)
                    {
                        if (!PubAssistanceFunc.CheckProYearSeason(master, sale)) continue;
                        if (!PubAssistanceFunc.CheckExcludeItem(master, sale)) continue;
                        bool booCls = false;
                        for (int i = 1; i <= sale.item_clsno.Length / 2; i++)
                        {
                            if (arrayClsTemp.Contains(sale.item_clsno.Substring(0, 2 * i)))
                            {
                                booCls = true;
                                break;
                            }
                        }
                        if (booCls)
                        {
                            // Each matching row adds its sale_qnty. A row counts once even if
                            // several listed prefixes fit it, because the prefix loop stops at the
                            // first hit.
                            resultData = resultData + sale.sale_qnty;
                        }
                    }

                   
                    // An empty row sum is still compared. With no matching rows resultData is 0,
                    // which can pass a "<" or "<=" tier.
                    bool isRightA = true;
                    int bCount = 1;
                    booJudge = false;
                    while (isRightA)
                    {
                        string codeNo = "T" + bCount.ToString();
                        if (dicPram.ContainsKey(codeNo))
                            resultA = SIString.TryDec(dicPram[codeNo]);
                        else
                        {
                            resultA = 0;
                            isRightA = false;
                            break;
                        }
                        result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                        bool rright = false;
                        switch (item.LogicaFlag)
                        {
                            case ">":
                                rright = resultData > result;
                                break;
                            case ">=":
                                rright = resultData >= result;
                                break;
                            case "=":
                                rright = resultData == result;
                                break;
                            case "<":
                                rright = resultData < result;
                                break;
                            case "<=":
                                rright = resultData <= result;
                                break;
                            default:
                                rright = false;
                                break;
                        }
                        if (rright)
                            booJudge = true;
                        else
                            dicPram[codeNo] = "9999999";
                        bCount++;
                    }
                }
                else if (item.Result.TypeNo == "RBRAND")
                {
                    // RBRAND keeps brand codes as given, without upper-casing, and tries only
                    // even-length prefixes. OpenBrandOneLevel6bit and the odd-length pass do not
                    // apply, so a 5-character brand can match only through its 2- or 4-character
                    // prefix.
                    ArrayList arrayBrandTemp = new ArrayList();
                    int brandCount = 1;
                    while (true)
                    {
                        string brand = "BRAND" + brandCount.ToString();
                        if (!dicPram.ContainsKey(brand))
                            break;
                        arrayBrandTemp.Add(dicPram[brand]);
                        brandCount++;
                    }
                    foreach (t_rm_saleflow sale in listSaleFlow)
                    {
                        if (!PubAssistanceFunc.CheckProYearSeason(master, sale)) continue;
                        if (!PubAssistanceFunc.CheckExcludeItem(master, sale)) continue;
                        bool booBrand = false;
                        for (int i = 1; i <= sale.item_brand.Length / 2; i++)
                        {
                            if (arrayBrandTemp.Contains(sale.item_brand.Substring(0, 2 * i)))
                            {
                                booBrand = true;
                                break;
                            }
                        }
                        if (booBrand)
                        {
                            resultData = resultData + sale.sale_qnty;//这个还是应该用sale_qnty
                        }
                    }
                  
                    // The tiers start at T1 and stop at the first missing number. A failing tier
                    // is rewritten in dicPram for later reads.
                    bool isRightA = true;
                    int bCount = 1;
                    booJudge = false;
                    while (isRightA)
                    {
                        string codeNo = "T" + bCount.ToString();
                        if (dicPram.ContainsKey(codeNo))
                            resultA = SIString.TryDec(dicPram[codeNo]);
                        else
                        {
                            resultA = 0;
                            isRightA = false;
                            break;
                        }
                        result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                        bool rright = false;
                        switch (item.LogicaFlag)
                        {
                            case ">":
                                rright = resultData > result;
                                break;
                            case ">=":
                                rright = resultData >= result;
                                break;
                            case "=":
                                rright = resultData == result;
                                break;
                            case "<":
                                rright = resultData < result;
                                break;
                            case "<=":
                                rright = resultData <= result;
                                break;
                            default:
                                rright = false;
                                break;
                        }
                        if (rright)
                            booJudge = true;
                        else
                            dicPram[codeNo] = "9999999";//让小于不满足条件
                        bCount++;
                    }
                }
                else if (item.Result.TypeNo == "RITEM")//3LX3
                {
                    // RITEM matches item_no exactly and case-sensitively against ITEM1, ITEM2, ...
                    ArrayList arrayItemTemp = new ArrayList();
                    int itemCount = 1;
                    while (true)
                    {
                        string item1 = "ITEM" + itemCount.ToString();
                        if (!dicPram.ContainsKey(item1))
                            break;
                        arrayItemTemp.Add(dicPram[item1]);
                        itemCount++;
                    }
                    // Only the season and exclusion checks filter rows here. Gift and zero-price
                    // rows are summed if their item matches.
                    foreach (t_rm_saleflow sale in listSaleFlow)
                    {
                        if (!PubAssistanceFunc.CheckProYearSeason(master, sale)) continue;
                        if (!PubAssistanceFunc.CheckExcludeItem(master, sale)) continue;
                        bool booItem = false;
                        if (arrayItemTemp.Contains(sale.item_no))
                            booItem = true;
                        if (booItem)
                        {
                            resultData = resultData + sale.sale_qnty;//这个还是应该用sale_qnty
                        }
                    }
                  
                    // Like the other R* branches, the summed quantity is compared with every Tn
                    // tier from T1 upward.
                    bool isRightA = true;
                    int bCount = 1;
                    booJudge = false;
                    while (isRightA)
                    {
                        string codeNo = "T" + bCount.ToString();
                        if (dicPram.ContainsKey(codeNo))
                            resultA = SIString.TryDec(dicPram[codeNo]);
                        else
                        {
                            resultA = 0;
                            isRightA = false;
                            break;
                        }
                        result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                        bool rright = false;
                        switch (item.LogicaFlag)
                        {
                            case ">":
                                rright = resultData > result;
                                break;
                            case ">=":
                                rright = resultData >= result;
                                break;
                            case "=":
                                rright = resultData == result;
                                break;
                            case "<":
                                rright = resultData < result;
                                break;
                            case "<=":
                                rright = resultData <= result;
                                break;
                            default:
                                rright = false;
                                break;
                        }
                        if (rright)
                            booJudge = true;
                        else
                            dicPram[codeNo] = "9999999";//让小于不满足条件
                        bCount++;
                    }
                }
                else if (item.Result.CodeNo == "ITEMN" || item.Result.CodeNo == "CLSN" || item.Result.CodeNo == "BRANDN")//5NX9满足数量小于多少案例
                {
                    // This branch is reached only when TypeNo named none of the earlier branches
                    // and CodeNo is ITEMN, CLSN or BRANDN. All three code lists are loaded, and
                    // none of them is upper-cased.
                    ArrayList arrayItemTemp = new ArrayList();
                    ArrayList arrayClsTemp = new ArrayList();
                    ArrayList arrayBrandTemp = new ArrayList();
                    int itemCount = 1;//货号数量加载
                    while (true)
                    {
                        string item1 = "ITEM" + itemCount.ToString();
                        if (!dicPram.ContainsKey(item1))
                            break;
                        arrayItemTemp.Add(dicPram[item1]);
                        itemCount++;
                    }
                    int clsCount = 1;
                    while (true)
                    {
                        string cls = "CLS" + clsCount.ToString();
                        if (!dicPram.ContainsKey(cls))
                            break;
                        arrayClsTemp.Add(dicPram[cls]);
                        clsCount++;
                    }
                    int brandCount = 1;
                    while (true)
                    {
                        string brand = "BRAND" + brandCount.ToString();
                        if (!dicPram.ContainsKey(brand))
                            break;
                        arrayBrandTemp.Add(dicPram[brand]);
                        brandCount++;
                    }

                    foreach (t_rm_saleflow sale in listSaleFlow)
                    {
                        // The row filter is the same as in the WBCLS/OBCLS branch: no 'C' or 'B'
                        // sell way, no zero price, no Gift_type "1".
                        if (sale.sell_way != 'C' && sale.sell_way != 'B' && sale.sale_price != 0 && sale.Gift_type != "1")
                       {
                           //小单剔除原优计算
                           if (master != null && master.rule_no == "FO")
                           {
                               // This test runs only when master is given and its rule_no is "FO".
                               // With a null master the test is skipped and suit_flag "N" rows
                               // stay in.
                               if (sale.suit_flag == "N") continue;
                           }
                           if (!PubAssistanceFunc.CheckProYearSeason(master, sale)) continue;
                           if (!PubAssistanceFunc.CheckExcludeItem(master, sale)) continue;
                            if (!RetailGlobal.IsSpePriceJoinFull)
                            {
                                if (RetailGlobal.SpecialPlanNoVipPrice)
                                {
                                    if (sale.sale_price < sale.vip_price)
                                        continue;
                                }
                                else
                                {
                                    if (sale.sale_price < sale.source_price)
                                        continue;
                                }
                            }
                            // Items are matched by exact, case-sensitive item_no. Class and brand
                            // matching follow the usual prefix rules, or exact brand equality when
                            // OpenBrandOneLevel6bit is set.
                            bool booItem = false;
                            bool booCls = false;
                            bool booBrand = false;
                            if (arrayItemTemp.Contains(sale.item_no))
                                booItem = true;

                            for (int i = 1; i <= sale.item_clsno.Length / 2; i++)
                            {
                                if (arrayClsTemp.Contains(sale.item_clsno.Substring(0, 2 * i)))
                                {
                                    booCls = true;
                                    break;
                                }
                            }
                            if (!RetailGlobal.OpenBrandOneLevel6bit)
                            {
                                for (int i = 1; i <= (sale.item_brand.Length / 2); i++)
                                {
                                    if (arrayBrandTemp.Contains(sale.item_brand.Substring(0, 2 * i)))
                                    {
                                        booBrand = true;
                                        break;
                                    }
                                }
                                if (!booBrand)
                                {
                                    if (sale.item_brand.Length % 2 > 0)
                                    {
                                        for (int i = 1; i <= (sale.item_brand.Length / 2 + 1); i++)
                                        {
                                            if (arrayBrandTemp.Contains(sale.item_brand.Substring(0, 2 * i - 1)))
                                            {
                                                booBrand = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (arrayBrandTemp.Contains(sale.item_brand))
                                {
                                    booBrand = true;
                                }
                            }

                            // Rows are summed only when TypeNo is ITEM, CLS or BRAND, and a row
                            // counts if it matches by item, class or brand. For any other TypeNo
                            // resultData stays 0, and only the comparison with T2 decides.
                            if (item.Result.TypeNo == "ITEM" || item.Result.TypeNo == "CLS" || item.Result.TypeNo == "BRAND")
                            {
                                bool booJust = false;
                                if (booItem)
                                    booJust = true;
                                if (booCls)
                                    booJust = true;
                                if (booBrand)
                                    booJust = true;
                                if (booJust)
                                {
                                    if (item.Result.IsAmt)
                                        if (RetailGlobal.IsPromotionBySource == true)
                                            resultData = resultData + sale.source_money;
                                        else
                                            resultData = resultData + sale.sale_money;
                                    else if (item.Result.IsQty)
                                        resultData = resultData + sale.sale_qnty;
                                }
                            }
                        }
                    }
                    // Only T2 is compared here; T1 and any higher tiers are ignored. If T2 is
                    // absent, break leaves the whole expression loop with booJudge false, so later
                    // items are never judged and the method returns false.
                    booJudge = false;
                    string codeNo1 = "T2";
                    if (dicPram.ContainsKey(codeNo1))
                        resultA = SIString.TryDec(dicPram[codeNo1]);
                    else
                    {
                        resultA = 0;
                        break;
                    }
                    // result is built from T2 and whatever resultB holds from an earlier item of
                    // this call, or 0 if none set it.
                    result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                    bool rright1 = false;
                    switch (item.LogicaFlag)
                    {
                        case ">":
                            rright1 = resultData > result;
                            break;
                        case ">=":
                            rright1 = resultData >= result;
                            break;
                        case "=":
                            rright1 = resultData == result;
                            break;
                        case "<":
                            rright1 = resultData < result;
                            break;
                        case "<=":
                            rright1 = resultData <= result;
                            break;
                        default:
                            rright1 = false;
                            break;
                    }
                    // If the comparison fails, T2 in dicPram is replaced, so any later read of T2
                    // through this dictionary sees "9999999".
                    if (rright1)
                        booJudge = true;
                    else
                        dicPram[codeNo1] = "9999999";
                }
                else
                {
                    // Any other Result is evaluated by GetParamData from the dictionary, the group
                    // models and curSale. No rows are summed in this method for it.
                    resultData = PubRuleExpression.GetParamData(item.Result, dicPram, allModel, listCls, listBrand, itemModel, curSale);
                    // With neither operand present the item is not compared. continue skips the
                    // comparison and the combining step, booJudge keeps its value from the
                    // previous item, and nCount does not grow.
                    if (item.ParmA == null && item.ParmB == null)
                        continue;
                    if (item.ParmA != null)
                        resultA = PubRuleExpression.GetParamData(item.ParmA, dicPram, allModel, listCls, listBrand, itemModel, curSale);
                    else
                        resultA = 0;
                    if (item.ParmB != null)
                        resultB = PubRuleExpression.GetParamData(item.ParmB, dicPram, allModel, listCls, listBrand, itemModel, curSale);
                    else
                        resultB = 0;
                    // The operands are combined by item.Operator. A missing operand counts as 0.
                    result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                    if (result != 0)
                    {
                        decimal resultPer = resultData / result;
                    }
                    // This branch sets booJudge from one comparison and rewrites nothing in
                    // dicPram. An unknown LogicaFlag fails the item.
                    switch (item.LogicaFlag)
                    {
                        case ">":
                            if (resultData > result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case ">=":
                            if (resultData >= result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case "=":
                            if (resultData == result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case "<":
                            if (resultData < result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case "<=":
                            if (resultData <= result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        default:
                            booJudge = false;
                            break;
                    }
                }
                if (!item.IsAnd)
                {
                    if (!booJudge)
                    {
                        nOrCount = nOrCount + 1;
                        booJudge = true;
                    }
                }
                if (item.IsAnd)
                {
                    if (booJudge)
                        nOrCount = 0;
                }
                nCount = nCount + 1;
            }
            // A call in which every item was skipped or continued past the combining step has
            // nCount 0. It returns booJudge as last set, which is true if no item cleared it.
            if (nCount == nOrCount && nCount != 0)
                return false;
            return booJudge;
        }

        /// <summary>
        /// 判断MP布局表达式是否成立
        /// </summary>
        public static bool JudgeConditionMP(List<t_rm_saleflow> listSaleFlow, string expression,
            t_rm_plan_master master, Dictionary<string, string> dicPram)
        {
            // Unlike the other methods, an empty expression is not met here. An expression with no
            // items is not met either.
            if (string.IsNullOrEmpty(expression)) return false;
            List<LogicalExpression> lstExpression = PubRuleExpression.GetList(expression);
            if (lstExpression.Count == 0) return false;
            // resultB is never assigned in this method, so every tier comparison below uses 0 as
            // the second GetResult operand.
            bool booJudge = true;
            int nOrCount = 0;
            int nCount = 0;
            decimal resultA = 0;
            decimal resultB = 0;
            decimal result = 0;

            foreach (LogicalExpression item in lstExpression)
            {
                decimal resultData = 0;

                if (!booJudge)
                    break;
                if (item.CommandName == "ADD" || item.CommandName == "LIMIT" || item.CommandName == "DOUBLE")
                    continue;
                if (item.Result == null)
                    continue;
                // Only plans whose master.range_flag is "I" compute anything. For other plans each
                // judged item leaves booJudge as it was, so the call returns true. master is read
                // without a null check, so a null master throws NullReferenceException at the
                // first item that passes the skip tests.
                if (master.range_flag == "I")//结合中心
                {
                    ArrayList arrayItemTemp = new ArrayList();
                    ArrayList arrayClsTemp = new ArrayList();
                    ArrayList arrayBrandTemp = new ArrayList();
                    // Brand codes are upper-cased when loaded. Item and class codes are kept as
                    // given, and the row's item_no is upper-cased before it is compared with the
                    // item list.
                    int itemCount = 1;
                    while (true)
                    {
                        string item1 = "ITEM" + itemCount.ToString();
                        if (!dicPram.ContainsKey(item1))
                            break;
                        arrayItemTemp.Add(dicPram[item1]);
                        itemCount++;
                    }
                    int clsCount = 1;
                    while (true)
                    {
                        string cls = "CLS" + clsCount.ToString();
                        if (!dicPram.ContainsKey(cls))
                            break;
                        arrayClsTemp.Add(dicPram[cls]);
                        clsCount++;
                    }
                    int brandCount = 1;
                    while (true)
                    {
                        string brand = "BRAND" + brandCount.ToString();
                        if (!dicPram.ContainsKey(brand))
                            break;
                        arrayBrandTemp.Add(dicPram[brand].ToUpper());
                        brandCount++;
                    }

                    foreach (t_rm_saleflow sale in listSaleFlow)
                    {
                        // The row filters match JudgeCondition's WBCLS/OBCLS branch: no 'C' or 'B'
                        // sell way, no zero price, no Gift_type "1", plus the season, exclusion
                        // and special-price checks.
                        if (sale.sell_way != 'C' && sale.sale_price != 0 && sale.Gift_type != "1" && sale.sell_way != 'B')
                        {
                            if (!PubAssistanceFunc.CheckProYearSeason(master, sale)) continue;
                            if (!PubAssistanceFunc.CheckExcludeItem(master, sale)) continue;
                            if (!RetailGlobal.IsSpePriceJoinFull)
                            {
                                if (RetailGlobal.SpecialPlanNoVipPrice)
                                {
                                    if (sale.sale_price < sale.vip_price)
                                        continue;
                                }
                                else
                                {
                                    if (sale.sale_price < sale.source_price)
                                        continue;
                                }
                            }

                            bool booItem = false;
                            bool booBrand = false;
                            // Matching runs in the order item, brand, class, and each row adds at
                            // most once. A row whose item and brand are both listed is added once,
                            // by the item test.
                            booItem = arrayItemTemp.Contains(sale.item_no.ToUpper());
                            if (booItem)
                            {
                                if (item.Result.IsAmt)
                                    if (RetailGlobal.IsPromotionBySource == true)
                                        resultData = resultData + sale.source_money;
                                    else
                                        resultData = resultData + sale.sale_money;
                                else if (item.Result.IsQty)
                                    resultData = resultData + sale.sale_qnty;
                            }
                            // Brands match only by equality of the whole value with both sides
                            // upper-cased. No prefixes are tried, and OpenBrandOneLevel6bit is not
                            // consulted.
                            booBrand = arrayBrandTemp.Contains(sale.item_brand.ToUpper());
                            if (booBrand && !booItem)
                            {
                                if (item.Result.IsAmt)
                                    if (RetailGlobal.IsPromotionBySource == true)
                                        resultData = resultData + sale.source_money;
                                    else
                                        resultData = resultData + sale.sale_money;
                                else if (item.Result.IsQty)
                                    resultData = resultData + sale.sale_qnty;
                            }
                            // The loop condition skips the class test for rows already added by
                            // item or brand. It stops after the first matching prefix, so one row
                            // never adds twice.
                            for (int i = 1; !booItem && !booBrand && i <= sale.item_clsno.Length / 2; i++)
                            {
                                if (arrayClsTemp.Contains(sale.item_clsno.Substring(0, 2 * i)))
                                {
                                    if (item.Result.IsAmt)
                                        if (RetailGlobal.IsPromotionBySource == true)
                                            resultData = resultData + sale.source_money;
                                        else
                                            resultData = resultData + sale.sale_money;
                                    else if (item.Result.IsQty)
                                        resultData = resultData + sale.sale_qnty;
                                    break;
                                }
                            }
                        }
                    }
                    // The tiers are tried as in the other methods. Any passing tier passes the
                    // item, and every failing tier is rewritten in dicPram.
                    bool isRightA = true;
                    int bCount = 1;
                    booJudge = false;
                    while (isRightA)
                    {
                        string codeNo = "T" + bCount.ToString();
                        if (dicPram.ContainsKey(codeNo))
                            resultA = SIString.TryDec(dicPram[codeNo]);
                        else
                        {
                            resultA = 0;
                            isRightA = false;
                            break;
                        }
                        result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                        bool rright = false;
                        switch (item.LogicaFlag)
                        {
                            case ">":
                                rright = resultData > result;
                                break;
                            case ">=":
                                rright = resultData >= result;
                                break;
                            case "=":
                                rright = resultData == result;
                                break;
                            case "<":
                                rright = resultData < result;
                                break;
                            case "<=":
                                rright = resultData <= result;
                                break;
                            default:
                                rright = false;
                                break;
                        }
                        if (rright)
                            booJudge = true;
                        else
                            dicPram[codeNo] = "9999999";
                        bCount++;
                    }
                }
                // Failed non-And items are counted and do not stop the loop, as in the other
                // methods. When range_flag is not "I", booJudge is never false here.
                if (!item.IsAnd)
                {
                    if (!booJudge)
                    {
                        nOrCount = nOrCount + 1;
                        booJudge = true;
                    }
                }
                if (item.IsAnd)
                {
                    if (booJudge)
                        nOrCount = 0;
                }
                nCount = nCount + 1;
            }
            if (nCount == nOrCount && nCount != 0)
                return false;
            return booJudge;
        }

        /// <summary>
        /// 判断WO布局表达式是否成立
        /// </summary>
        public static bool JudgeConditionWO(List<t_rm_saleflow> listSaleFlow, GroupModel allModel,
            List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel itemModel, t_rm_saleflow curSale,
            string expression, t_rm_plan_master master, Dictionary<string, string> dicPram)
        {
            // The entry rules match JudgeCondition. The branches mirror it with three differences:
            // there is no ITEMN/CLSN/BRANDN branch, WBCLS/OBCLS rows with sell_way 'B' are kept,
            // and FI and FO plans read only even-numbered tiers in that branch.
            if (string.IsNullOrEmpty(expression)) return true;
            List<LogicalExpression> lstExpression = PubRuleExpression.GetList(expression);
            if (lstExpression.Count == 0) return false;
            bool booJudge = true;
            int nOrCount = 0;
            int nCount = 0;
            decimal resultA = 0;
            decimal resultB = 0;
            decimal result = 0;
            foreach (LogicalExpression item in lstExpression)
            {
                decimal resultData = 0;

                if (!booJudge)
                    break;
                if (item.CommandName == "ADD" || item.CommandName == "LIMIT" || item.CommandName == "DOUBLE")
                    continue;
                if (item.Result == null)
                    continue;
                // WBCLS and OBCLS first gate on the current line and then sum rows, exactly as in
                // JudgeCondition apart from the sell-way filter and the tier stepping below.
                if (item.Result.TypeNo == "WBCLS" || item.Result.TypeNo == "OBCLS")
                {
                    ArrayList arrayClsTemp = new ArrayList();
                    ArrayList arrayBrandTemp = new ArrayList();
                    int clsCount = 1;
                    while (true)
                    {
                        string cls = "CLS" + clsCount.ToString();
                        if (!dicPram.ContainsKey(cls))
                            break;
                        arrayClsTemp.Add(dicPram[cls]);
                        clsCount++;
                    }
                    int brandCount = 1;
                    while (true)
                    {
                        string brand = "BRAND" + brandCount.ToString();
                        if (!dicPram.ContainsKey(brand))
                            break;
                        arrayBrandTemp.Add(dicPram[brand].ToUpper());
                        brandCount++;
                    }

                    // With curSale given, the line's class and brand, or the dicPram value under
                    // CodeNo, must match a listed code. Otherwise the walk ends and false is
                    // returned.
                    if (curSale != null)
                    {
                        string cls = string.Empty;
                        if (item.Result.TypeNo == item.Result.CodeNo)
                            cls = curSale.item_clsno.Trim();
                        else
                            cls = dicPram[item.Result.CodeNo];
                        string brand = string.Empty;
                        if (item.Result.TypeNo == item.Result.CodeNo)
                            brand = curSale.item_brand.Trim();
                        else
                            brand = dicPram[item.Result.CodeNo];
                        bool booCls = false;
                        bool booBrand = false;
                        for (int i = 1; i <= (cls.Length / 2); i++)
                        {
                            if (arrayClsTemp.Contains(cls.Substring(0, 2 * i)))
                            {
                                booCls = true;
                                break;
                            }
                        }
                        if (!RetailGlobal.OpenBrandOneLevel6bit)
                        {
                            for (int i = 1; i <= (brand.Length / 2); i++)
                            {
                                if (arrayBrandTemp.Contains(brand.Substring(0, 2 * i)))
                                {
                                    booBrand = true;
                                    break;
                                }
                            }
                            if (!booBrand)
                            {
                                if (brand.Length % 2 > 0)
                                {
                                    for (int i = 1; i <= (brand.Length / 2 + 1); i++)
                                    {
                                        if (arrayBrandTemp.Contains(brand.Substring(0, 2 * i - 1)))
                                        {
                                            booBrand = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (arrayBrandTemp.Contains(brand))
                            {
                                booBrand = true;
                            }
                        }
                        if (!booCls && !booBrand)
                        {
                            booJudge = false;
                            continue;
                        }
                    }
                    foreach (t_rm_saleflow sale in listSaleFlow)
                    {
                        // Rows with sell_way 'B' are not excluded here. Rows with 'C', a zero
                        // sale_price or Gift_type "1" still are.
                        if (sale.sell_way != 'C' && sale.sale_price != 0 && sale.Gift_type != "1")
                        {
                            if (!PubAssistanceFunc.CheckProYearSeason(master, sale)) continue;
                            if (!PubAssistanceFunc.CheckExcludeItem(master, sale)) continue;
                            if (!RetailGlobal.IsSpePriceJoinFull)
                            {
                                if (RetailGlobal.SpecialPlanNoVipPrice)
                                {
                                    if (sale.sale_price < sale.vip_price)
                                        continue;
                                }
                                else
                                {
                                    if (sale.sale_price < sale.source_price)
                                        continue;
                                }
                            }
                            bool booCls = false;
                            bool booBrand = false;
                            for (int i = 1; i <= sale.item_clsno.Length / 2; i++)
                            {
                                if (arrayClsTemp.Contains(sale.item_clsno.Substring(0, 2 * i)))
                                {
                                    booCls = true;
                                    break;
                                }
                            }
                            if (!RetailGlobal.OpenBrandOneLevel6bit)
                            {
                                for (int i = 1; i <= (sale.item_brand.Length / 2); i++)
                                {
                                    if (arrayBrandTemp.Contains(sale.item_brand.Substring(0, 2 * i)))
                                    {
                                        booBrand = true;
                                        break;
                                    }
                                }
                                if (!booBrand)
                                {
                                    if (sale.item_brand.Length % 2 > 0)
                                    {
                                        for (int i = 1; i <= (sale.item_brand.Length / 2 + 1); i++)
                                        {
                                            if (arrayBrandTemp.Contains(sale.item_brand.Substring(0, 2 * i - 1)))
                                            {
                                                booBrand = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (arrayBrandTemp.Contains(sale.item_brand))
                                {
                                    booBrand = true;
                                }
                            }
                            // OBCLS adds rows that match by class or by brand, and WBCLS only rows
                            // that match both. The amount source follows IsPromotionBySource.
                            if (item.Result.TypeNo == "OBCLS")
                            {
                                if (booCls || booBrand)
                                {
                                    if (item.Result.IsAmt)
                                        if (RetailGlobal.IsPromotionBySource == true)
                                            resultData = resultData + sale.source_money;
                                        else
                                            resultData = resultData + sale.sale_money;
                                    else if (item.Result.IsQty)
                                        resultData = resultData + sale.sale_qnty;
                                }
                            }
                            if (item.Result.TypeNo == "WBCLS")
                            {
                                if (booCls)
                                {
                                    if (booBrand)
                                    {
                                        if (item.Result.IsAmt)
                                            if (RetailGlobal.IsPromotionBySource == true)
                                                resultData = resultData + sale.source_money;
                                            else
                                                resultData = resultData + sale.sale_money;
                                        else if (item.Result.IsQty)
                                            resultData = resultData + sale.sale_qnty;
                                    }
                                }
                            }
                        }
                    }
                    bool isRightA = true;
                    //FI、FO下标从2开始，因为T1固定不用的
                    int bCount = 1;
                    // master must not be null on this path because rule_no is read directly. For
                    // FI and FO the tiers begin at T2; every other plan begins at T1.
                    if (master.rule_no == "FI" || master.rule_no == "FO") bCount = 2;
                    booJudge = false;
                    while (isRightA)
                    {
                        string codeNo = "T" + bCount.ToString();
                        if (dicPram.ContainsKey(codeNo))
                            resultA = SIString.TryDec(dicPram[codeNo]);
                        else
                        {
                            resultA = 0;
                            isRightA = false;
                            break;
                        }
                        result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                        bool rright = false;
                        switch (item.LogicaFlag)
                        {
                            case ">":
                                rright = resultData > result;
                                break;
                            case ">=":
                                rright = resultData >= result;
                                break;
                            case "=":
                                rright = resultData == result;
                                break;
                            case "<":
                                rright = resultData < result;
                                break;
                            case "<=":
                                rright = resultData <= result;
                                break;
                            default:
                                rright = false;
                                break;
                        }
                        // On the FI/FO path bCount is always even, so the parity test always holds
                        // and every failing tier it visits is rewritten. Odd tiers are neither
                        // read nor rewritten. Other plans rewrite every failing tier.
                        if (rright)
                            booJudge = true;
                        else if (master.rule_no == "FI" || master.rule_no == "FO")
                        {
                            if (bCount % 2 == 0)
                                dicPram[codeNo] = "9999999";
                        }
                        else
                            dicPram[codeNo] = "9999999";
                        //FIIO需要隔行对比
                        if (master.rule_no == "FI" || master.rule_no == "FO")
                        {
                            // For an FI plan with T1 to T5 present, T2 and T4 are compared, and
                            // the loop stops when T6 is missing. If T2 is missing the loop ends at
                            // once and the item fails.
                            bCount += 2;
                        }
                        else bCount++;
                    }
                }
                else if (item.Result.TypeNo == "RCLS")
                {

                    // RCLS sums quantity over rows filtered only by the season and exclusion
                    // checks, as in JudgeCondition.
                    ArrayList arrayClsTemp = new ArrayList();
                    int clsCount = 1;
                    while (true)
                    {
                        string cls = "CLS" + clsCount.ToString();
                        if (!dicPram.ContainsKey(cls))
                            break;
                        arrayClsTemp.Add(dicPram[cls]);
                        clsCount++;
                    }
                    foreach (t_rm_saleflow sale in listSaleFlow)
                    {
                        if (!PubAssistanceFunc.CheckProYearSeason(master, sale)) continue;
                        if (!PubAssistanceFunc.CheckExcludeItem(master, sale)) continue;
                        bool booCls = false;
                        for (int i = 1; i <= sale.item_clsno.Length / 2; i++)
                        {
                            if (arrayClsTemp.Contains(sale.item_clsno.Substring(0, 2 * i)))
                            {
                                booCls = true;
                                break;
                            }
                        }
                        if (booCls)
                        {
                            resultData = resultData + sale.sale_qnty;
                        }
                    }
                   


                    bool isRightA = true;
                    // Tiers start at T1 and step by one here for every plan, FI and FO included.
                    // The even-tier stepping applies only in the WBCLS/OBCLS branch.
                    int bCount = 1;
                    booJudge = false;
                    while (isRightA)
                    {
                        string codeNo = "T" + bCount.ToString();
                        if (dicPram.ContainsKey(codeNo))
                            resultA = SIString.TryDec(dicPram[codeNo]);
                        else
                        {
                            resultA = 0;
                            isRightA = false;
                            break;
                        }
                        result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                        bool rright = false;
                        switch (item.LogicaFlag)
                        {
                            case ">":
                                rright = resultData > result;
                                break;
                            case ">=":
                                rright = resultData >= result;
                                break;
                            case "=":
                                rright = resultData == result;
                                break;
                            case "<":
                                rright = resultData < result;
                                break;
                            case "<=":
                                rright = resultData <= result;
                                break;
                            default:
                                rright = false;
                                break;
                        }
                        if (rright)
                            booJudge = true;
                        else
                            dicPram[codeNo] = "9999999";
                        bCount++;
                    }
                }
                else if (item.Result.TypeNo == "RBRAND")
                {
                    // RBRAND keeps brand codes as given and tries only even-length prefixes,
                    // whatever OpenBrandOneLevel6bit says.
                    ArrayList arrayBrandTemp = new ArrayList();
                    int brandCount = 1;
                    while (true)
                    {
                        string brand = "BRAND" + brandCount.ToString();
                        if (!dicPram.ContainsKey(brand))
                            break;
                        arrayBrandTemp.Add(dicPram[brand]);
                        brandCount++;
                    }
                    foreach (t_rm_saleflow sale in listSaleFlow)
                    {
                        if (!PubAssistanceFunc.CheckProYearSeason(master, sale)) continue;
                        if (!PubAssistanceFunc.CheckExcludeItem(master, sale)) continue;
                        bool booBrand = false;
                        for (int i = 1; i <= sale.item_brand.Length / 2; i++)
                        {
                            if (arrayBrandTemp.Contains(sale.item_brand.Substring(0, 2 * i)))
                            {
                                booBrand = true;
                                break;
                            }
                        }
                        if (booBrand)
                        {
                            resultData = resultData + sale.sale_qnty;
                        }
                    }
                    
                    // The summed quantity is compared with each tier from T1 upward, and every
                    // failing tier is rewritten.
                    bool isRightA = true;
                    int bCount = 1;
                    booJudge = false;
                    while (isRightA)
                    {
                        string codeNo = "T" + bCount.ToString();
                        if (dicPram.ContainsKey(codeNo))
                            resultA = SIString.TryDec(dicPram[codeNo]);
                        else
                        {
                            resultA = 0;
                            isRightA = false;
                            break;
                        }
                        result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                        bool rright = false;
                        switch (item.LogicaFlag)
                        {
                            case ">":
                                rright = resultData > result;
                                break;
                            case ">=":
                                rright = resultData >= result;
                                break;
                            case "=":
                                rright = resultData == result;
                                break;
                            case "<":
                                rright = resultData < result;
                                break;
                            case "<=":
                                rright = resultData <= result;
                                break;
                            default:
                                rright = false;
                                break;
                        }
                        if (rright)
                            booJudge = true;
                        else
                            dicPram[codeNo] = "9999999";
                        bCount++;
                    }
                }
                else if (item.Result.TypeNo == "RITEM")
                {
                    // RITEM sums the quantity of rows whose item_no exactly equals a listed ITEMn
                    // code, letter case included.
                    ArrayList arrayItemTemp = new ArrayList();
                    int itemCount = 1;
                    while (true)
                    {
                        string item1 = "ITEM" + itemCount.ToString();
                        if (!dicPram.ContainsKey(item1))
                            break;
                        arrayItemTemp.Add(dicPram[item1]);
                        itemCount++;
                    }
                    foreach (t_rm_saleflow sale in listSaleFlow)
                    {
                        if (!PubAssistanceFunc.CheckProYearSeason(master, sale)) continue;
                        if (!PubAssistanceFunc.CheckExcludeItem(master, sale)) continue;
                        bool booItem = false;
                        if (arrayItemTemp.Contains(sale.item_no))
                            booItem = true;
                        if (booItem)
                        {
                            resultData = resultData + sale.sale_qnty;
                        }
                    }

                    // The tiers follow the same loop as the other R* branches, starting at T1 for
                    // every plan.
                    bool isRightA = true;
                    int bCount = 1;
                    booJudge = false;
                    while (isRightA)
                    {
                        string codeNo = "T" + bCount.ToString();
                        if (dicPram.ContainsKey(codeNo))
                            resultA = SIString.TryDec(dicPram[codeNo]);
                        else
                        {
                            resultA = 0;
                            isRightA = false;
                            break;
                        }
                        result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                        bool rright = false;
                        switch (item.LogicaFlag)
                        {
                            case ">":
                                rright = resultData > result;
                                break;
                            case ">=":
                                rright = resultData >= result;
                                break;
                            case "=":
                                rright = resultData == result;
                                break;
                            case "<":
                                rright = resultData < result;
                                break;
                            case "<=":
                                rright = resultData <= result;
                                break;
                            default:
                                rright = false;
                                break;
                        }
                        if (rright)
                            booJudge = true;
                        else
                            dicPram[codeNo] = "9999999";
                        bCount++;
                    }
                }
                else
                {
                    // Any other Result, including one with CodeNo ITEMN, CLSN or BRANDN, is
                    // evaluated through GetParamData, because this method has no dedicated branch
                    // for those codes.
                    resultData = PubRuleExpression.GetParamData(item.Result, dicPram, allModel, listCls, listBrand, itemModel, curSale);
                    // An item with no operands is not compared and not counted. booJudge keeps the
                    // value from the previous item.
                    if (item.ParmA == null && item.ParmB == null)
                        continue;
                    if (item.ParmA != null)
                        resultA = PubRuleExpression.GetParamData(item.ParmA, dicPram, allModel, listCls, listBrand, itemModel, curSale);
                    else
                        resultA = 0;
                    if (item.ParmB != null)
                        resultB = PubRuleExpression.GetParamData(item.ParmB, dicPram, allModel, listCls, listBrand, itemModel, curSale);
                    else
                        resultB = 0;
                    result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                    if (result != 0)
                    {
                        decimal resultPer = resultData / result;
                    }
                    // The single comparison sets booJudge directly, and dicPram is not changed on
                    // this path.
                    switch (item.LogicaFlag)
                    {
                        case ">":
                            if (resultData > result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case ">=":
                            if (resultData >= result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case "=":
                            if (resultData == result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case "<":
                            if (resultData < result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case "<=":
                            if (resultData <= result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        default:
                            booJudge = false;
                            break;
                    }
                }
                if (!item.IsAnd)
                {
                    if (!booJudge)
                    {
                        nOrCount = nOrCount + 1;
                        booJudge = true;
                    }
                }
                if (item.IsAnd)
                {
                    if (booJudge)
                        nOrCount = 0;
                }
                nCount = nCount + 1;
            }

            // The final check is the same as in the other methods: all counted items being failed
            // non-And items gives false; otherwise booJudge is returned.
            if (nCount == nOrCount && nCount != 0)
                return false;
            return booJudge;
        }

        /// <summary>
        /// 判断FK布局表达式是否成立
        /// </summary>
        public static bool JudgeConditionFK(List<t_rm_saleflow> listSaleFlow, GroupModel allModel,
            List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel itemModel, t_rm_saleflow curSale,
            string expression, t_rm_plan_master master, Dictionary<string, string> dicPram)
        {
            // An empty expression is met, and one that parses to no items is not. FK has no class,
            // brand or tier branches: every judged item must pass the MITEM count and a
            // GetParamData comparison.
            if (string.IsNullOrEmpty(expression)) return true;
            List<LogicalExpression> lstExpression = PubRuleExpression.GetList(expression);
            if (lstExpression.Count == 0) return false;
            bool booJudge = true;
            int nOrCount = 0;
            int nCount = 0;
            decimal resultA = 0;
            decimal resultB = 0;
            decimal result = 0;
            foreach (LogicalExpression item in lstExpression)
            {
                decimal resultData = 0;
                if (!booJudge)
                    break;
                // The skip conditions are folded into one test around the whole body. The
                // combining step and nCount therefore sit inside it, and skipped items are not
                // counted.
                if (item.CommandName != "ADD" && item.CommandName != "LIMIT" && item.CommandName != "DOUBLE" && item.Result != null)
                {

                    // The MITEM requirement is rebuilt and checked again for every judged item,
                    // not once per call. isfound starts false for each item.
                    int count = 0;
                    bool isfound = false;
                    Dictionary<string, int> itemList = new Dictionary<string, int>();
                    int nit = 1;
                    // Each key containing "MITEM" is paired with NIT1, NIT2 and so on, in the order
                    // dicPram yields its keys; only those CheckExcludeItem keeps are added. An
                    // excluded MITEM still advances nit, so each kept one keeps its own NIT slot. A
                    // missing NITn throws KeyNotFoundException, a value that is not an integer
                    // throws FormatException, and two MITEM keys holding the same item number throw
                    // ArgumentException on Add. Contains also accepts longer keys that merely
                    // include "MITEM".
                    foreach (var item1 in dicPram.Keys)
                    {
                        if (item1.Contains("MITEM"))
                        {
                            if (PubAssistanceFunc.CheckExcludeItem(master, dicPram[item1]))
                                itemList.Add(dicPram[item1], int.Parse(dicPram["NIT" + nit]));
                            nit++;
                        }
                    }
               
                    // Each listed item's rows are summed by sale_qnty cast to int, so each row's
                    // fractional part is dropped before adding. Rows are not filtered by sell way,
                    // price or season. For MITEM X with NIT 3, rows of X with quantities 2 and 1
                    // reach 3 on the second row. One qualifying item ends the search.
                    foreach (var item1 in itemList.Keys)
                    {
                        // The running count restarts for each listed item, so quantities of
                        // different items are never added together.
                        count = 0;
                        foreach (t_rm_saleflow sale in listSaleFlow)
                        {
                            // The item number must equal the MITEM value exactly, letter case
                            // included.
                            if (sale.item_no == item1)
                            {
                                count += (int)sale.sale_qnty;
                                if (count >= itemList[item1])
                                {
                                    isfound = true;
                                    break;
                                }
                            }
                        }
                        if (isfound) break;
                    }
                    // If no listed item reaches its count, booJudge is set false and the loop
                    // ends, so the method returns false. This includes the case where no MITEM key
                    // exists and itemList is empty.
                    if (!isfound)
                    {
                        booJudge = false;
                        break;
                    }

                    // After the MITEM check passes, the item's Result and operands are evaluated
                    // through GetParamData, and no rows are summed here.
                    resultData = PubRuleExpression.GetParamData(item.Result, dicPram, allModel, listCls, listBrand, itemModel, curSale);
                    // With neither operand present, continue skips the comparison, the combining
                    // step and the nCount increment for this item.
                    if (item.ParmA == null && item.ParmB == null)
                        continue;
                    if (item.ParmA != null)
                        resultA = PubRuleExpression.GetParamData(item.ParmA, dicPram, allModel, listCls, listBrand, itemModel, curSale);
                    else
                        resultA = 0;
                    if (item.ParmB != null)
                        resultB = PubRuleExpression.GetParamData(item.ParmB, dicPram, allModel, listCls, listBrand, itemModel, curSale);
                    else
                        resultB = 0;
                    result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                    if (result != 0)
                    {
                        decimal resultPer = resultData / result;
                    }
                    // The comparison sets booJudge directly. FK never rewrites any dicPram entry.
                    switch (item.LogicaFlag)
                    {
                        case ">":
                            if (resultData > result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case ">=":
                            if (resultData >= result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case "=":
                            if (resultData == result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case "<":
                            if (resultData < result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case "<=":
                            if (resultData <= result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        default:
                            booJudge = false;
                            break;
                    }
                    // A failed non-And item is counted and booJudge is set back to true. A passing
                    // And item clears the count, as in the other methods.
                    if (!item.IsAnd)
                    {
                        if (!booJudge)
                        {
                            nOrCount = nOrCount + 1;
                            booJudge = true;
                        }
                    }
                    if (item.IsAnd)
                    {
                        if (booJudge)
                            nOrCount = 0;
                    }
                    nCount = nCount + 1;
                }
            }

            // If every judged item was a failed non-And item, the result is false. A call whose
            // items were all skipped returns true.
            if (nCount == nOrCount && nCount != 0)
                return false;
            return booJudge;
        }

        /// <summary>
        /// 判断FU布局表达式是否成立
        /// </summary>
        public static bool JudgeConditionFU(List<t_rm_saleflow> listSaleFlow, GroupModel allModel,
            List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel itemModel, t_rm_saleflow curSale,
            string expression, t_rm_plan_master master, Dictionary<string, string> dicPram)
        {
            // An empty expression is met and an empty parse is not. These checks come before the
            // MITEM requirement, so an empty expression returns true without checking any item
            // counts.
            if (string.IsNullOrEmpty(expression)) return true;
            List<LogicalExpression> lstExpression = PubRuleExpression.GetList(expression);
            if (lstExpression.Count == 0) return false;
            bool booJudge = true;
            int nOrCount = 0;
            int nCount = 0;
            decimal resultA = 0;
            decimal resultB = 0;
            decimal result = 0;

            // The MITEM requirement is checked once, before any expression item is judged. Failing
            // it returns false at once.
            int count = 0;
            bool isfound = false;
            Dictionary<string, int> itemList = new Dictionary<string, int>();
            int nit = 1;
            // Pairing with NITn follows the same rules as in FK: key order from dicPram, excluded
            // items still take their slot, and a missing or malformed NIT throws.
            foreach (var item1 in dicPram.Keys)
            {
                if (item1.Contains("MITEM"))
                {
                    if (PubAssistanceFunc.CheckExcludeItem(master, dicPram[item1]))
                        itemList.Add(dicPram[item1], int.Parse(dicPram["NIT" + nit]));
                    nit++;
                }
            }

            // Counting follows FK: sale_qnty is cast to int per row and summed per item, with no
            // other row filters. The first item that reaches its NIT count satisfies the
            // requirement.
            foreach (var item1 in itemList.Keys)
            {
                count = 0;
                foreach (t_rm_saleflow sale in listSaleFlow)
                {
                    if (sale.item_no == item1)
                    {
                        count += (int)sale.sale_qnty;
                        if (count >= itemList[item1])
                        {
                            isfound = true;
                            break;
                        }
                    }
                }
                if (isfound) break;
            }
            // An empty itemList, meaning no MITEM keys or all of them excluded, can never set
            // isfound, so the method returns false.
            if (!isfound)
            {
                return false;//必须3LX3满足件数
            }

            // The judging from here mirrors JudgeCondition's WBCLS/OBCLS, RCLS, RBRAND, RITEM and
            // GetParamData branches. There is no ITEMN/CLSN/BRANDN branch, and tiers always start
            // at T1 and step by one.
            foreach (LogicalExpression item in lstExpression)
            {
                decimal resultData = 0;

                if (!booJudge)
                    break;
                if (item.CommandName == "ADD" || item.CommandName == "LIMIT" || item.CommandName == "DOUBLE")
                    continue;
                if (item.Result == null)
                    continue;
                if (item.Result.TypeNo == "WBCLS" || item.Result.TypeNo == "OBCLS")
                {
                    ArrayList arrayClsTemp = new ArrayList();
                    ArrayList arrayBrandTemp = new ArrayList();
                    int clsCount = 1;
                    while (true)
                    {
                        string cls = "CLS" + clsCount.ToString();
                        if (!dicPram.ContainsKey(cls))
                            break;
                        arrayClsTemp.Add(dicPram[cls]);
                        clsCount++;
                    }
                    int brandCount = 1;
                    while (true)
                    {
                        string brand = "BRAND" + brandCount.ToString();
                        if (!dicPram.ContainsKey(brand))
                            break;
                        arrayBrandTemp.Add(dicPram[brand].ToUpper());
                        brandCount++;
                    }

                    // A null curSale skips the current-line gate. Otherwise the line must match a
                    // listed class or brand, or the walk ends with false.
                    if (curSale != null)
                    {
                        string cls = string.Empty;
                        if (item.Result.TypeNo == item.Result.CodeNo)
                            cls = curSale.item_clsno.Trim();
                        else
                            cls = dicPram[item.Result.CodeNo];
                        string brand = string.Empty;
                        if (item.Result.TypeNo == item.Result.CodeNo)
                            brand = curSale.item_brand.Trim();
                        else
                            brand = dicPram[item.Result.CodeNo];
                        bool booCls = false;
                        bool booBrand = false;
                        for (int i = 1; i <= (cls.Length / 2); i++)
                        {
                            if (arrayClsTemp.Contains(cls.Substring(0, 2 * i)))
                            {
                                booCls = true;
                                break;
                            }
                        }
                        if (!RetailGlobal.OpenBrandOneLevel6bit)
                        {
                            for (int i = 1; i <= (brand.Length / 2); i++)
                            {
                                if (arrayBrandTemp.Contains(brand.Substring(0, 2 * i)))
                                {
                                    booBrand = true;
                                    break;
                                }
                            }
                            if (!booBrand)
                            {
                                if (brand.Length % 2 > 0)
                                {
                                    for (int i = 1; i <= (brand.Length / 2 + 1); i++)
                                    {
                                        if (arrayBrandTemp.Contains(brand.Substring(0, 2 * i - 1)))
                                        {
                                            booBrand = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (arrayBrandTemp.Contains(brand))
                            {
                                booBrand = true;
                            }
                        }
                        if (!booCls && !booBrand)
                        {
                            booJudge = false;
                            continue;
                        }
                    }
                    foreach (t_rm_saleflow sale in listSaleFlow)
                    {
                        // This filter also excludes sell_way 'B', as JudgeCondition does and
                        // unlike WO and FMWOW.
                        if (sale.sell_way != 'C' && sale.sell_way != 'B' && sale.sale_price != 0 && sale.Gift_type != "1")
                        {
                            if (!PubAssistanceFunc.CheckProYearSeason(master, sale)) continue;
                            if (!PubAssistanceFunc.CheckExcludeItem(master, sale)) continue;
                            if (!RetailGlobal.IsSpePriceJoinFull)
                            {
                                if (RetailGlobal.SpecialPlanNoVipPrice)
                                {
                                    if (sale.sale_price < sale.vip_price)
                                        continue;
                                }
                                else
                                {
                                    if (sale.sale_price < sale.source_price)
                                        continue;
                                }
                            }
                            bool booCls = false;
                            bool booBrand = false;
                            for (int i = 1; i <= sale.item_clsno.Length / 2; i++)
                            {
                                if (arrayClsTemp.Contains(sale.item_clsno.Substring(0, 2 * i)))
                                {
                                    booCls = true;
                                    break;
                                }
                            }
                            if (!RetailGlobal.OpenBrandOneLevel6bit)
                            {
                                for (int i = 1; i <= (sale.item_brand.Length / 2); i++)
                                {
                                    if (arrayBrandTemp.Contains(sale.item_brand.Substring(0, 2 * i)))
                                    {
                                        booBrand = true;
                                        break;
                                    }
                                }
                                if (!booBrand)
                                {
                                    if (sale.item_brand.Length % 2 > 0)
                                    {
                                        for (int i = 1; i <= (sale.item_brand.Length / 2 + 1); i++)
                                        {
                                            if (arrayBrandTemp.Contains(sale.item_brand.Substring(0, 2 * i - 1)))
                                            {
                                                booBrand = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (arrayBrandTemp.Contains(sale.item_brand))
                                {
                                    booBrand = true;
                                }
                            }
                            if (item.Result.TypeNo == "OBCLS")
                            {
                                if (booCls || booBrand)
                                {
                                    if (item.Result.IsAmt)
                                        if (RetailGlobal.IsPromotionBySource == true)
                                            resultData = resultData + sale.source_money;
                                        else
                                            resultData = resultData + sale.sale_money;
                                    else if (item.Result.IsQty)
                                        resultData = resultData + sale.sale_qnty;
                                }
                            }
                            if (item.Result.TypeNo == "WBCLS")
                            {
                                if (booCls)
                                {
                                    if (booBrand)
                                    {
                                        if (item.Result.IsAmt)
                                            if (RetailGlobal.IsPromotionBySource == true)
                                                resultData = resultData + sale.source_money;
                                            else
                                                resultData = resultData + sale.sale_money;
                                        else if (item.Result.IsQty)
                                            resultData = resultData + sale.sale_qnty;
                                    }
                                }
                            }
                        }
                    }
                    // Every tier present from T1 upward is tried. Any pass passes the item, and
                    // each failing tier is rewritten to "9999999" in the caller's dictionary.
                    bool isRightA = true;
                    int bCount = 1;
                    booJudge = false;
                    while (isRightA)
                    {
                        string codeNo = "T" + bCount.ToString();
                        if (dicPram.ContainsKey(codeNo))
                            resultA = SIString.TryDec(dicPram[codeNo]);
                        else
                        {
                            resultA = 0;
                            isRightA = false;
                            break;
                        }
                        result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                        bool rright = false;
                        switch (item.LogicaFlag)
                        {
                            case ">":
                                rright = resultData > result;
                                break;
                            case ">=":
                                rright = resultData >= result;
                                break;
                            case "=":
                                rright = resultData == result;
                                break;
                            case "<":
                                rright = resultData < result;
                                break;
                            case "<=":
                                rright = resultData <= result;
                                break;
                            default:
                                rright = false;
                                break;
                        }
                        if (rright)
                            booJudge = true;
                        else
                            dicPram[codeNo] = "9999999";
                        bCount++;
                    }
                }
                else if (item.Result.TypeNo == "RCLS")
                {

                    // RCLS sums quantity over rows filtered only by the season and exclusion
                    // checks.
                    ArrayList arrayClsTemp = new ArrayList();
                    int clsCount = 1;
                    while (true)
                    {
                        string cls = "CLS" + clsCount.ToString();
                        if (!dicPram.ContainsKey(cls))
                            break;
                        arrayClsTemp.Add(dicPram[cls]);
                        clsCount++;
                    }

                    foreach (t_rm_saleflow sale in listSaleFlow)
                    {
                        if (!PubAssistanceFunc.CheckProYearSeason(master, sale)) continue;
                        if (!PubAssistanceFunc.CheckExcludeItem(master, sale)) continue;
                        bool booCls = false;
                        for (int i = 1; i <= sale.item_clsno.Length / 2; i++)
                        {
                            if (arrayClsTemp.Contains(sale.item_clsno.Substring(0, 2 * i)))
                            {
                                booCls = true;
                                break;
                            }
                        }
                        if (booCls)
                        {
                            resultData = resultData + sale.sale_qnty;
                        }
                    }
                    
                    // The quantity sum is compared with T1, T2, ... until a number is missing, and
                    // any pass is enough.
                    bool isRightA = true;
                    int bCount = 1;
                    booJudge = false;
                    while (isRightA)
                    {
                        string codeNo = "T" + bCount.ToString();
                        if (dicPram.ContainsKey(codeNo))
                            resultA = SIString.TryDec(dicPram[codeNo]);
                        else
                        {
                            resultA = 0;
                            isRightA = false;
                            break;
                        }
                        result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                        bool rright = false;
                        switch (item.LogicaFlag)
                        {
                            case ">":
                                rright = resultData > result;
                                break;
                            case ">=":
                                rright = resultData >= result;
                                break;
                            case "=":
                                rright = resultData == result;
                                break;
                            case "<":
                                rright = resultData < result;
                                break;
                            case "<=":
                                rright = resultData <= result;
                                break;
                            default:
                                rright = false;
                                break;
                        }
                        if (rright)
                            booJudge = true;
                        else
                            dicPram[codeNo] = "9999999";
                        bCount++;
                    }
                }
                else if (item.Result.TypeNo == "RBRAND")
                {
                    // Brand codes stay as given, and only even-length prefixes are tried, whatever
                    // OpenBrandOneLevel6bit says.
                    ArrayList arrayBrandTemp = new ArrayList();
                    int brandCount = 1;
                    while (true)
                    {
                        string brand = "BRAND" + brandCount.ToString();
                        if (!dicPram.ContainsKey(brand))
                            break;
                        arrayBrandTemp.Add(dicPram[brand]);
                        brandCount++;
                    }
                    foreach (t_rm_saleflow sale in listSaleFlow)
                    {
                        if (!PubAssistanceFunc.CheckProYearSeason(master, sale)) continue;
                        if (!PubAssistanceFunc.CheckExcludeItem(master, sale)) continue;
                        bool booBrand = false;
                        for (int i = 1; i <= sale.item_brand.Length / 2; i++)
                        {
                            if (arrayBrandTemp.Contains(sale.item_brand.Substring(0, 2 * i)))
                            {
                                booBrand = true;
                                break;
                            }
                        }
                        if (booBrand)
                        {
                            resultData = resultData + sale.sale_qnty;
                        }
                    }
                   
                    bool isRightA = true;
                    int bCount = 1;
                    booJudge = false;
                    while (isRightA)
                    {
                        string codeNo = "T" + bCount.ToString();
                        if (dicPram.ContainsKey(codeNo))
                            resultA = SIString.TryDec(dicPram[codeNo]);
                        else
                        {
                            resultA = 0;
                            isRightA = false;
                            break;
                        }
                        result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                        bool rright = false;
                        switch (item.LogicaFlag)
                        {
                            case ">":
                                rright = resultData > result;
                                break;
                            case ">=":
                                rright = resultData >= result;
                                break;
                            case "=":
                                rright = resultData == result;
                                break;
                            case "<":
                                rright = resultData < result;
                                break;
                            case "<=":
                                rright = resultData <= result;
                                break;
                            default:
                                rright = false;
                                break;
                        }
                        if (rright)
                            booJudge = true;
                        else
                            dicPram[codeNo] = "9999999";
                        bCount++;
                    }
                }
                else if (item.Result.TypeNo == "RITEM")
                {
                    // Items are matched by exact, case-sensitive equality with the ITEMn values.
                    ArrayList arrayItemTemp = new ArrayList();
                    int itemCount = 1;
                    while (true)
                    {
                        string item1 = "ITEM" + itemCount.ToString();
                        if (!dicPram.ContainsKey(item1))
                            break;
                        arrayItemTemp.Add(dicPram[item1]);
                        itemCount++;
                    }
                    foreach (t_rm_saleflow sale in listSaleFlow)
                    {
                        if (!PubAssistanceFunc.CheckProYearSeason(master, sale)) continue;
                        if (!PubAssistanceFunc.CheckExcludeItem(master, sale)) continue;
                        bool booItem = false;
                        if (arrayItemTemp.Contains(sale.item_no))
                            booItem = true;
                        if (booItem)
                        {
                            resultData = resultData + sale.sale_qnty;
                        }
                    }
                   
                    bool isRightA = true;
                    int bCount = 1;
                    booJudge = false;
                    while (isRightA)
                    {
                        string codeNo = "T" + bCount.ToString();
                        if (dicPram.ContainsKey(codeNo))
                            resultA = SIString.TryDec(dicPram[codeNo]);
                        else
                        {
                            resultA = 0;
                            isRightA = false;
                            break;
                        }
                        result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                        bool rright = false;
                        switch (item.LogicaFlag)
                        {
                            case ">":
                                rright = resultData > result;
                                break;
                            case ">=":
                                rright = resultData >= result;
                                break;
                            case "=":
                                rright = resultData == result;
                                break;
                            case "<":
                                rright = resultData < result;
                                break;
                            case "<=":
                                rright = resultData <= result;
                                break;
                            default:
                                rright = false;
                                break;
                        }
                        if (rright)
                            booJudge = true;
                        else
                            dicPram[codeNo] = "9999999";
                        bCount++;
                    }
                }
                else
                {
                    // Any other Result is compared through GetParamData values. An item with no
                    // operands is skipped without being counted.
                    resultData = PubRuleExpression.GetParamData(item.Result, dicPram, allModel, listCls, listBrand, itemModel, curSale);
                    if (item.ParmA == null && item.ParmB == null)
                        continue;
                    if (item.ParmA != null)
                        resultA = PubRuleExpression.GetParamData(item.ParmA, dicPram, allModel, listCls, listBrand, itemModel, curSale);
                    else
                        resultA = 0;
                    if (item.ParmB != null)
                        resultB = PubRuleExpression.GetParamData(item.ParmB, dicPram, allModel, listCls, listBrand, itemModel, curSale);
                    else
                        resultB = 0;
                    result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                    if (result != 0)
                    {
                        decimal resultPer = resultData / result;
                    }
                    // booJudge comes straight from this comparison, and nothing in dicPram changes
                    // on this path.
                    switch (item.LogicaFlag)
                    {
                        case ">":
                            if (resultData > result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case ">=":
                            if (resultData >= result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case "=":
                            if (resultData == result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case "<":
                            if (resultData < result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case "<=":
                            if (resultData <= result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        default:
                            booJudge = false;
                            break;
                    }
                }
                if (!item.IsAnd)
                {
                    if (!booJudge)
                    {
                        nOrCount = nOrCount + 1;
                        booJudge = true;
                    }
                }
                if (item.IsAnd)
                {
                    if (booJudge)
                        nOrCount = 0;
                }
                nCount = nCount + 1;
            }

            // The same end rule as the other methods decides between false and the last booJudge.
            if (nCount == nOrCount && nCount != 0)
                return false;
            return booJudge;
        }

        /// <summary>
        /// 判断FM布局表达式是否成立
        /// </summary>
        public static bool JudgeConditionFMWOW(List<t_rm_saleflow> listSaleFlow, GroupModel allModel,
            List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel itemModel, t_rm_saleflow curSale,
            string expression, t_rm_plan_master master, Dictionary<string, string> dicPram)
        {
            // An empty expression is met and an empty parse is not. Apart from the MITEM counting
            // and the FI-only tier stepping, the judging below mirrors WO's WBCLS/OBCLS and
            // GetParamData branches.
            if (string.IsNullOrEmpty(expression)) return true;
            List<LogicalExpression> lstExpression = PubRuleExpression.GetList(expression);
            if (lstExpression.Count == 0) return false;
            bool booJudge = true;
            int nOrCount = 0;
            int nCount = 0;
            decimal resultA = 0;
            decimal resultB = 0;
            decimal result = 0;

            int count = 0;
            bool isfound = false;
            Dictionary<string, int> itemList = new Dictionary<string, int>();
            int nit = 1;
            // Every key containing "MITEM" is paired with NIT1, NIT2, ... in the order dicPram
            // yields its keys. Unlike FK and FU, no exclusion check is applied, so every MITEM
            // item is added.
            foreach (var item1 in dicPram.Keys)
            {
                if (item1.Contains("MITEM"))
                {
                    // A missing NITn throws KeyNotFoundException, and a non-integer one throws
                    // FormatException. Two MITEM keys with the same item number throw
                    // ArgumentException on Add.
                    itemList.Add(dicPram[item1], int.Parse(dicPram["NIT" + nit]));
                    nit++;
                }
            }

            foreach (var item1 in itemList.Keys)
            {
                count = 0;
                foreach (t_rm_saleflow sale in listSaleFlow)
                {
                    if (sale.item_no == item1)
                    {
                        // Each matching row adds 1, whatever its sale_qnty. With NIT 3 and a
                        // single row of quantity 5, count reaches only 1, so that item does not
                        // qualify.
                        count ++;
                        if (count >= itemList[item1])
                        {
                            isfound = true;
                            break;
                        }
                    }
                }
                if (isfound) break;
            }
            // If no item reaches its row count, including when itemList is empty, the method
            // returns false before any expression item is judged.
            if (!isfound)
            {
                return false;//必须3LX3满足件数
            }

            foreach (LogicalExpression item in lstExpression)
            {
                decimal resultData = 0;

                if (!booJudge)
                    break;
                if (item.CommandName == "ADD" || item.CommandName == "LIMIT" || item.CommandName == "DOUBLE")
                    continue;
                if (item.Result == null)
                    continue;
                // Only WBCLS and OBCLS get a dedicated branch here. RCLS, RBRAND, RITEM and every
                // other TypeNo fall through to GetParamData.
                if (item.Result.TypeNo == "WBCLS" || item.Result.TypeNo == "OBCLS")
                {
                    ArrayList arrayClsTemp = new ArrayList();
                    ArrayList arrayBrandTemp = new ArrayList();
                    int clsCount = 1;
                    while (true)
                    {
                        string cls = "CLS" + clsCount.ToString();
                        if (!dicPram.ContainsKey(cls))
                            break;
                        arrayClsTemp.Add(dicPram[cls]);
                        clsCount++;
                    }
                    int brandCount = 1;
                    while (true)
                    {
                        string brand = "BRAND" + brandCount.ToString();
                        if (!dicPram.ContainsKey(brand))
                            break;
                        arrayBrandTemp.Add(dicPram[brand].ToUpper());
                        brandCount++;
                    }

                    // When curSale is given and neither its class nor its brand (or the dicPram
                    // value under CodeNo) is listed, the walk ends and false is returned.
                    if (curSale != null)
                    {
                        string cls = string.Empty;
                        if (item.Result.TypeNo == item.Result.CodeNo)
                            cls = curSale.item_clsno.Trim();
                        else
                            cls = dicPram[item.Result.CodeNo];
                        string brand = string.Empty;
                        if (item.Result.TypeNo == item.Result.CodeNo)
                            brand = curSale.item_brand.Trim();
                        else
                            brand = dicPram[item.Result.CodeNo];
                        bool booCls = false;
                        bool booBrand = false;
                        for (int i = 1; i <= (cls.Length / 2); i++)
                        {
                            if (arrayClsTemp.Contains(cls.Substring(0, 2 * i)))
                            {
                                booCls = true;
                                break;
                            }
                        }
                        if (!RetailGlobal.OpenBrandOneLevel6bit)
                        {
                            for (int i = 1; i <= (brand.Length / 2); i++)
                            {
                                if (arrayBrandTemp.Contains(brand.Substring(0, 2 * i)))
                                {
                                    booBrand = true;
                                    break;
                                }
                            }
                            if (!booBrand)
                            {
                                if (brand.Length % 2 > 0)
                                {
                                    for (int i = 1; i <= (brand.Length / 2 + 1); i++)
                                    {
                                        if (arrayBrandTemp.Contains(brand.Substring(0, 2 * i - 1)))
                                        {
                                            booBrand = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (arrayBrandTemp.Contains(brand))
                            {
                                booBrand = true;
                            }
                        }
                        if (!booCls && !booBrand)
                        {
                            booJudge = false;
                            continue;
                        }
                    }
                    foreach (t_rm_saleflow sale in listSaleFlow)
                    {
                        // As in WO, rows with sell_way 'B' are kept. Rows with 'C', a zero
                        // sale_price or Gift_type "1" are not.
                        if (sale.sell_way != 'C' && sale.sale_price != 0 && sale.Gift_type != "1")
                        {
                            if (!PubAssistanceFunc.CheckProYearSeason(master, sale)) continue;
                            if (!PubAssistanceFunc.CheckExcludeItem(master, sale)) continue;
                            if (!RetailGlobal.IsSpePriceJoinFull)
                            {
                                if (RetailGlobal.SpecialPlanNoVipPrice)
                                {
                                    if (sale.sale_price < sale.vip_price)
                                        continue;
                                }
                                else
                                {
                                    if (sale.sale_price < sale.source_price)
                                        continue;
                                }
                            }
                            bool booCls = false;
                            bool booBrand = false;
                            for (int i = 1; i <= sale.item_clsno.Length / 2; i++)
                            {
                                if (arrayClsTemp.Contains(sale.item_clsno.Substring(0, 2 * i)))
                                {
                                    booCls = true;
                                    break;
                                }
                            }
                            if (!RetailGlobal.OpenBrandOneLevel6bit)
                            {
                                for (int i = 1; i <= (sale.item_brand.Length / 2); i++)
                                {
                                    if (arrayBrandTemp.Contains(sale.item_brand.Substring(0, 2 * i)))
                                    {
                                        booBrand = true;
                                        break;
                                    }
                                }
                                if (!booBrand)
                                {
                                    if (sale.item_brand.Length % 2 > 0)
                                    {
                                        for (int i = 1; i <= (sale.item_brand.Length / 2 + 1); i++)
                                        {
                                            if (arrayBrandTemp.Contains(sale.item_brand.Substring(0, 2 * i - 1)))
                                            {
                                                booBrand = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (arrayBrandTemp.Contains(sale.item_brand))
                                {
                                    booBrand = true;
                                }
                            }
                            // OBCLS needs a class or brand match, and WBCLS needs both on the same
                            // row.
                            if (item.Result.TypeNo == "OBCLS")
                            {
                                if (booCls || booBrand)
                                {
                                    if (item.Result.IsAmt)
                                        if (RetailGlobal.IsPromotionBySource == true)
                                            resultData = resultData + sale.source_money;
                                        else
                                            resultData = resultData + sale.sale_money;
                                    else if (item.Result.IsQty)
                                        resultData = resultData + sale.sale_qnty;
                                }
                            }
                            if (item.Result.TypeNo == "WBCLS")
                            {
                                if (booCls)
                                {
                                    if (booBrand)
                                    {
                                        if (item.Result.IsAmt)
                                            if (RetailGlobal.IsPromotionBySource == true)
                                                resultData = resultData + sale.source_money;
                                            else
                                                resultData = resultData + sale.sale_money;
                                        else if (item.Result.IsQty)
                                            resultData = resultData + sale.sale_qnty;
                                    }
                                }
                            }
                        }
                    }
                 
                    bool isRightA = true;
                    int bCount = 1;
                    // Only FI plans begin at T2 and step by two. FO plans and all others begin at
                    // T1 and step by one. master must not be null here because rule_no is read
                    // directly.
                    if (master.rule_no == "FI") bCount = 2;
                    booJudge = false;
                    while (isRightA)
                    {
                        string codeNo = "T" + bCount.ToString();
                        if (dicPram.ContainsKey(codeNo))
                            resultA = SIString.TryDec(dicPram[codeNo]);
                        else
                        {
                            resultA = 0;
                            isRightA = false;
                            break;
                        }
                        result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                        bool rright = false;
                        switch (item.LogicaFlag)
                        {
                            case ">":
                                rright = resultData > result;
                                break;
                            case ">=":
                                rright = resultData >= result;
                                break;
                            case "=":
                                rright = resultData == result;
                                break;
                            case "<":
                                rright = resultData < result;
                                break;
                            case "<=":
                                rright = resultData <= result;
                                break;
                            default:
                                rright = false;
                                break;
                        }
                        // For FI, bCount is always even, so every failing tier it visits is
                        // rewritten. For other plans every failing tier is rewritten.
                        if (rright)
                            booJudge = true;
                        else if (master.rule_no == "FI")
                        {
                            if (bCount % 2 == 0)
                                dicPram[codeNo] = "9999999";
                        }
                        else
                            dicPram[codeNo] = "9999999";
                        //FIIO需要隔行对比
                        if (master.rule_no == "FI")
                        {
                            bCount += 2;
                        }
                        else bCount++;
                    }
                }
                else
                {
                    // Every TypeNo other than WBCLS and OBCLS is evaluated through GetParamData,
                    // including RCLS, RBRAND and RITEM.
                    resultData = PubRuleExpression.GetParamData(item.Result, dicPram, allModel, listCls, listBrand, itemModel, curSale);
                    if (item.ParmA == null && item.ParmB == null)
                        continue;
                    if (item.ParmA != null)
                        resultA = PubRuleExpression.GetParamData(item.ParmA, dicPram, allModel, listCls, listBrand, itemModel, curSale);
                    else
                        resultA = 0;
                    if (item.ParmB != null)
                        resultB = PubRuleExpression.GetParamData(item.ParmB, dicPram, allModel, listCls, listBrand, itemModel, curSale);
                    else
                        resultB = 0;
                    result = PubRuleExpression.GetResult(item.Operator, resultA, resultB);
                    if (result != 0)
                    {
                        decimal resultPer = resultData / result;
                    }
                    // One comparison sets booJudge, with no dicPram changes. An unknown LogicaFlag
                    // fails the item.
                    switch (item.LogicaFlag)
                    {
                        case ">":
                            if (resultData > result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case ">=":
                            if (resultData >= result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case "=":
                            if (resultData == result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case "<":
                            if (resultData < result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        case "<=":
                            if (resultData <= result)
                                booJudge = true;
                            else
                                booJudge = false;
                            break;
                        default:
                            booJudge = false;
                            break;
                    }
                }
                if (!item.IsAnd)
                {
                    if (!booJudge)
                    {
                        nOrCount = nOrCount + 1;
                        booJudge = true;
                    }
                }
                if (item.IsAnd)
                {
                    if (booJudge)
                        nOrCount = 0;
                }
                nCount = nCount + 1;
            }

            // As in the other methods, all counted items being failed non-And items gives false.
            // Otherwise the last booJudge is returned.
            if (nCount == nOrCount && nCount != 0)
                return false;
            return booJudge;
        }
    }
}
