namespace PubPromotionFunc.Promotion
{
    using PubPromotionFunc.Commen;
    using EVMETOR.MODEL;
    using System;
    using System.Collections.Generic;

    public class FTPromotion
    {
        public static bool ExecResultOfTOTForFT(List<t_rm_saleflow> listSaleFlow, GroupModel allModel, List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel listItem, t_rm_plan_master planModel, t_rm_vip_info vipInfo, Func<string, string, t_rm_vip_info, bool> execGiftCert)
        {
            // cmpStrAll and cmpStrNum stay aligned by position: the n-th value in one goes with
            // the n-th count in the other.
            string cmpStrAll = "";
            string cmpStrNum = "";
            string strNo = string.Empty;
            decimal maxT = 0M;
            if (planModel.range_flag == "W")
            {
                bool flag = true;
                int j = 1;
                decimal maxTW = 0M;
                // Walks T1, T2, ... until the first missing key and skips entries equal to
                // "9999999". A tier replaces the current choice only when its threshold is
                // strictly greater, so maxT ends as the highest threshold and the lists hold that
                // tier's pairs. Example: T1=100, T2=300, T3=200 leaves maxT=300 with the R{k}_T2
                // and N{k}_T2 pairs.
                while (flag)
                {
                    string str3 = "T" + j.ToString();
                    if (!planModel.DicParm.ContainsKey(str3))
                    {
                        flag = false;
                        break;
                    }
                    if (planModel.DicParm[str3] != "9999999")
                    {
                        if (SIString.TryDec(planModel.DicParm[str3]) > maxTW)
                        {
                            maxTW = SIString.TryDec(planModel.DicParm[str3]);
                            maxT = maxTW;
                            cmpStrAll = "";
                            cmpStrNum = "";
                            // Probes k from 1 up to the dictionary's size. Each R{k}_T{j} key
                            // found needs a matching N{k}_T{j} key, or the indexer throws.
                            for (int k = 1; k <= planModel.DicParm.Count; k++)
                            {
                                if (planModel.DicParm.ContainsKey("R" + k.ToString() + "_" + str3))
                                {
                                    cmpStrAll = cmpStrAll + ((cmpStrAll == "") ? "" : ",") + planModel.DicParm["R" + k.ToString() + "_" + str3].ToString();
                                    cmpStrNum = cmpStrNum + ((cmpStrNum == "") ? "" : ",") + planModel.DicParm["N" + k.ToString() + "_" + str3].ToString();
                                }
                            }
                        }
                        j++;
                    }
                    else
                    {
                        j++;
                    }
                }
            }
            else if (planModel.range_flag == "O")
            {
                bool cntFalse = true;
                int flaseID = 1;
                decimal maxTO = 0M;
                // Same threshold scan as W, but the lists come from the plain R{k}/N{k} keys, so
                // every tier yields the same lists and the scan matters for maxT.
                while (cntFalse)
                {
                    string str4 = "T" + flaseID.ToString();
                    if (!planModel.DicParm.ContainsKey(str4))
                    {
                        cntFalse = false;
                        break;
                    }
                    if (planModel.DicParm[str4] != "9999999")
                    {
                        if (SIString.TryDec(planModel.DicParm[str4]) > maxTO)
                        {
                            maxTO = SIString.TryDec(planModel.DicParm[str4]);
                            maxT = maxTO;
                            cmpStrAll = "";
                            cmpStrNum = "";
                            for (int j = 1; j <= planModel.DicParm.Count; j++)
                            {
                                if (planModel.DicParm.ContainsKey("R" + j.ToString()))
                                {
                                    cmpStrAll = cmpStrAll + ((cmpStrAll == "") ? "" : ",") + planModel.DicParm["R" + j.ToString()].ToString();
                                    cmpStrNum = cmpStrNum + ((cmpStrNum == "") ? "" : ",") + planModel.DicParm["N" + j.ToString()].ToString();
                                }
                            }
                        }
                        flaseID++;
                    }
                    else
                    {
                        flaseID++;
                    }
                }
            }
            else
            {
                // Any flag other than W and O reads the lists straight from R{i}/N{i}; without a
                // single R entry no gift is given.
                for (int i = 1; i <= planModel.DicParm.Count; i++)
                {
                    if (planModel.DicParm.ContainsKey("R" + i.ToString()))
                    {
                        cmpStrAll = cmpStrAll + ((cmpStrAll == "") ? "" : ",") + planModel.DicParm["R" + i.ToString()].ToString();
                        cmpStrNum = cmpStrNum + ((cmpStrNum == "") ? "" : ",") + planModel.DicParm["N" + i.ToString()].ToString();
                    }
                }
                if (cmpStrAll == "")
                {
                    return false;
                }
                if (planModel.range_flag == "B")
                {
                    if (planModel.DicParm.ContainsKey("BRAND1"))
                    {
                        strNo = SIString.TryStr(planModel.DicParm["BRAND1"]).Trim();
                    }
                }
                else if (planModel.range_flag == "C")
                {
                    if (planModel.DicParm.ContainsKey("CLS1"))
                    {
                        strNo = SIString.TryStr(planModel.DicParm["CLS1"]).Trim();
                    }
                }
                else if ((planModel.range_flag == "I") && planModel.DicParm.ContainsKey("ITEM1"))
                {
                    strNo = SIString.TryStr(planModel.DicParm["ITEM1"]).Trim();
                }
                if ((planModel.range_flag != "A") && (strNo == string.Empty))
                {
                    return false;
                }
            }
            if (planModel.rule_no == "FH")
            {
                decimal stepAmt = 0M;
                int n = 0;
                // W and O step by the highest tier's threshold, and other scopes step by T1. A
                // missing or non-positive step gives no gift.
                if ((planModel.range_flag == "O") || (planModel.range_flag == "W"))
                {
                    stepAmt = maxT;
                }
                else if (planModel.DicParm.ContainsKey("T1"))
                {
                    stepAmt = SIString.TryDec(planModel.DicParm["T1"]);
                }
                if (stepAmt <= 0M)
                {
                    return false;
                }
                // n is the number of whole steps in the scope's Amt, truncated by the int cast. W
                // and O take their amount from GetWOAmtQty.
                if (planModel.range_flag == "A")
                {
                    n = (int)(allModel.Amt / stepAmt);
                }
                else if (planModel.range_flag == "B")
                {
                    // Find returns null when the sale has no group for the configured brand or
                    // category; that spend counts as zero.
                    GroupModel brandModel = listBrand.Find(o => o.GroupNo == strNo);
                    n = (brandModel == null) ? 0 : (int)(brandModel.Amt / stepAmt);
                }
                else if (planModel.range_flag == "C")
                {
                    GroupModel clsModel = listCls.Find(o => o.GroupNo == strNo);
                    n = (clsModel == null) ? 0 : (int)(clsModel.Amt / stepAmt);
                }
                else if (planModel.range_flag == "I")
                {
                    n = (int)(listItem.Amt / stepAmt);
                }
                else if ((planModel.range_flag == "W") || (planModel.range_flag == "O"))
                {
                    n = (int)(PubAssistanceFunc.GetWOAmtQty(listSaleFlow, planModel) / stepAmt);
                }
                // When n is zero, the configured counts pass through unchanged. Otherwise each
                // count is rounded to a whole number and multiplied by n: 250 against a step of
                // 100 gives n=2, turning counts "1,3" into "2,6".
                if (n > 0)
                {
                    string cmpStrTemp = "";
                    foreach (string str in cmpStrNum.Split(new char[] { ',' }))
                    {
                        cmpStrTemp = cmpStrTemp + ((cmpStrTemp == "") ? "" : ",") + Convert.ToString((int)(Convert.ToInt32(SIString.TryDec(str)) * n));
                    }
                    cmpStrNum = cmpStrTemp;
                }
            }
            return execGiftCert(cmpStrAll, cmpStrNum, vipInfo);
        }
    }
}
