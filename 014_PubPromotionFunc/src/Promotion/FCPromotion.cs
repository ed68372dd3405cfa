/*
 * Works out which gift certificates a promotion plan grants and in what quantities, then passes
 * them to the execGiftCert callback. Codes and quantities come from the R and N parameters in
 * DicParm, joined into two parallel comma-separated strings. The W and O ranges first keep the
 * highest T tier, and W reads per-tier keys. For rules FC and FD each quantity is scaled by how
 * many whole thresholds the in-scope quantity covers. The method returns false when no certificate
 * or target is configured or the threshold is not positive; otherwise it returns the callback's
 * result.
 */
using System;
using System.Collections.Generic;
using EVMETOR.MODEL;
using PubPromotionFunc.Commen;

namespace PubPromotionFunc.Promotion
{
    public class FCPromotion
    {
        /// <summary>
        /// vipInfo is only passed through; the callback receives the codes, the quantities and
        /// vipInfo in that order.
        /// </summary>
        public static bool ExecResultOfTOTForFC(List<t_rm_saleflow> listSaleFlow, GroupModel allModel, List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel listItem, t_rm_plan_master planModel, t_rm_vip_info vipInfo, Func<string, string, t_rm_vip_info, bool> execGiftCert)
        {
            //计算
            string giftCerts = "";
            string giftCertQtys = "";
            string strNo = string.Empty;



            decimal reqGetVal = 0;

            if (planModel.range_flag == "W")
            {
                bool rigTot = true;
                int rigTotIndex = 1;
                int rigR = 1;

                decimal totAmtAll = 0;
                // Keeps the highest T value, skipping "9999999", without comparing it to the
                // receipt quantity; that value becomes reqGetVal and later the threshold.
                while (rigTot)
                {

                    string strKey = "T" + rigTotIndex.ToString();

                    if (planModel.DicParm.ContainsKey(strKey))
                    {
                        if (planModel.DicParm[strKey] == "9999999")
                        {
                            rigTotIndex++;
                            continue;
                        }
                    }
                    else
                    {
                        rigTot = false;
                        break;
                    }

                    if (SIString.TryDec(planModel.DicParm[strKey]) > totAmtAll)
                    {
                        totAmtAll = SIString.TryDec(planModel.DicParm[strKey]);

                        reqGetVal = totAmtAll;
                        giftCerts = "";
                        giftCertQtys = "";

                        rigR = 1;

                        // Rebuilds both lists for the kept tier from keys R{n}_T{k} and N{n}_T{k},
                        // for n from 1 to DicParm.Count, so gaps in n are passed over. Example:
                        // R1_T2="A", N1_T2="1", R3_T2="B", N3_T2="2" gives "A,B" and "1,2".
                        for (int i = 0; i < planModel.DicParm.Count; i++)
                        {
                            if (planModel.DicParm.ContainsKey("R" + rigR.ToString() + "_" + strKey))
                            {
                                giftCerts += (giftCerts == "" ? "" : ",") + planModel.DicParm["R" + rigR.ToString() + "_" + strKey].ToString();
                                giftCertQtys += (giftCertQtys == "" ? "" : ",") + planModel.DicParm["N" + rigR.ToString() + "_" + strKey].ToString();

                            }

                            rigR++;
                        }
                    }

                    rigTotIndex++;
                }


            }
            else if (planModel.range_flag == "O")
            {

                bool rigTot = true;
                int rigTotIndex = 1;
                decimal totAmtAll = 0;
                while (rigTot)
                {

                    string strKey = "T" + rigTotIndex.ToString();

                    if (planModel.DicParm.ContainsKey(strKey))
                    {
                        if (planModel.DicParm[strKey] == "9999999")
                        {
                            rigTotIndex++;
                            continue;
                        }
                    }
                    else
                    {
                        rigTot = false;
                        break;
                    }

                    if (SIString.TryDec(planModel.DicParm[strKey]) > totAmtAll)
                    {
                        totAmtAll = SIString.TryDec(planModel.DicParm[strKey]);

                        reqGetVal = totAmtAll;

                        giftCerts = "";
                        giftCertQtys = "";

                        int rigR = 1;
                        // The O range reads the untiered R{n}/N{n} keys, so every tier yields the
                        // same lists and only the threshold differs.
                        for (int i = 0; i < planModel.DicParm.Count; i++)
                        {
                            if (planModel.DicParm.ContainsKey("R" + rigR.ToString()))
                            {
                                giftCerts += (giftCerts == "" ? "" : ",") + planModel.DicParm["R" + rigR.ToString()].ToString();
                                giftCertQtys += (giftCertQtys == "" ? "" : ",") + planModel.DicParm["N" + rigR.ToString()].ToString();
                            }

                            rigR++;
                        }
                    }

                    rigTotIndex++;
                }

            }
            else
            {
                // Other ranges read R{n}/N{n} for n up to DicParm.Count; with no certificate found
                // the method returns false.
                int counter = 1;
                for (int i = 0; i < planModel.DicParm.Count; i++)
                {
                    if (planModel.DicParm.ContainsKey("R" + counter.ToString()))
                    {
                        giftCerts += (giftCerts == "" ? "" : ",") + planModel.DicParm["R" + counter.ToString()].ToString();
                        giftCertQtys += (giftCertQtys == "" ? "" : ",") + planModel.DicParm["N" + counter.ToString()].ToString();
                    }

                    counter++;
                }

                if (giftCerts == "")
                    return false;

                if (planModel.range_flag == "B")
                {
                    if (planModel.DicParm.ContainsKey("BRAND1"))
                        strNo = SIString.TryStr(planModel.DicParm["BRAND1"]).Trim();
                }
                else if (planModel.range_flag == "C")
                {
                    if (planModel.DicParm.ContainsKey("CLS1"))
                        strNo = SIString.TryStr(planModel.DicParm["CLS1"]).Trim();
                }
                else if (planModel.range_flag == "I")
                {
                    if (planModel.DicParm.ContainsKey("ITEM1"))
                        strNo = SIString.TryStr(planModel.DicParm["ITEM1"]).Trim();
                }

                // Range A needs no target code.
                if (planModel.range_flag != "A" && strNo == string.Empty)
                    return false;

            }

            if (planModel.rule_no == "FC" || planModel.rule_no == "FD")
            {
                decimal unitTot = 0;

                int singleMultiple = 0;

                // W and O use the kept tier value as the threshold, other ranges T1; a
                // non-positive threshold returns false rather than throwing.
                if (planModel.range_flag == "W" || planModel.range_flag == "O")
                    unitTot = reqGetVal;
                else if (planModel.DicParm.ContainsKey("T1"))
                    unitTot = SIString.TryDec(planModel.DicParm["T1"]);

                if (unitTot <= 0)
                    return false;

                if (planModel.range_flag == "A")
                    singleMultiple = (int)(allModel.Qty / unitTot);
                else if (planModel.range_flag == "B")
                {
                    GroupModel tmpBrand = listBrand.Find(o => o.GroupNo == strNo);
                    singleMultiple = tmpBrand == null ? 0 : (int)(tmpBrand.Qty / unitTot);
                }
                else if (planModel.range_flag == "C")
                {
                    GroupModel tmpClass = listCls.Find(o => o.GroupNo == strNo);
                    singleMultiple = tmpClass == null ? 0 : (int)(tmpClass.Qty / unitTot);
                }
                else if (planModel.range_flag == "I")
                {
                    singleMultiple = (int)(listItem.Qty / unitTot);
                }
                else if (planModel.range_flag == "W" || planModel.range_flag == "O")
                {
                    singleMultiple = (int)(PubAssistanceFunc.GetWOAmtQty(listSaleFlow, planModel) / unitTot);
                }

                // Each quantity is parsed, converted to an integer and multiplied, so "1,2" with a
                // multiple of 3 becomes "3,6". With a multiple of 0, or a rule other than FC and
                // FD, the configured quantities pass through unchanged.
                if (singleMultiple > 0)
                {
                    string tmpgiftCertQtys = "";
                    foreach (string item in giftCertQtys.Split(','))
                    {
                        tmpgiftCertQtys += (tmpgiftCertQtys == "" ? "" : ",") + Convert.ToString(Convert.ToInt32(SIString.TryDec(item)) * singleMultiple);
                    }

                    giftCertQtys = tmpgiftCertQtys;
                }
            }



            // For W and O the callback is called even when no certificate code was found.
            return execGiftCert(giftCerts, giftCertQtys, vipInfo);
        }
    }
}
