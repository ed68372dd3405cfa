/*
 * Turns promotion rule text into LogicalExpression objects and evaluates their parts. GetList cuts
 * the text at "&" and "|" elements and hands each piece to GetListLogical. GetListLogical strips
 * the join sign and any command keyword, finds one comparison sign and at most one arithmetic
 * operator, and builds the Result, ParmA and ParmB operands through CreateParmModel. At evaluation
 * time GetParamData reads each operand's number from plan parameters, sale totals or the current
 * row, and GetResult combines two numbers. CheckDiscount recognises the form where the result is
 * one operand multiplied by an "R" parameter. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVMETOR.MODEL;

namespace PubPromotionFunc
{
    /// <summary>
    /// 公用促销算法组件接口
    /// </summary>
    public static class PubRuleExpression
    {
        /// <summary>
        /// 根据字符串生成逻辑表达式集合
        /// </summary>
        /// <param name="ruleExpression"></param>
        /// <returns></returns>
        public static List<LogicalExpression> GetList(string ruleExpression)
        {
            ruleExpression.Trim();
            List<LogicalExpression> ListLogical = new List<LogicalExpression>();

            // The split is done by SIString.toStringArray; the loop below treats only whole
            // elements equal to "&" or "|" as separators.
            string[] arrExpr = Commen.SIString.toStringArray(ruleExpression);
            int i = 0;
            string strLogical = string.Empty;
            while (i < arrExpr.Length)
            {
                // Each element is appended before the separator test, so a separator is first
                // glued to the end of the current piece and must be cut off again below.
                strLogical += arrExpr[i].ToString().Trim();
                if (arrExpr[i].ToString() == "&" || arrExpr[i].ToString() == "|")
                {
                    if (strLogical != string.Empty && strLogical.Length > 1)
                    {
                        // Drops the separator just appended. The loop then continues without
                        // advancing i, so the same separator element is read again into the now
                        // empty buffer, where its length of 1 skips this branch and it becomes the
                        // first character of the next piece. Example with elements "X=1", "&",
                        // "Y>2": pieces "X=1" and "&Y>2" come out, and the leading "&" later sets
                        // IsAnd on the second expression.
                        strLogical = strLogical.Substring(0, strLogical.Length - 1);
                        LogicalExpression logicalModel = GetListLogical(strLogical);
                        // Pieces that GetListLogical rejects, such as a lone separator, are left
                        // out rather than added as null.
                        if (logicalModel != null)
                        {
                            ListLogical.Add(GetListLogical(strLogical));
                        }
                        strLogical = string.Empty;
                        continue;
                    }
                }
                i++;//切分出运算公式
            }
            //把最后一个逻辑判定公式生成对象）
            if (strLogical != string.Empty)
            {
                // The text after the last separator is never followed by one, so it is parsed here
                // once the loop ends; a rule with no separators at all yields its single
                // expression from this step.
                LogicalExpression logicalModel = GetListLogical(strLogical);
                if (logicalModel != null)
                {
                    ListLogical.Add(GetListLogical(strLogical));
                }
                strLogical = string.Empty;
            }
            // A rule made only of separators returns an empty list, since each leftover piece is
            // one character long and parses to null.
            return ListLogical;
        }
        /// <summary>
        /// 根据逻辑表达式生成分解参数
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static LogicalExpression GetListLogical(string expression)
        {
            // One-character text is rejected because GetList can leave a lone "&" or "|" behind;
            // callers get null and must skip it.
            if (expression == string.Empty || expression.Length == 1) return null;

            // Upper-casing lets keywords and parameter names match in any case; the operands built
            // below therefore carry upper-case SourceStr and CodeNo.
            string str = expression.ToUpper();
            LogicalExpression lgModel = new LogicalExpression();
            // "|" sets IsAnd to false and "&" sets it to true, so the separator character decides
            // IsAnd here.
            if (str.Contains("|"))
            {
                str = str.Replace("|", string.Empty);
                lgModel.IsAnd = false;
            }
            if (str.Contains("&"))
            {
                str = str.Replace("&", string.Empty);
                lgModel.IsAnd = true;
            }
            // Each command keyword found is removed from the text and overwrites CommandName, so
            // if several appear, the one checked last wins, in the order SEND, REDUCE, ADD, LIMIT,
            // DOUBLE.
            if (str.ToUpper().Contains("SEND"))
            {
                str = str.Replace("SEND", string.Empty);
                lgModel.CommandName = "SEND";
            }
            if (str.ToUpper().Contains("REDUCE"))
            {
                str = str.Replace("REDUCE", string.Empty);
                lgModel.CommandName = "REDUCE";
            }
            if (str.ToUpper().Contains("ADD"))
            {
                str = str.Replace("ADD", string.Empty);
                lgModel.CommandName = "ADD";
            }
            if (str.ToUpper().Contains("LIMIT"))
            {
                str = str.Replace("LIMIT", string.Empty);
                lgModel.CommandName = "LIMIT";
            }
            //限制同一条码折扣
            if (str.ToUpper().Contains("DOUBLE"))
            {
                str = str.Replace("DOUBLE", string.Empty);
                lgModel.CommandName = "DOUBLE";
            }
            // Comparison signs are tested from single to double characters and each match
            // overwrites LogicaFlag, so ">=" and "<=" win over the ">", "<" and "=" they contain.
            // A sign at index 0 is ignored because a Result operand must come before it.
            int nFlag = 0;
            nFlag = str.IndexOf("=");
            if (nFlag > 0)
            {
                lgModel.LogicaFlag = "=";
            }
            nFlag = str.IndexOf(">");
            if (nFlag > 0)
            {
                lgModel.LogicaFlag = ">";
            }
            nFlag = str.IndexOf("<");
            if (nFlag > 0)
            {
                lgModel.LogicaFlag = "<";
            }
            // Example "ALL>=T1": "=" is at 4, ">" at 3 and ">=" at 3, so LogicaFlag ends as ">=".
            nFlag = str.IndexOf(">=");
            if (nFlag > 0)
            {
                lgModel.LogicaFlag = ">=";
            }
            nFlag = str.IndexOf("<=");
            if (nFlag > 0)
            {
                lgModel.LogicaFlag = "<=";
            }
            // nFlag is reset to the position of the chosen sign, since after the tests it only
            // holds the last IndexOf result; with no sign it keeps that last result, which is at
            // most 0 here.
            if (lgModel.LogicaFlag != string.Empty)
                nFlag = str.IndexOf(lgModel.LogicaFlag);

            // Arithmetic operators follow the same last-match-wins order, so text containing both
            // "*" and "/" gets "/". The split below uses only this one operator.
            int nOperator = 0;
            nOperator = str.IndexOf("+");
            if (nOperator > 0)
            {
                lgModel.Operator = "+";
            }
            nOperator = str.IndexOf("-");
            if (nOperator > 0)
            {
                lgModel.Operator = "-";
            }
            nOperator = str.IndexOf("*");
            if (nOperator > 0)
            {
                lgModel.Operator = "*";
            }
            nOperator = str.IndexOf("/");
            if (nOperator > 0)
            {
                lgModel.Operator = "/";
            }
            // As with the comparison sign, nOperator is reset to the index of the chosen operator;
            // with none it stays at 0 or below and the one-operand branch is taken.
            if (lgModel.Operator != string.Empty)
                nOperator = str.IndexOf(lgModel.Operator);

            // Expected shape is Result, sign, ParmA, then an optional operator and ParmB after the
            // sign. Example "ITEM=ITEM*R1": the sign is at 4 and the operator at 9, giving Result
            // "ITEM", ParmA Substring(5, 4) = "ITEM" and ParmB Substring(10, 2) = "R1".
            if (nFlag > 0)
            {
                lgModel.Result = CreateParmModel(str.Substring(0, nFlag));
                if (nOperator > 0)
                {
                    lgModel.ParmA = CreateParmModel(str.Substring(nFlag + lgModel.LogicaFlag.Length, nOperator - (nFlag + lgModel.LogicaFlag.Length)));
                    lgModel.ParmB = CreateParmModel(str.Substring(nOperator + lgModel.Operator.Length, str.Length - (nOperator + lgModel.Operator.Length)));
                }
                else
                {
                    lgModel.ParmA = CreateParmModel(str.Substring(nFlag + lgModel.LogicaFlag.Length, str.Length - (nFlag + lgModel.LogicaFlag.Length)));
                }

            }
            else
            {
                // Without a comparison sign the whole remaining text becomes Result, and ParmA and
                // ParmB are not assigned here.
                lgModel.Result = CreateParmModel(str);//直接出结果
            }

            return lgModel;
        }
        /// <summary>
        /// 根据解析的参数生成Model
        /// </summary>
        /// <param name="parmStr"></param>
        /// <returns></returns>
        public static ParmModel CreateParmModel(string parmStr)
        {
            // Empty text gives null, so a trailing operator as in "X=Y*" leaves ParmB null;
            // GetParamData returns 0 for a null operand.
            if (parmStr == string.Empty) return null;

            ParmModel parmModel = new ParmModel();
            // SourceStr keeps the text with its [AMT]/[QTY] tags, so CheckDiscount's SourceStr
            // comparisons treat "ITEM" and "[AMT]ITEM" as different operands.
            parmModel.SourceStr = parmStr;
            if (parmStr.Contains("[AMT]"))
            {
                parmStr = parmStr.Replace("[AMT]", string.Empty);
                parmModel.IsAmt = true;
            }
            if (parmStr.Contains("[QTY]"))
            {
                parmStr = parmStr.Replace("[QTY]", string.Empty);
                parmModel.IsQty = true;
            }
            // Type tests run from the shortest names to the longest and each match overwrites
            // TypeNo, because longer names contain shorter ones. "BRAND" first matches "R" and
            // then "BRAND". "RBRAND" ends as RBRAND. "WBCLS" and "RCLS" replace "CLS". "RITEM"
            // passes through "T", "R" and "ITEM" before ending as RITEM.
            if (parmStr.Contains("T")) parmModel.TypeNo = "T";//全局参数
            if (parmStr.Contains("R")) parmModel.TypeNo = "R";//品牌参数
            //下面参数优先
            if (parmStr.Contains("ALL")) parmModel.TypeNo = "ALL";//全单
            if (parmStr.Contains("CLS")) parmModel.TypeNo = "CLS";//类别
            if (parmStr.Contains("BRAND")) parmModel.TypeNo = "BRAND";//品牌
            if (parmStr.Contains("ITEM")) parmModel.TypeNo = "ITEM";//商品
            if (parmStr.Contains("BARCODE")) parmModel.TypeNo = "BARCODE";//条码
            if (parmStr.Contains("WBCLS")) parmModel.TypeNo = "WBCLS";//挂帖类别
            if (parmStr.Contains("OBCLS")) parmModel.TypeNo = "OBCLS";//大额类别
            if (parmStr.Contains("RCLS")) parmModel.TypeNo = "RCLS";//类别集合
            if (parmStr.Contains("RBRAND")) parmModel.TypeNo = "RBRAND";//品牌集合
            if (parmStr.Contains("RITEM")) parmModel.TypeNo = "RITEM";//商品集合
            // CodeNo is the tag-free text, so it equals TypeNo for a bare name such as "CLS" and
            // differs when a suffix follows, as in "CLS1". GetParamData uses this to choose
            // between the current row and a dicPram key.
            parmModel.CodeNo = parmStr;
            // IsN is set only when exactly one character follows the type name and it is "N".
            // Example: "CLSN" gives TypeNo "CLS" and length 4 = 3 + 1, while "CLSN1" does not
            // qualify.
            if (parmModel.CodeNo.Length == parmModel.TypeNo.Length + 1)
            {
                if (parmModel.CodeNo.EndsWith("N"))
                {
                    parmModel.IsN = true;
                }
            }
            //设置默认量值
            if (parmModel.TypeNo == "ALL" || parmModel.TypeNo == "CLS" || parmModel.TypeNo == "BRAND" || parmModel.TypeNo == "ITEM" || parmModel.TypeNo == "BARCODE" || parmModel.TypeNo == "WBCLS" || parmModel.TypeNo == "OBCLS")
            {
                // Group-type operands with neither tag default to quantity; "T", "R" and the
                // "RCLS", "RBRAND" and "RITEM" types get no default.
                if (!parmModel.IsAmt && !parmModel.IsQty)
                {
                    parmModel.IsQty = true;
                }
            }
            return parmModel;
        }

        /// <summary>
        /// 两参数运算
        /// </summary>
        /// <param name="Operator"></param>
        /// <param name="parmA"></param>
        /// <param name="parmB"></param>
        /// <returns></returns>
        public static decimal GetResult(string Operator, decimal parmA, decimal parmB)
        {
            // Combines two already evaluated operand values; the operator string comes from
            // LogicalExpression.Operator.
            decimal result = 0m;
            switch (Operator)
            {
                case "+":
                    result = parmA + parmB;
                    break;
                case "-":
                    result = parmA - parmB;
                    break;
                case "*":
                    result = parmA * parmB;
                    break;
                // Division by zero yields 0 instead of throwing, so a zero ParmB makes the
                // expression's value 0.
                case "/":
                    if (parmB == 0) result = 0;
                    else result = parmA / parmB;
                    break;
                // An empty or unknown operator falls back to addition; a decimal overflow in any
                // case is not caught here and throws OverflowException.
                default:
                    result = parmA + parmB;
                    break;
            }
            return result;
        }
        /// <summary>
        /// 根据参数类型获取参数数据
        /// </summary>
        /// <param name="parm"></param>
        /// <param name="listCls"></param>
        /// <param name="listBrand"></param>
        /// <returns></returns>
        public static decimal GetParamData(ParmModel parm, Dictionary<string, string> dicPram, GroupModel allModel, List<GroupModel> listCls, List<GroupModel> listBrand, GroupModel itemModel
            , t_rm_saleflow curRow)
        {
            // Every failure path returns 0: a null operand, a group not found, a type with no
            // case, or an exception such as a missing dicPram key, which is logged.
            decimal value = 0;
            if (parm == null) return value;
            try
            {
                // When both IsAmt and IsQty are set, the quantity is returned, since it is
                // assigned second.
                switch (parm.TypeNo)
                {
                    case "ALL"://全单合计
                        if (parm.IsAmt) value = allModel.Amt;
                        if (parm.IsQty) value = allModel.Qty;
                        break;
                    case "CLS":
                        string clsNo = string.Empty;
                        // A bare "CLS" means the current row's class number. A suffixed code such
                        // as "CLS1" is looked up in dicPram, and the resulting class number is
                        // matched against listCls. The BRAND case below follows the same rule with
                        // item_brand and listBrand.
                        if (parm.TypeNo == parm.CodeNo)
                        {
                            clsNo = curRow.item_clsno.Trim();
                        }
                        else
                        {
                            // The indexer throws KeyNotFoundException when the key is absent; the
                            // catch below logs it and value stays 0.
                            clsNo = dicPram[parm.CodeNo];
                        }
                        GroupModel clsModel = listCls.Find(o => o.GroupNo == clsNo);
                        if (clsModel == null) return value;
                        if (parm.IsAmt) value = clsModel.Amt;
                        if (parm.IsQty) value = clsModel.Qty;
                        break;
                    case "BRAND":
                        string brandNo = string.Empty;
                        if (parm.TypeNo == parm.CodeNo)
                        {
                            brandNo = curRow.item_brand.Trim();
                        }
                        else
                        {
                            brandNo = dicPram[parm.CodeNo];
                        }
                        GroupModel brandModel = listBrand.Find(o => o.GroupNo == brandNo);
                        if (brandModel == null) return value;
                        if (parm.IsAmt) value = brandModel.Amt;
                        if (parm.IsQty) value = brandModel.Qty;
                        break;
                    case "ITEM":
                        string itemNo = string.Empty;
                        if (parm.TypeNo == parm.CodeNo)
                        {
                            itemNo = curRow.item_no;
                            // A bare "ITEM" reads the current row itself, and its amount is the
                            // unit source_price rather than a line total.
                            if (parm.IsAmt) value = curRow.source_price;
                            if (parm.IsQty) value = curRow.sale_qnty;
                        }
                        else
                        {

                            //按单商品计算
                            itemNo = dicPram[parm.CodeNo];
                            // A suffixed ITEM code reads itemModel's totals, but the dicPram
                            // lookup above still throws and yields 0 when the key is missing.
                            if (parm.IsAmt) value = itemModel.Amt;
                            if (parm.IsQty) value = itemModel.Qty;
                        }
                        break;
                    case "T"://查找参数值
                        // "T" and "R" parameters read their number from dicPram by CodeNo, e.g.
                        // "T1". A missing key gives 0 without an exception, and TryDec converts
                        // the stored text.
                        if (dicPram.ContainsKey(parm.CodeNo))
                        {
                            value = Commen.SIString.TryDec(dicPram[parm.CodeNo]);
                        }
                        else
                        {
                            value = 0;
                        }
                        break;
                    case "R"://查找参数值
                        if (dicPram.ContainsKey(parm.CodeNo))
                        {
                            value = Commen.SIString.TryDec(dicPram[parm.CodeNo]);
                        }
                        else
                        {
                            value = 0;
                        }
                        break;
                    // BARCODE, WBCLS, OBCLS and the "R"-prefixed collection types have no case
                    // here and evaluate to 0.
                    default:
                        value = 0;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged rather than rethrown, so callers cannot tell a failed
                // read from a real 0.
                Commen.Gfunc.WriteErrorLog(string.Format("{0};{1}", ex.Message, ex.StackTrace));
            }

            return value;
        }
        #region 以下是与具体促销逻辑的结合算法
        /// <summary>
        /// 检查促销是否属于折扣促销
        /// </summary>
        /// <param name="lgModel"></param>
        /// <returns></returns>
        private static bool CheckDiscount(LogicalExpression lgModel)
        {
            // A discount rule has the shape X=R*X or X=X*R: the result operand reappears as one
            // factor, the other factor is a TypeNo "R" parameter, and all three operands must
            // exist.
            if (lgModel.Operator != "*") return false;//不是折扣商品
            if (lgModel.Result == null || lgModel.ParmA == null || lgModel.ParmB == null) return false;
            // Operands are matched by SourceStr, so tags count. "ITEM=ITEM*R1" qualifies through
            // the second test and "ITEM=R1*ITEM" through this one, while "[AMT]ITEM=ITEM*R1" does
            // not.
            if (lgModel.Result.SourceStr == lgModel.ParmB.SourceStr && lgModel.ParmA.TypeNo == "R")
            {
                return true;
            }
            else if (lgModel.Result.SourceStr == lgModel.ParmA.SourceStr && lgModel.ParmB.TypeNo == "R")
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
