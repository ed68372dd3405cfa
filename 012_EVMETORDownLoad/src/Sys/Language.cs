/*
 * Maps message keys to the Chinese text that a point-of-sale program shows or prints: prompts,
 * errors, authorization titles, column and receipt captions, and progress lines for data transfer.
 * All lookups go through one static method, which compares the key with fixed case labels and
 * returns the matching literal, or the key itself when nothing matches. No state is kept, so calls
 * are independent and may come in any order. Many texts are composite-format templates with {0},
 * {1}… placeholders that come back unfilled, so whoever uses the result must supply the arguments.
 */
namespace EVMETOR.DownLoad.Sys
{
    /// <summary>
    /// Has no fields and cannot be instantiated. Its only member is the lookup below, so the
    /// message set is fixed in the code and cannot be added to or changed at run time.
    /// </summary>
    public static class Language
    {
        /// <summary>
        /// Finds the text for txtId by exact, case-sensitive ordinal comparison with each case
        /// label. A key must match in full, so "#0021" and "#00211" are separate entries, and
        /// "#047a" would not find "#047A". The result is a raw literal from this table or the
        /// argument itself, never a formatted string.
        /// </summary>
        public static string GetString(string txtId)
        {
            // Starting from the key makes it the fallback. An unknown key such as "#9999" comes
            // back as "#9999", so a missing entry shows its key instead of a blank. A null
            // argument matches no case label and is returned as null, so the result is null only
            // when the input was.
            string msgTxt = txtId;

            // There is no default branch, and each case only assigns and breaks. On a match
            // exactly one assignment happens, otherwise none. Case order does not affect the
            // result, and the labels are not sorted (#0300 comes before #02951, #0450 after
            // #04505), so search for a key rather than relying on its position. Adding a label
            // that already exists fails to compile.
            switch (txtId)
            {
                // This key maps to the empty string rather than to itself. It is the one entry
                // whose lookup yields no visible text, unlike an unknown key, which echoes the key
                // back.
                case "#0001": msgTxt = ""; break;
                // Most keys are '#' plus four digits. Others extend a base key with extra digits
                // (#00211, #005901), carry a suffix (#01993_1, #0303-1), contain letters (#047A,
                // #040A) or have three digits (#701). All are matched the same literal way.
                case "#0002": msgTxt = "初始化失败"; break;
                case "#0003": msgTxt = "单品折扣授权"; break;
                case "#0004": msgTxt = "整单折扣授权"; break;
                // Has one placeholder: string.Format(GetString("#0005"), "A01") gives
                // "商品[A01]不能改价!". Supplying no argument for {0} makes string.Format throw
                // FormatException, so the argument count must cover the highest index used.
                case "#0005": msgTxt = "商品[{0}]不能改价!"; break;
                case "#0006": msgTxt = "单品改价授权"; break;
                case "#0007":
                    // Needs three arguments: {0} is the item, and {1} and {2} are two quantity
                    // limits. The \r\n splits the text into a headline and an explanation line.
                    msgTxt = "当前商品特价超过会员特价限售数量！\r\n说明：商品[{0}]会员特价限制销售数量为{1},本单享受特价数量最多为{2}";
                    break;
                case "#0008":
                    // #0008 and #0009 take the same two arguments, item and limit, and differ only
                    // in whether the limit is per ticket or store-wide.
                    msgTxt = "当前商品超过特价限购数量！\r\n说明：商品[{0}]每单特价限售数量为{1}。";
                    break;
                case "#0009":
                    msgTxt = "当前商品超过特价限购数量！\r\n说明：商品[{0}]全场特价限售数量为{1}。";
                    break;
                case "#0010": msgTxt = "整单改价授权"; break;
                // {0} is filled with the number of characters typed, e.g. 5 gives "已键入5字符.".
                case "#0011": msgTxt = "已键入{0}字符."; break;
                case "#0012": msgTxt = "功能键[{0}]未定义！"; break;
                case "#0013": msgTxt = "请联系系统管理员！并请截屏！"; break;
                case "#0014": msgTxt = "当前交易的柜台号与商品的柜组号不符!"; break;
                case "#0015": msgTxt = "交易取消!重新开始交易!"; break;
                case "#0016":
                    // #0016 and #0017 share their argument order: item, component item, stock
                    // level. The first refuses the sale and the second only warns, so choose the
                    // key to match whether the sale proceeds.
                    msgTxt = "商品[{0}]的成分商品:[{1}]的库存为：{2} ,库存不足,不允许销售!";
                    break;
                case "#0017":
                    msgTxt = "请注意：商品[{0}]的成分商品:[{1}]的库存为：{2} ,库存不足本单销售!";
                    break;
                case "#0018":
                    // #0018 and #0019 put the item in {0}, the location in {1} and the stock in
                    // {2}. #0018 only warns, while #0019 refuses the sale and does not bracket the
                    // location.
                    msgTxt = "请注意：商品[{0}]在[{1}]的库存为：{2}, 已不足销售！";
                    break;
                case "#0019":
                    msgTxt = "商品[{0}]在{1}的库存为：{2},库存不足,不允许销售！";
                    break;
                case "#0020":
                    // Takes four arguments. {3} is the quantity already sold on this ticket, which
                    // #0019 lacks, so the two are not interchangeable without changing the
                    // argument list.
                    msgTxt = "商品[{0}]在[{1}]的库存为：{2},本单已销售数量为：{3},库存不足,不允许销售！";
                    break;
                case "#0021": msgTxt = "商品[{0}]不存在！"; break;
                // A longer variant of #0021 that adds a request to check the code. Because
                // matching is exact, looking up one never returns the other.
                case "#00211": msgTxt = "商品[{0}]不存在，请确认输入的编号是否正确！"; break;
                case "#0022": msgTxt = "当前状态，此功能键无效!"; break;
                case "#0023": msgTxt = "自编码为{0}的商品数量太多，请选用其他方式输入!"; break;
                case "#0024": msgTxt = "取消商品录入!"; break;
                case "#0025": msgTxt = "读取商品信息失败!"; break;
                case "#0026": msgTxt = "电子秤条码输入有误,请重新输入!"; break;
                // The curly quotes around the setting name are part of the literal and are not
                // format braces, so string.Format leaves them alone.
                case "#0027": msgTxt = "必须设置称重商品[{0}]的“计价方式”"; break;
                case "#0028": msgTxt = "商品[{0}]已设定为不允许销售!"; break;
                case "#00281": msgTxt = "商品[{0}]已淘汰，不允许销售!"; break;
                // {0} names a kind of entry and {1} its code. The \r\n puts the request for a
                // price on its own line.
                case "#0029": msgTxt = "{0}[{1}]价格为0!\r\n请输入价格!"; break;
                // The label keeps two spaces between its characters, and they are returned
                // unchanged.
                case "#0030": msgTxt = "价  格:"; break;
                // {1:N2} formats the limit as a number with two decimals. Under a culture that
                // uses '.' as the decimal separator, string.Format(text, "A01", 3.5m) ends in
                // "最低限价:3.50", and thousands get a group separator.
                case "#0031": msgTxt = "商品[{0}]价格不能低于最低限价:{1:N2}"; break;
                case "#0032": msgTxt = "当前商品售价是零,是否允许销售?"; break;
                case "#0033": msgTxt = "输入的商品[{0}]是淘汰商品，请重新输入!"; break;
                // #00342 is a bare title. #0034 takes the item and old price. #00341 adds the
                // minimum price as {2}, and its own text says 0 means no minimum. The three are
                // independent keys despite the shared prefix.
                case "#00342": msgTxt = "商品改价"; break;
                case "#0034": msgTxt = "商品[{0}]改价\r\n原售价为{1},请输入新的价格"; break;
                case "#00341":
                    msgTxt = "商品[{0}]改价\r\n原售价为{1},最低限价为{2}('0'表示没有最低限价)\r\n请输入新的价格";
                    break;
                case "#0035": msgTxt = "取消改价."; break;
                case "#0036":
                    msgTxt = "修改价格失败!\r\n后台[分店销售]->[销售设置]已经设置不允许销售售价为0的商品!";
                    break;
                case "#0037":
                    // Uses \n only and contains a full-width space. The text tells the user that
                    // confirm changes the unit price and cancel changes the subtotal, so the
                    // dialog it is shown in must map its buttons that way for the text to be true.
                    msgTxt = "请选择议价类型：\n1 改'单价'请选确定　\n2 改'小计金额'请选取消!";
                    break;
                // #0038, #00381 and #00382 all take only the item in {0}. The limit being broken
                // is named in the text, not passed in.
                case "#0038": msgTxt = "商品[{0}]价格不能低于最低商品限价."; break;
                case "#00381": msgTxt = "商品[{0}]价格不能低于该收银员最低折扣价."; break;
                case "#00382": msgTxt = "商品[{0}]价格不能大于单笔议价最高折让金额."; break;
                // Uses \n and ends with a question, so it reads as a confirmation of a change that
                // leaves the price below cost. #0062 is the same wording for a discount.
                case "#0039": msgTxt = "改价后，商品[{0}]价格低于进价！\n是否确定改价?"; break;
                case "#0040": msgTxt = "您没有修改价格权限!"; break;
                case "#0041": msgTxt = "您没有整单改价的权限!"; break;
                case "#0042": msgTxt = "已有部分付款,不能再议价!"; break;
                case "#0043": msgTxt = "整单金额为0，无须改价!"; break;
                case "#0044": msgTxt = "此单商品均不允许议价!"; break;
                case "#00441": msgTxt = "此单含优惠、折扣商品不允许整单议价!"; break;
                case "#0045":
                    // In #0045 and #0048 the original amount is {2}, after two leading fields. In
                    // #0046 and #0049 the same amount is {0}. Switching between the long and short
                    // forms therefore means reordering the arguments.
                    msgTxt = "{0}/{1}/整单优惠改金额,原金额为:{2},请输入折让金额!";
                    break;
                case "#0046": msgTxt = "整单优惠改金额,原金额为:{0},请输入折让金额!"; break;
                case "#0047": msgTxt = "金额:"; break;
                case "#0048":
                    msgTxt = "{0}/{1}/整单优惠改金额,原金额为:{2},请输入金额!";
                    break;
                case "#0049": msgTxt = "整单优惠改金额,原金额为:{0},请输入金额!"; break;
                case "#0050": msgTxt = "取消整单议价!"; break;
                // Same text as #0061. Both keys return an identical string, so either can be used
                // without changing what is shown.
                case "#0051": msgTxt = "收银员的折扣度不足,是否选择其他的收银员?"; break;
                case "#0052": msgTxt = "整单议价后的折让金额不能高于{0}!"; break;
                case "#0053": msgTxt = "当前无商品销售，操作取消!"; break;
                case "#0054": msgTxt = "当前商品不能折扣!"; break;
                case "#0055": msgTxt = "当前商品已是特价或已打过折!"; break;
                case "#0056": msgTxt = "您没有单品折扣的权限!"; break;
                case "#0057": msgTxt = "单品折扣"; break;
                case "#0058": msgTxt = "折扣值:"; break;
                case "#0059": msgTxt = "取消折扣!"; break;
                // Six-digit keys that extend #0059. Both take the item in {0}: the first refuses a
                // whole-ticket discount and the second gives the reason as an earlier promotion.
                case "#005901": msgTxt = "商品[{0}]不能进行整笔折扣!"; break;
                case "#005902": msgTxt = "商品[{0}]已优惠过，不能进行整笔折扣!"; break;
                // The text states that discount values run from 1 to 99, as does #0066. Nothing
                // here checks a value, so the stated range only holds if the input check elsewhere
                // uses the same bounds.
                case "#0060": msgTxt = "折扣值输入错误!值应在1-99之间!"; break;
                case "#0061": msgTxt = "收银员的折扣度不足,是否选择其他的收银员?"; break;
                case "#0062": msgTxt = "折扣后，商品[{0}]价格低于进价！\n是否确定折扣?"; break;
                case "#0063": msgTxt = "已有部分付款,不能再整单折扣!"; break;
                case "#0064": msgTxt = "整单金额为0，无需折扣!"; break;
                case "#0065": msgTxt = "您没有整单折扣的权限!"; break;
                case "#0066": msgTxt = "整单折扣,请输入折扣(1-99)!"; break;
                case "#00661": msgTxt = "整单折扣"; break;
                case "#00662": msgTxt = "整单折让"; break;
                case "#0067": msgTxt = "当前已是结算状态，结算键无效!"; break;
                case "#0068": msgTxt = "请输入付款金额... ..."; break;
                case "#0069": msgTxt = "金额输入错误,请重新输入!"; break;
                // #0070 and #00701 both take the payment method in {0}. The longer key adds "or
                // disabled".
                case "#0070": msgTxt = "付款方式({0})不存在!"; break;
                case "#00701": msgTxt = "前台付款方式({0})不存在或已停用!"; break;
                case "#0071": msgTxt = "退货状态下不允许按储值卡键！扫描商品后按结算键即可!"; break;
                case "#00711": msgTxt = "没有设置储值卡类型，请到后台[会员管理]->[卡类设置]里设置储值卡类型！"; break;
                // {0} is the largest change allowed. The message asks for a new payment amount
                // rather than stating the change.
                case "#0072": msgTxt = "找零金额不能超过{0},请重新输入付款金额!"; break;
                case "#0073": msgTxt = "找零"; break;
                case "#0074": msgTxt = "支票付款"; break;
                case "#0075": msgTxt = "信用(银行)卡付款"; break;
                case "#0076": msgTxt = "购物券付款"; break;
                // The angle brackets around {0} are literal, so a method name "X" shows as "<X>".
                case "#0077": msgTxt = "取消<{0}>付款!"; break;
                case "#0078": msgTxt = "支票号:"; break;
                case "#0079": msgTxt = "卡号:"; break;
                case "#0080": msgTxt = "券号:"; break;
                case "#0081": msgTxt = "断网状态下,不能使用储值卡付款!"; break;
                case "#008101": msgTxt = "未启用储值消费功能!"; break;
                case "#0082": msgTxt = "编号为{0}的购物券已使用，请重新输入券号!"; break;
                case "#0083": msgTxt = "当前商品没有优惠券特价!"; break;
                case "#0084": msgTxt = "优惠券价为零，不能销售!"; break;
                case "#0085": msgTxt = "优惠券数量输入"; break;
                case "#0086": msgTxt = "数量:"; break;
                case "#0087": msgTxt = "操作取消!"; break;
                // Takes three arguments in order: row number, item code, new quantity. For
                // example, 2, "A01", 3 gives "将第2行货号为A01的商品数量修改为3。".
                case "#0088": msgTxt = "将第{0}行货号为{1}的商品数量修改为{2}。"; break;
                case "#0089": msgTxt = "退货数量不能大于原单数据！"; break;
                // {0} is the upper bound of the valid quantity range, and the lower bound 0.01 is
                // fixed in the text.
                case "#0090": msgTxt = "请正确输入数量值(0.01 - {0})！"; break;
                case "#0091": msgTxt = "当前商品为“电子秤商品”不能更改数量！"; break;
                case "#0092": msgTxt = "您没有减少数量权限！"; break;
                case "#0093": msgTxt = "当前系统设置为非称重商品禁止数量输入小数！"; break;
                case "#0094": msgTxt = "保存销售数据失败!系统将自动转为断网销售状态!!!"; break;
                case "#0095": msgTxt = "请注意!!!\r\n网络断开,转为断网销售!!!"; break;
                case "#0096": msgTxt = "销售数据保存失败!请联系系统管理员!!!"; break;
                case "#0097": msgTxt = "当前商品为赠品不能更改数量！"; break;
                case "#0098": msgTxt = "现付金额输入错误!"; break;
                case "#0099": msgTxt = "现付金额必须小于等于应付金额!"; break;
                case "#0100": msgTxt = "储值卡付款"; break;
                case "#01001": msgTxt = "储值卡余额查询"; break;
                case "#0101": msgTxt = "请输入付款金额和卡号!"; break;
                case "#0102": msgTxt = "取消当前储值卡付款"; break;
                case "#0103": msgTxt = "请确认付款信息!"; break;
                case "#0104": msgTxt = "当前储值卡退货"; break;
                case "#0105": msgTxt = "未设置远程数据库连接参数!"; break;
                case "#0106": msgTxt = "连接远程数据库失败!"; break;
                case "#0107": msgTxt = "付款金额输入错误!"; break;
                case "#0108": msgTxt = "请输入付款金额!"; break;
                case "#0109": msgTxt = "付款金额不允许大于{0},请重新输入!"; break;
                case "#0110": msgTxt = "请先输入卡号!"; break;
                case "#0111": msgTxt = "断网状态，操作取消!"; break;
                case "#0112": msgTxt = "储值卡不存在或者有效期不对!"; break;
                case "#0113": msgTxt = "当前卡不是储值卡，请插入储值卡!"; break;
                case "#0114": msgTxt = "已达到限制的消费次数,不能再消费!"; break;
                case "#0115": msgTxt = "当前储值卡处于{0}状态，不能使用!"; break;
                case "#0116": msgTxt = "当前储值卡密码不正确,请重新输入卡密码!"; break;
                // The case spans two source lines, but the text is one literal. #01171 drops the
                // reserve amount {1}, and #01172 keeps {1} but drops the question, so each needs a
                // different argument count.
                case "#0117": msgTxt = "当前储值卡余额为{0},不足消费！\r\n注: 储值卡留底金额为{1}，是否使用储值卡剩下余额付款？";
                    break;
                case "#01171": msgTxt = "当前储值卡余额为{0},不足消费！是否使用储值卡剩下余额付款？"; break;
                case "#01172": msgTxt = "当前储值卡余额为{0},不足消费！\r\n注: 储值卡留底金额为{1}"; break;
                // #0118 and #0119 both take the limit as {0} and the amount already spent as {1},
                // for the day and the month.
                case "#0118": msgTxt = "当前储值卡每日消费限额{0}元,今日已消费{1}元!"; break;
                case "#0119": msgTxt = "当前储值卡每月消费限额{0}元,本月已消费{1}元!"; break;
                case "#0120": msgTxt = "扣减储值卡金额失败!"; break;
                // Ends with \n, so any text appended to it starts on a new line. #0164, #0167,
                // #0176 and #0264 end the same way.
                case "#0121": msgTxt = "取商品数量时遇到错误，请重试！\n"; break;
                case "#0122": msgTxt = "储值卡充值失败!"; break;
                case "#0123": msgTxt = "正在连接总部数据库......"; break;
                case "#0124": msgTxt = "储值卡类型不确定!"; break;
                // Like #01251 and #01252, the \n\n leaves a blank line between the refusal and the
                // settings path.
                case "#01241": msgTxt = "储值卡类型不确定，不允许付款! \n\n 请在后台[会员管理] - [卡类设置]中进行设置！"; break;
                case "#0125": msgTxt = "系统中不支持当前的储值卡类型!"; break;
                case "#01251": msgTxt = "系统中不支持当前的储值卡类型！\n\n请在后台[会员管理] - [卡类设置]中进行设置！"; break;
                case "#01252": msgTxt = "系统中不支持当前的卡类型！\n\n请在后台[会员管理] - [卡类设置]中进行设置！"; break;
                case "#0126": msgTxt = "当前状态，退货键无效!"; break;
                case "#0127": msgTxt = "当前已有商品销售，不能退货."; break;
                // #00126 and #00127 differ from #0126 and #0127 only by a leading zero. They are
                // distinct keys for the exchange case, while the other two cover returns.
                case "#00126": msgTxt = "当前状态，换货键无效!"; break;
                case "#00127": msgTxt = "当前已有商品销售，不能换货."; break;
                case "#0128": msgTxt = "您没有退货操作权限!"; break;
                case "#0129": msgTxt = "退货授权"; break;
                case "#0130": msgTxt = "请问是否按单退货?"; break;
                case "#0131": msgTxt = "“单笔取消”授权！"; break;
                case "#0132": msgTxt = "放弃单笔取消！"; break;
                case "#0133": msgTxt = "是否进入商品取消状态？\n不进入则删除当前选中商品！\n请确认。"; break;
                case "#0134": msgTxt = "进入商品取消状态……"; break;
                case "#0135": msgTxt = "当前商品为条件组合促销，不能删除！"; break;
                case "#0136": msgTxt = "删除商品{0}个商品！"; break;
                case "#0137": msgTxt = "取消一笔付款，待付金额：{0}！"; break;
                case "#0138": msgTxt = "放弃整单取消！当前交易继续进行！"; break;
                case "#0139": msgTxt = "“整单取消”授权！"; break;
                case "#0140": msgTxt = "整单取消："; break;
                // Sits among #014x keys but is a separate five-digit key. Exact matching keeps it
                // from colliding with #0141.
                case "#00141": msgTxt = "取消换货!"; break;
                case "#0141": msgTxt = "请输入正确的退货单号!"; break;
                case "#0142": msgTxt = "销售单[{0}]不存在!"; break;
                case "#01421": msgTxt = "寄存号[{0}]查询不存在,请输入正确的寄存号!"; break;
                case "#0143": msgTxt = "销售单[{0}]不存在储值付款!\r\n不能使用储值卡退款!"; break;
                case "#0144": msgTxt = "销售单[{0}]已有过退货,不允许再次退货!"; break;
                case "#0145": msgTxt = "数量必须大于等于0.00!"; break;
                // The 01 suffix variants (#01461, #01471, #01541, #01561, #01581) repeat the
                // return wording for pick-up of stored goods with the same placeholders, so a row
                // number in {0} works for both.
                case "#0146": msgTxt = "第{0}行商品退货数量错误!\r\n退货数量不能大于原单销售数量!"; break;
                case "#01461": msgTxt = "第{0}行商品提货数量错误!\r\n提货数量不能大于寄存数量!"; break;
                case "#0147": msgTxt = "请输入正确的退货数量(数字)!"; break;
                case "#01471": msgTxt = "请输入正确的提货数量(数字)!"; break;
                case "#0148": msgTxt = "退货数量不能大于原单销售数量!"; break;
                case "#0149": msgTxt = "未读取到销售单[{0}]的商品数据!"; break;
                case "#0150": msgTxt = "现在开始退货..."; break;
                // #0151 to #0157 are bare column captions with no placeholders. Some repeat later
                // captions such as #0281 and #0284 word for word.
                case "#0151": msgTxt = "货号"; break;
                case "#0152": msgTxt = "品名"; break;
                case "#0153": msgTxt = "售价"; break;
                case "#0154": msgTxt = "退货数量"; break;
                case "#01541": msgTxt = "提货数量"; break;
                case "#0155": msgTxt = "小计金额"; break;
                case "#0156": msgTxt = "退货"; break;
                case "#01561": msgTxt = "提货"; break;
                case "#0157": msgTxt = "行号"; break;
                case "#0158": msgTxt = "第{0}行商品退货数量错误!\r\n退货数量不允许小于0.00"; break;
                case "#01581": msgTxt = "第{0}行商品提货数量错误!\r\n提货数量不允许小于0.00"; break;
                case "#0159": msgTxt = "按单退货开始..."; break;
                case "#0160": msgTxt = "整单取消完毕，继续开始新交易。"; break;
                case "#0161": msgTxt = "已有商品销售不允许切换柜台！"; break;
                case "#0162": msgTxt = "请输入柜台号！"; break;
                case "#0163": msgTxt = "柜台号{0}不存在！"; break;
                case "#0164": msgTxt = "检查柜台号时遇到错误：\n"; break;
                case "#0165": msgTxt = "请输入营业员编号！"; break;
                case "#0166": msgTxt = "营业员{0}不存在！"; break;
                case "#0167": msgTxt = "检查营业员信息时遇到错误：\n"; break;
                // The counter number in this text is literal, not a placeholder, so changing the
                // default counter would need a text change here.
                case "#0168": msgTxt = "请注意：柜台号设为默认的[9999]"; break;
                case "#0169": msgTxt = "输入柜号被取消！"; break;
                case "#0170": msgTxt = "当前柜台{0}"; break;
                case "#0171": msgTxt = "输入营业员被取消！"; break;
                case "#0172": msgTxt = "当前营业员："; break;
                case "#0173": msgTxt = "放弃开钱箱！"; break;
                case "#0174": msgTxt = "“开钱箱”授权！"; break;
                case "#0175": msgTxt = "现在在开钱箱..."; break;
                case "#0176": msgTxt = "挂单失败：\n"; break;
                case "#0177": msgTxt = "第{0}笔挂单，开始交易。"; break;
                case "#0178": msgTxt = "开始新的交易 *"; break;
                case "#0179": msgTxt = "是否确定删除所选挂单信息？"; break;
                case "#0180": msgTxt = "无商品挂过单或数据损坏！"; break;
                case "#0181": msgTxt = "调出挂单成功！"; break;
                // {0} is the salesperson on the held ticket and {1} the current one. The \n puts
                // the question on its own line.
                case "#0182": msgTxt = "挂单小票的营业员是[{0}]，当前营业员是[{1}]，\n请确认是否用当前营业员替换？";
                    break;
                case "#0183": msgTxt = "当前已有商品销售，查询交易查询键无效!"; break;
                case "#0184": msgTxt = "当前已交易查询键状态,按“结算”键返回销售!"; break;
                case "#0185": msgTxt = "您没有交易查询的操作权限!"; break;
                case "#01851": msgTxt = "您没有收银对账的操作权限!"; break;
                case "#0186": msgTxt = "查询交易授权"; break;
                case "#0187": msgTxt = "已无上一张销售单!"; break;
                case "#0188": msgTxt = "已无下一张销售单!"; break;
                case "#0189": msgTxt = "交易查询小票数据不存在或已退货!"; break;
                case "#0190": msgTxt = "输入的商品不属于[{0}]销售单，请重新输入!"; break;
                case "#0191": msgTxt = "商品是否按会员价(折扣)退货"; break;
                // {0} is the transaction number and {1} its time, inserted as string.Format
                // renders the object passed.
                case "#0192": msgTxt = "交易号：{0},交易时间：{1}，按任意键继续."; break;
                case "#0193": msgTxt = "开始新的交易......"; break;
                case "#0194": msgTxt = "恢复上次销售信息!"; break;
                case "#0195": msgTxt = "退出商品取消状态！"; break;
                case "#0196": msgTxt = "货号[{0}]的商品不存在，退出取消模式！"; break;
                case "#0197": msgTxt = "不存在要取消的商品！"; break;
                case "#0198": msgTxt = "成功取消商品{0}个。"; break;
                case "#0199": msgTxt = "原单是会员卡付款，不能再使用会员卡！"; break;
                case "#01991": msgTxt = "已有业务发生，不能再使用会员卡！"; break;
                case "#01992": msgTxt = "已部分付款，不能再使用会员卡！"; break;
                case "#01993": msgTxt = "是否取消当前会员的交易？"; break;
                // The underscore suffix keys #01993_1 and #01993_2 follow #01993 and are looked up
                // by their full names.
                case "#01993_1": msgTxt = "是否使用上次会员交易价格?"; break;
                case "#01993_2": msgTxt = "会员输入取消!"; break;
                // Asks a yes/no question whose answer selects the card type: yes means magnetic or
                // barcode, no means chip card.
                case "#01994": msgTxt = "请选择会员卡类型。\n是：磁卡或条码卡；\n否：IC卡。"; break;
                case "#01995": msgTxt = "请确认将会员卡插入到读卡器内！"; break;
                case "#01996": msgTxt = "未输入有效会员卡号。"; break;
                case "#019961": msgTxt = "未输入有效储值卡号。"; break;
                case "#01997": msgTxt = "已达到限制的消费次数,不能再消费！"; break;
                case "#01998": msgTxt = "折扣率不能大于1.00！"; break;
                case "#01999": msgTxt = "此卡是无效卡， 不能用作消费！"; break;
                case "#0200": msgTxt = "此卡是挂失卡， 不能用作消费！"; break;
                case "#02001": msgTxt = "此卡状态不正常，不能用作消费！"; break;
                // #02002 and #02003 are fragments. #02003 begins with a space so it can follow
                // other text directly, and #02004 builds the full line from four arguments.
                case "#02002": msgTxt = "无姓名"; break;
                case "#02003": msgTxt = " 类型："; break;
                case "#02004": msgTxt = "会员卡[{0}]{1} 类型：{2} 备注：{3}"; break;
                case "#02005": msgTxt = "享受会员价特价优惠。"; break;
                case "#02006": msgTxt = "享受会员特价优惠！"; break;
                case "#02007": msgTxt = "享受会员折扣优惠！折扣：{0}"; break;
                // #02008, #02009 and #02010 end with \n, so several of them joined in a row stay
                // on separate lines.
                case "#02008": msgTxt = "会员[{0}]享受优惠：{1}\n"; break;
                case "#02009": msgTxt = "会员[{0}]折扣优惠。\n"; break;
                case "#02010": msgTxt = "会员卡和储值卡不可以同时使用！\n"; break;
                case "#02011": msgTxt = "购物券券号[{0}],金额:{1}"; break;
                case "#02012": msgTxt = "人民币付款,金额:{0}"; break;
                case "#02013": msgTxt = "港币付款,金额:{0}"; break;
                case "#02014": msgTxt = "美元付款,金额:{0}"; break;
                case "#02015": msgTxt = "商品{0}没有合同，不能销售！"; break;
                case "#02016": msgTxt = "断网销售授权"; break;
                case "#02017": msgTxt = "您没有断网销售操作权限!"; break;
                case "#02018": msgTxt = "读取商品信息失败!系统将自动转为断网销售状态!!!"; break;
                case "#02019": msgTxt = "所选删除项不存在表中!"; break;
                case "#02020": msgTxt = "标准{0}不可以删除!"; break;
                case "#02021": msgTxt = "删除用户自定义{0}成功!"; break;
                // {0} appears twice. string.Format puts the same argument in both places, so one
                // value is enough.
                case "#02022": msgTxt = "删除用户自定义{0}失败，网络不通或该{0}不存在!"; break;
                case "#02023": msgTxt = "当前不是联网状态，不能进行删除操作!"; break;
                case "#02024": msgTxt = "你没有前台设置的权限"; break;
                case "#02025": msgTxt = "你还有挂单没有处理，请处理完后再退出程序!"; break;
                case "#02026": msgTxt = "开始付款!"; break;
                case "#02027": msgTxt = "助记码为{0}的商品数量太多，请选择其他方式输入!"; break;
                case "#02028": msgTxt = "当前商品的新售价为{0}"; break;
                // The % after {0} is plain text to string.Format, so 90 gives "90%".
                case "#02029": msgTxt = "当前商品按{0}%的原价销售"; break;
                case "#02030": msgTxt = "整单商品按{0}%的原价销售"; break;
                case "#02031": msgTxt = "充值金额输入错误!"; break;
                case "#02032": msgTxt = "请输入充值金额!"; break;
                case "#02033": msgTxt = "充值金额超过最大充值金额！"; break;
                case "#02034": msgTxt = "未输入有效储值卡号。"; break;
                case "#02035": msgTxt = "当前储值卡金额为零，请先充值！"; break;
                case "#02036": msgTxt = "暂无新公告！"; break;
                // {0} and {1} are the two sides of the ratio, separated by a full-width colon.
                // #02038 takes one amount in {0}.
                case "#02037": msgTxt = "按照付款比例您已不能再使用积分付款！\r\n请到后台【会员】->【业务设置】->【积分付款按金额比例：{0}：{1}】中进行设置。"; break;
                case "#02038": msgTxt = "按照手工抹零金额设置您不能再使用抹零付款！\r\n请到后台【零售】->【销售设置】->【业务规则设置】->【手工抹零不允许超过{0}元】中进行设置。"; break;
                case "#0201": msgTxt = "后台数据库版本为：{0}\n建议升级到2011年以后的版本。\n继续使用可能导致严重数据错误, 是否继续？"; break;
                case "#0202":
                    // {0} receives the address of this machine. The text ends with the menu path
                    // where the station is to be registered.
                    msgTxt = "本机IP:{0}尚未在后台指定当前收银机的POS机号！\n   请与管理员联系。\n在“零售管理->POS登记”中增加POS机。"; break;
                case "#0203":
                    // {0} is a file path. The section name and the key=value line are literal text
                    // and hold no format braces.
                    msgTxt = "本机IP地址无效，请手工在文件\n{0}的[pos]小节中编辑cashno=xx这一行，\nxx为你准备赋值的收银台号，不要使用99。"; break;
                case "#0204": msgTxt = "机号为{0}的收银机异常退出或重复登录，请确认是否继续？"; break;
                case "#0205":
                    msgTxt = "当前分部类型为POS分部，\n请先在“设置--收银操作选项设置”中设置前台的出货仓库！"; break;
                case "#0206": msgTxt = "班次信息设置不正确！"; break;
                // #0207 and #02071 both take the last-use time {0} and the current time {1}. They
                // differ only in the sentence before the closing question.
                case "#0207": msgTxt = "当前系统日期可能有错误：\n上次使用时间为：{0} \n本机当前时间为：{1}\n请调整本机时间后再继续！\n是否继续？"; break;
                case "#02071": msgTxt = "当前系统日期可能有错误：\n上次使用时间为：{0} \n本机当前时间为：{1}\n请确认本机时间是否符合当前时间后再继续！\n是否继续？"; break;
                case "#0208": msgTxt = "不能进入，请与软件供应商联系！"; break;
                case "#0209": msgTxt = "系统库结构与初始化数据不完整，请确定是否以管理员身份运行本系统。"; break;
                // Takes three arguments: the server kind, the client kind, and the kind of client
                // to install. #0211 to #0214 hold the kind names, with #0212 and #0213 identical.
                case "#0210": msgTxt = "客户端连锁属性与服务器不一致！\n服务器是[{0}]，客户端是[{1}]。\n请安装[{2}]的客户端！";
                    break;
                case "#0211": msgTxt = "分店"; break;
                case "#0212": msgTxt = "总部/单店"; break;
                case "#0213": msgTxt = "总部/单店"; break;
                case "#0214": msgTxt = "连锁分部"; break;
                case "#0215": msgTxt = "机构编码：“{0}”格式不正确，请重新安装POS程序！"; break;
                case "#0216": msgTxt = "您使用的[{0}]系统超过了用户数限制：{1}!"; break;
                case "#0218": msgTxt = "找零:"; break;
                case "#0219": msgTxt = "折合人民币找零:"; break;
                // The printer and customer-display messages that follow put either a port in {0}
                // (#0221, #0223, #0225, #0244) or a device name in {0} (#0222, #0234, #0242,
                // #0245), the latter shown in literal angle brackets.
                case "#0221": msgTxt = "打印机打开失败!系统不支持端口为{0}的打印机!"; break;
                case "#0222": msgTxt = "读取打印机<{0}>信息失败!"; break;
                case "#0223": msgTxt = "打印机打开失败!端口{0}打不开!"; break;
                case "#0224": msgTxt = "请注意: 未指定Windows驱动打印机名称!"; break;
                case "#0225": msgTxt = "钱箱端口{0}打不开!"; break;
                case "#0226": msgTxt = "整单取消收银员："; break;
                case "#0227": msgTxt = "金额：{0}  收银台号：{1}"; break;
                case "#0228": msgTxt = "===挂单凭证==="; break;
                case "#0229": msgTxt = "第{0}笔挂单 时间：{1}"; break;
                case "#02291": msgTxt = "输入不完整，请重新输入！"; break;
                case "#02292": msgTxt = "初始化配置文件保存成功！"; break;
                case "#02293": msgTxt = "注册表[{0}]不存在，请检查后台系统是否安装！"; break;
                case "#02294": msgTxt = "Pos型分店机构编码不可以为空！"; break;
                case "#0230": msgTxt = "网络“连通”状态下才可以增加打印机!"; break;
                case "#0231": msgTxt = "网络“连通”状态下才可以修改打印机参数!"; break;
                case "#0232": msgTxt = "请选择打印机后，再做“修改”!"; break;
                case "#0233": msgTxt = "请输入打印机名称后再保存!"; break;
                case "#0234": msgTxt = "打印机<{0}>已存在，不能重复增加!"; break;
                case "#0235": msgTxt = "串口打印机印必须指定端口波特率!"; break;
                case "#0236": msgTxt = "保存失败!"; break;
                case "#0237": msgTxt = "保存成功!"; break;
                case "#0238": msgTxt = "网络“连通”状态下才可以增加客显!"; break;
                case "#0239": msgTxt = "请选择客显后，再做“修改”!"; break;
                case "#0240": msgTxt = "网络“连通”状态下才可以修改客显参数!"; break;
                case "#0241": msgTxt = "请输入客显名称后再保存!"; break;
                case "#0242": msgTxt = "客显<{0}>已存在，不能重复增加!"; break;
                case "#0243": msgTxt = "请指定客显通迅波特率再保存!"; break;
                case "#0244": msgTxt = "打开客显失败!端口{0}打不开!"; break;
                case "#0245": msgTxt = "读取客显<{0}>信息失败!"; break;
                case "#0246": msgTxt = "请先选择打印机名称型号再测试."; break;
                case "#0247": msgTxt = "请先选择打印端口再测试."; break;
                case "#0248": msgTxt = "请先选择钱箱端口再测试!"; break;
                case "#0249": msgTxt = "请先选择客显名称型号再测试!"; break;
                case "#0250": msgTxt = "请先选择客显端口再测试!"; break;
                case "#0251": msgTxt = "前台管理"; break;
                case "#0252": msgTxt = "当前系统时间："; break;
                // {0} names the operator who locked the station. The text asks for that operator's
                // password.
                case "#0253": msgTxt = "本机已经由收银员（{0}）锁定，如需解锁，输入该操作员密码。"; break;
                case "#0254": msgTxt = "警告：你将进入系统[培训状态]，该状态将不记录销售数据！"; break;
                case "#0255": msgTxt = "[培训状态]"; break;
                case "#0256": msgTxt = "退出"; break;
                case "#0257": msgTxt = "请正确输入4位收银员编码！"; break;
                case "#0258": msgTxt = "此收银员已经登录,请重新输入收银员编号!"; break;
                case "#0259": msgTxt = "编号无效，重输收银员编号！"; break;
                case "#0260": msgTxt = "试图以非法口令登录3次以上，系统拒绝进入！"; break;
                case "#0261": msgTxt = "试图以非法口令登录3次以上，系统将关闭！"; break;
                case "#0262": msgTxt = "口令错误，重新输入口令！"; break;
                case "#02621": msgTxt = "当前操作员已停用，不能登录"; break;
                case "#0263": msgTxt = "操作员[{0}]非当前分店收银员，不能登录！"; break;
                case "#0264": msgTxt = "验证收银员信息出错：\n"; break;
                // #0265 to #0267 describe the shift number's shape in words: 9 characters, the
                // first 8 a date of today or yesterday, and a last digit from 1 to 4. Nothing in
                // this table checks input against it.
                case "#0265": msgTxt = "班次号的长度为9位，请重新输入！"; break;
                case "#02651": msgTxt = "班次不能为空，请选择所需班次！"; break;
                case "#0266": msgTxt = "班次号的前8位为日期且只能为昨天或今天，请重新输入！"; break;
                case "#0267": msgTxt = "班次号的只能为[1-4]，请重新输入！"; break;
                case "#0268": msgTxt = "本班收银结束，是否退出？"; break;
                // {0} is placed inside the yes option's description. The \n and the leading spaces
                // lay out the two options on separate indented lines.
                case "#0269": msgTxt = "本班收银结束，是否退出？\n  <是>--[{0}] 退出系统\n  <否>--收银员换班重新登录"; break;
                case "#02691": msgTxt = "系统进入屏保状态，请解锁！"; break;
                case "#0270": msgTxt = "换班退出"; break;
                case "#0271": msgTxt = "登录系统"; break;
                case "#0272": msgTxt = "更新本地文件出错！"; break;
                case "#0273": msgTxt = "您没有信息查询权限!"; break;
                case "#02731": msgTxt = "信息查询!"; break;
                case "#02732": msgTxt = "您没有库存查询权限!"; break;
                case "#02733": msgTxt = "库存查询!"; break;
                case "#02734": msgTxt = "您没有会员查询权限!"; break;
                case "#02735": msgTxt = "会员查询!"; break;
                case "#0274": msgTxt = "订金支付"; break;
                case "#02741": msgTxt = "单号："; break;
                case "#02742": msgTxt = "时间："; break;
                case "#02743": msgTxt = "仓库："; break;
                case "#02744": msgTxt = "金额："; break;
                case "#0275": msgTxt = "备注信息："; break;
                case "#0276": msgTxt = "工作状态：练习！"; break;
                case "#0277": msgTxt = "收银机："; break;
                case "#0278": msgTxt = "收银员："; break;
                case "#0279": msgTxt = "营业员："; break;
                case "#0280": msgTxt = "柜台号："; break;
                case "#0281": msgTxt = "货号"; break;
                case "#0282": msgTxt = "货号/品名"; break;
                case "#0283": msgTxt = "货号/品名/单位"; break;
                case "#0284": msgTxt = "品名"; break;
                case "#0285": msgTxt = "单价"; break;
                case "#0286": msgTxt = "数量"; break;
                case "#0287": msgTxt = "小计"; break;
                case "#0288": msgTxt = "原价:"; break;
                case "#0289": msgTxt = "... 打印 ..."; break;
                case "#0290": msgTxt = "打印完毕。"; break;
                case "#02901": msgTxt = "小票重打印"; break;
                case "#0291": msgTxt = "数量:"; break;
                case "#0292": msgTxt = "件数:"; break;
                case "#0293": msgTxt = "折让金额:"; break;
                case "#0294": msgTxt = "合计:"; break;
                case "#0295": msgTxt = "原价总计:"; break;
                case "#0296": msgTxt = "特价折让:"; break;
                case "#0297": msgTxt = "退货款项:"; break;
                case "#0298": msgTxt = "付款:"; break;
                case "#0299": msgTxt = "储值卡余额:"; break;
                case "#0300": msgTxt = "卡号:"; break;
                case "#02951": msgTxt = "实收金额:"; break;
                case "#02952": msgTxt = "序列号:"; break;
                case "#0301": msgTxt = "开始进入系统"; break;
                case "#0302": msgTxt = "收银员：{0} 时间：{1}"; break;
                case "#0303": msgTxt = "当前收银员没有<{0}>权限，请输入授权。"; break;
                // The hyphen is part of the key, so "#0303-1" must be passed exactly. It takes the
                // same {0} permission name as #0303.
                case "#0303-1": msgTxt = "当前收银员<{0}>权限额度不足，请输入其他授权。"; break;
                case "#0304": msgTxt = "卡号位数不正确，请重新刷卡！"; break;
                case "#0305": msgTxt = "不是有效的收银员！"; break;
                case "#0306": msgTxt = "口令错误，重新输入口令！"; break;
                case "#0307": msgTxt = "请输入收银员口令！"; break;
                case "#0308": msgTxt = "授权人没有此权限！"; break;
                // {0} follows a line break, so the error detail appears below the fixed request.
                // #0311 and #0312 do the same.
                case "#0309": msgTxt = "检查授权人权限时遇到以下错误，请与管理员联系！\n{0}"; break;
                case "#0310": msgTxt = "会员："; break;
                case "#03101": msgTxt = "会员姓名："; break;
                case "#0311": msgTxt = "处理流水号文件失败！\n向系统管理员联系解决问题。\n{0}"; break;
                case "#0312": msgTxt = "警告：获得流水号失败！原因：\n{0}\n请向系统管理员联系解决问题。"; break;
                case "#0313": msgTxt = "只能在正常销售状态下且无商品销售时，才退出收银状态！"; break;
                case "#0314": msgTxt = "会员积分："; break;
                case "#0315": msgTxt = "本次积分："; break;
                case "#0316": msgTxt = "可用次数："; break;
                case "#03161": msgTxt = "有效日期："; break;
                case "#0317": msgTxt = "已经达到最大挂单数量限制，不能再挂单。"; break;
                case "#0318": msgTxt = "断网状态下，不能修改设置。"; break;
                case "#0319": msgTxt = "系统设置修改成功！"; break;
                case "#0320": msgTxt = "您没有POS设置的权限。"; break;
                case "#0321": msgTxt = "退货"; break;
                case "#0322": msgTxt = "赠送"; break;
                case "#0323": msgTxt = "单笔折扣"; break;
                case "#0324": msgTxt = "整单折扣"; break;
                case "#0325": msgTxt = "现金收支"; break;
                case "#0326": msgTxt = "整单取消"; break;
                case "#0327": msgTxt = "收银对账"; break;
                case "#0328": msgTxt = "挂单"; break;
                case "#0329": msgTxt = "单笔取消"; break;
                case "#0330": msgTxt = "交易议价"; break;
                case "#0331": msgTxt = "交易查询"; break;
                case "#0332": msgTxt = "开钱箱"; break;
                case "#0333": msgTxt = "前台设置"; break;
                case "#0334": msgTxt = "前台系统管理"; break;
                case "#0335": msgTxt = "上传商品信息"; break;
                case "#0336": msgTxt = "信息查询"; break;
                case "#0337": msgTxt = "更改交易仓库"; break;
                case "#0338": msgTxt = "补打印小票"; break;
                case "#0339": msgTxt = "减少数量"; break;
                case "#0340": msgTxt = "换货"; break;
                case "#0341": msgTxt = "冲减积分"; break;
                case "#0342": msgTxt = "未知"; break;
                case "#0343": msgTxt = "整单销售金额由：{0} 改为：{1}"; break;
                case "#0344": msgTxt = "返回销售状态！"; break;
                case "#0345": msgTxt = "该商品[{0}]已经设置商品自定义快捷键！"; break;
                case "#0346": msgTxt = "该快捷键[{0}]已被使用，请选择其他按键！"; break;
                case "#0347": msgTxt = "数字按键不可使用，请选择其他按键！"; break;
                case "#0348": msgTxt = "输入收银员编码位数不正确，请重新输入！"; break;
                case "#0349": msgTxt = "断网销售"; break;
                // Begins with \n, so appending it to other text starts it on a fresh line.
                case "#0350": msgTxt = "\n打印机初始化遇到问题，将无法正常使用，请检查打印机设置是否正确。"; break;
                case "#0351": msgTxt = "{0}：今天是你的生日，祝您生日快乐!"; break;
                case "#0352": msgTxt = "需要至少输入一个查询条件！"; break;
                case "#0353": msgTxt = "该会员号不存在！"; break;
                case "#0354": msgTxt = "请输入冲减积分的会员卡号！"; break;
                case "#0355": msgTxt = "礼品兑换积分不等于冲减积分，请纠正！"; break;
                case "#0356": msgTxt = "积分必须大于零！"; break;
                case "#0357": msgTxt = "卡失效或超过使用期！"; break;
                case "#0358": msgTxt = "冲减的积分超过结余积分！"; break;
                case "#0359": msgTxt = "输入积分不正确！"; break;
                case "#03591": msgTxt = "积分冲减成功！"; break;
                case "#03592": msgTxt = "积分冲减失败！"; break;
                case "#0360": msgTxt = "只能在正常销售状态下且无商品销售时，才允许锁屏！"; break;
                case "#0361": msgTxt = "备注信息:"; break;
                case "#0362": msgTxt = "请输入会员卡号！"; break;
                case "#0440": msgTxt = "请确认将IC卡放到读卡区(或将IC卡插入读卡器)！"; break;
                case "#0441": msgTxt = "读卡器参数未设置！"; break;
                // Takes three arguments: card, amount paid, remaining balance.
                case "#0442": msgTxt = "储值卡<{0}>付款{1},余额:{2}"; break;
                case "#0443": msgTxt = "确认密码不正确!"; break;
                case "#0444": msgTxt = "新密码不能为空!"; break;
                case "#0445": msgTxt = "修改密码失败!"; break;
                case "#0446": msgTxt = "修改密码成功!"; break;
                case "#0447": msgTxt = "原卡密码不正确!"; break;
                case "#0448": msgTxt = "电话:"; break;
                case "#0449": msgTxt = "地址："; break;
                // Placed between #0449 and #04502, ahead of #0450. Its text matches #0275, and it
                // is a distinct key from #0450, which follows.
                case "#04501": msgTxt = "备注信息："; break;
                case "#04502":
                    msgTxt = "原单中没有使用储值卡付款，不允许退款到储值卡！";
                    break;
                case "#04503":
                    // {0} is the number of stored-value payments on the original ticket and {1}
                    // the refunds already made. #04504 takes the same pair but ends by explaining
                    // what confirm and cancel do.
                    msgTxt = "原单中使用了{0}次储值卡付款，本单已经使用了{1}次储值卡退款。\r\n\r\n不允许再次退款到储值卡！";
                    break;
                case "#04504":
                    msgTxt = "原单中使用了{0}次储值卡付款，本单已经使用了{1}次储值卡退款。\r\n\r\n注：一单中如果一个卡付款多次则将会进行金额合计退回到储值卡。\r\n\r\n点击【确定】进行退款到储值卡，\r\n\r\n点击【取消】返回结算界面。";
                    break;
                case "#04505":
                    msgTxt = "原单储值卡付款金额大于当前退款金额，不允许退款到储值卡！";
                    break;
                case "#0450": msgTxt = "读写器参数初始失败!"; break;
                case "#0451": msgTxt = "读写器参数未初始!"; break;
                case "#0452": msgTxt = "初始读写器失败!"; break;
                case "#0453": msgTxt = "载入密码失败!"; break;
                // {0} is appended right after the text with no separator, so any spacing must come
                // with the argument.
                case "#0454": msgTxt = "寻卡失败，请将卡放置到刷卡区域{0}"; break;
                case "#0455": msgTxt = "验证卡密码失败!"; break;
                case "#0456": msgTxt = "读卡号失败!"; break;
                case "#0457": msgTxt = "写卡号失败!"; break;
                case "#0458": msgTxt = "验证写卡数据失败!"; break;
                case "#0459": msgTxt = "读卡密码失败!"; break;
                case "#0460": msgTxt = "要写的卡号与卡的卡号不一致，不能修改!"; break;
                case "#0461": msgTxt = "写卡密码失败!"; break;
                case "#0462": msgTxt = "读卡金额失败!"; break;
                case "#0463": msgTxt = "写卡金额失败!"; break;
                case "#0464": msgTxt = "制卡更改读写密码失败!"; break;
                case "#0465": msgTxt = "还原出厂读写密码失败!"; break;
                case "#0466": msgTxt = "上传交易数据..."; break;
                case "#0467": msgTxt = "存在付款数据，但找不到商品流水数据！"; break;
                case "#0468": msgTxt = "数据上传时遇到错误："; break;
                case "#0469": msgTxt = "上传系统日志失败："; break;
                case "#0470": msgTxt = "下传收银员信息..."; break;
                case "#0471": msgTxt = "下传柜台信息..."; break;
                case "#0472": msgTxt = "下传POS功能键设置..."; break;
                case "#0473": msgTxt = "下传POS后台设置..."; break;
                case "#0474": msgTxt = "下传商品信息..."; break;
                case "#0475": msgTxt = "下传特价信息..."; break;
                // #047A sits among the numbered download steps. The steps from #0470 to #0489,
                // #0564, #040A to #040D and #0401 are progress lines without placeholders, except
                // none take arguments at all.
                case "#047A": msgTxt = "下传促销规则..."; break;
                case "#0476": msgTxt = "下传机构价格信息..."; break;
                case "#0477": msgTxt = "下传会员卡类别..."; break;
                case "#0478": msgTxt = "下传会员卡类别折扣信息..."; break;
                case "#0479": msgTxt = "下传会员卡信息..."; break;
                case "#0480": msgTxt = "下传付款方式信息..."; break;
                case "#0481": msgTxt = "下传仓库信息..."; break;
                case "#0482": msgTxt = "下传商品类别信息..."; break;
                case "#0483": msgTxt = "下传条码信息..."; break;
                case "#0484": msgTxt = "下传商品组合信息..."; break;
                case "#0485": msgTxt = "下传营业员信息..."; break;
                // The error detail is not part of this text, so it has to be appended after the
                // colon.
                case "#0486": msgTxt = "下载过程种遇到错误："; break;
                case "#0487": msgTxt = "下传打印机信息..."; break;
                case "#0488": msgTxt = "下传客显信息..."; break;
                case "#0489": msgTxt = "下传系统公告..."; break;
                case "#040A": msgTxt = "完成..."; break;
                case "#040B": msgTxt = "数据传输断点错误!"; break;
                case "#040C": msgTxt = "更新传输断点失败!"; break;
                case "#040D": msgTxt = "系统初始化..."; break;
                case "#0401": msgTxt = "缓存商品档案..."; break;
                case "#0490": msgTxt = "请输入收银员当前密码！"; break;
                case "#0491": msgTxt = "请输入新密码！"; break;
                case "#0492": msgTxt = "请输入重复新密码！"; break;
                case "#0493": msgTxt = "两次输入新密码不一致，请重新输入新密码！"; break;
                case "#0494": msgTxt = "输入原密码错误，请重新输入！"; break;
                case "#0495": msgTxt = "更新密码失败,请稍候重试！"; break;
                case "#0496": msgTxt = "收银员密码已经更新，请保管好新密码！"; break;
                case "#0497": msgTxt = "密码过长，请修改"; break;
                case "#0498": msgTxt = "安装数据库"; break;
                case "#0499": msgTxt = "正在连接本地服务器"; break;
                case "#0500": msgTxt = "收银对账单"; break;
                case "#0501": msgTxt = "对账时间："; break;
                case "#0502": msgTxt = "至"; break;
                case "#0503": msgTxt = "查询(F3)"; break;
                case "#0504": msgTxt = "返回(Esc)"; break;
                case "#0505": msgTxt = "打印对账单后开钱箱(F5)"; break;
                case "#0506": msgTxt = "本机尚有断网销售的数据未上传，请上传数据后再做对账操作！"; break;
                case "#0507": msgTxt = "交班(F4)"; break;
                case "#0508": msgTxt = "打印(F2)"; break;
                case "#0509": msgTxt = "没有收银数据需要对账!"; break;
                case "#0510": msgTxt = "自上次对账(截止:{0})后无收银数据！"; break;
                // {0} and {1} are the start and end of the period. The text mixes \r\n and \n and
                // ends with \r\n.
                case "#0511": msgTxt = "对账时间段：{0}～{1}\r\n\r\n并请确认断网销售数据已上传到后台数据库，否则断网销售数据将忽略不被统计，\n是否确认对账？\r\n"; break;
                case "#0512": msgTxt = "操作成功！"; break;
                case "#0513": msgTxt = "网络断开不能对账！"; break;
                case "#0514": msgTxt = "交班对账开钱箱"; break;
                // {0} is the count of held tickets not yet handled.
                case "#0515": msgTxt = "当前收银员还有{0}挂单未处理，请先对挂单进行处理后再继续。"; break;
                case "#0516": msgTxt = "只能在正常销售状态下且无商品销售时才能进行交班操作。"; break;
                case "#0517": msgTxt = "离线状态，不能使用库存查询!"; break;
                case "#0518": msgTxt = "离线状态，不能使用会员查询!"; break;
                case "#0519": msgTxt = "你没有冲减积分的权限！"; break;
                case "#0520": msgTxt = "密码不正确，请输入正确密码！"; break;
                case "#0521": msgTxt = "付款金额不允许大于充值金额，请重新输入！"; break;
                case "#05211": msgTxt = "储值优惠率[{0}]，超过当前操作员最低储值优惠率[{1}]！"; break;
                case "#0522": msgTxt = "没有需要重复录入的交易数据！"; break;
                case "#0523": msgTxt = "离线状态，不能使用商品查询!"; break;
                case "#0524": msgTxt = "你没有系统管理的权限！"; break;
                case "#0525": msgTxt = "离线状态，不能使用系统管理!"; break;
                case "#0526": msgTxt = "输入格式有问题"; break;
                case "#0527": msgTxt = "日志不存在或给其他程序打开"; break;
                case "#0528": msgTxt = "请输入日期选择日志再删除"; break;
                case "#0529": msgTxt = "日志删除成功"; break;
                case "#0530": msgTxt = "POS打印日志不存在或给其他程序打开"; break;
                case "#0531": msgTxt = "请输入日期选择POS打印日志再删除"; break;
                case "#0532": msgTxt = "POS打印日志删除成功"; break;
                case "#0533": msgTxt = "请输入正确的操作口令"; break;
                case "#0534": msgTxt = "警告：\n\n执行该操作将删除当前数据库中的商品基本信息。\n请确认是否继续?\n"; break;
                case "#0535": msgTxt = "不可以在断网下执行商品上传操作！"; break;
                case "#0536": msgTxt = "上传商品信息成功！"; break;
                case "#0537": msgTxt = "断网下不可以上传....."; break;
                case "#0538": msgTxt = "正在获取本地文件信息....."; break;
                case "#0539": msgTxt = "本地数据为空时不上传....."; break;
                case "#0540": msgTxt = "正在删除类别信息表....."; break;
                case "#0541": msgTxt = "正在插入类别信息"; break;
                case "#0542": msgTxt = "正在删除商品信息表"; break;
                case "#0543": msgTxt = "上传断网销售数据......"; break;
                case "#0544": msgTxt = "执行传输更新存储过程....."; break;
                case "#0545": msgTxt = "更新会员积分....."; break;
                case "#0546": msgTxt = "你没有上传商品信息的权限！"; break;
                case "#0547": msgTxt = "收银员编码不包括汉字或全角！"; break;
                case "#0548": msgTxt = "如果想关闭此提示，请在前台营业设置-->收银参数设置-->安全 中关闭‘启动后台服务器更新’！"; break;
                case "#0549": msgTxt = "您没有赠送的操作权限!"; break;
                case "#0550": msgTxt = "备注:"; break;
                case "#0551": msgTxt = "赠送"; break;
                case "#0552": msgTxt = "必须在正常销售状态并已有商品项下，才能使用赠送键赠送所选商品！"; break;
                case "#0553": msgTxt = "请输入商品，再使用赠送键赠送所选商品！"; break;
                case "#0554": msgTxt = "赠送商品[{0}]，数量[{1}]"; break;
                case "#0555": msgTxt = "更换交易仓库不应该和现在仓库相同!"; break;
                case "#0556": msgTxt = "确认将当前交易仓库切换至仓库[{0}]吗?"; break;
                case "#0557": msgTxt = "您没有更换交易仓库的操作权限!"; break;
                case "#0558": msgTxt = "更换交易仓库"; break;
                case "#0559": msgTxt = "当前存在商品销售，不能修改此次交易的仓库信息！"; break;
                case "#0560": msgTxt = "您的零钱包中存有零钱[{0}]，是否用零钱包付款？"; break;
                case "#0561": msgTxt = "是否将零钱存进零钱包中?"; break;
                case "#0562": msgTxt = "请正确输入分店编码！"; break;
                case "#0563": msgTxt = "连接的数据库无此分店，请确认分店编号是否正确！"; break;
                // A letter-suffixed key like #047A. It must be matched in upper case.
                case "#056A": msgTxt = "您好，您尚未登记本机的POS机号!\r\n请在后台[分店销售]->[登记机器号]登记！"; break;
                case "#0564": msgTxt = "下传销售参数..."; break;
                case "#0565": msgTxt = "离线状态，不能使用密码修改!"; break;
                case "#0566": msgTxt = "手工促销"; break;
                case "#0567": msgTxt = "您没有手工促销的操作权限!"; break;
                case "#0568": msgTxt = "手工促销授权"; break;
                case "#0569": msgTxt = "断网状态下，交易查询不可使用!"; break;
                case "#0570": msgTxt = "已启用礼券有效性检测，断网时不能使用礼券（购物券）功能！"; break;
                case "#0571": msgTxt = "锁屏状态，请收银员先解屏后再退出！"; break;
                case "#0572": msgTxt = "商品[{0}]已优惠，不可以改价!"; break;
                // {0} is the item and {1} the operation that is refused, so one key serves several
                // operations.
                case "#0572_1": msgTxt = "商品[{0}]已赠送，不可以{1}!"; break;
                case "#0573": msgTxt = "分店: "; break;
                case "#0574": msgTxt = "本系统已经期，请联系商家注册产品！"; break;
                case "#0575": msgTxt = "请输入查询商品编码！ "; break;
                case "#0576": msgTxt = "付款金额不可以为零，请重新输入！"; break;
                case "#0577": msgTxt = "找不到服务器配置文件，请手动配置服务器地址！"; break;
                case "#0578": msgTxt = "请输入分店编号！"; break;
                case "#0579": msgTxt = "断网状态下不能使用积分付款功能！"; break;
                case "#0580": msgTxt = "请输入查询条件！ "; break;
                // Three-digit keys such as #701 are distinct from any four-digit key. "#701" and
                // "#0701" would never match each other.
                case "#701": msgTxt = "您好，请您联系管理员：\r\n\r\n在【iShop后台系统->分店销售->分店POS机认证】功能中审核此POS机。\r\n\r\n否则不能连网销售！"; break;
                case "#702": msgTxt = "您好，请您联系管理员：\r\n\r\n在【iShop后台系统->分店销售->分店POS机认证】功能中审核此POS机。\r\n\r\n再[确定]开始数据下传！"; break;
                case "#703": msgTxt = "当前POS机认证失败！"; break;
                case "#704": msgTxt = "同步服务器时间失败，是否继续销售？"; break;
                // #705 and #706 take the same two times. #705 uses \r\n and ends in a question,
                // while #706 is one line with no question.
                case "#705": msgTxt = "最后一笔业务时间：{0}\r\n本系统的当前时间：{1}\r\n\r\n时间存在异常，是否退出系统 -> 修改时间？"; break;
                case "#706": msgTxt = "最后一笔业务时间：{0} 本系统的当前时间：{1} 时间存在异常"; break;
                case "#707": msgTxt = "数据下载过程中出现异常，是否重新下载？"; break;
                case "#708": msgTxt = "连接服务器失败，转入断网销售！"; break;
                case "#709": msgTxt = "连接服务器失败，请核查服务器地址是否正确！"; break;
                case "#710": msgTxt = "您好，系统活动用户已经超过许可证数量！\r\n\r\n若要增加服务点数，请联系供应商【购买】或【开放】增加服务点数。"; break;
                case "#711": msgTxt = "POS机未登记在线，不能使用该功能！"; break;
                case "#712": msgTxt = "当前版本为演示版！"; break;
                case "#780": msgTxt = "您好，今天是您的生日，祝您生日快乐！"; break;
                case "#781": msgTxt = "当前储值卡密码不正确，请重新输入卡密码！"; break;
                // {0} is the member and {1} the stored birthday value. The text ends with the
                // settings path where both are to be corrected.
                case "#782": msgTxt = "会员【{0}】公历设置为农历，但其生日设置为【{1}】。请在后台【会员】->【会员档案】->【基本信息】->【生日】及【公历】中进行重新设置。"; break;
                case "#783": msgTxt = "系统断网，无法正常订货，请检查网络！"; break;
                case "#784": msgTxt = "数据下载过程中出现异常且重新下载的次数已经3次，是否需要删除前台基础数据重新全部下载基础档案？"; break;
                case "#801": msgTxt = "商品[{0}]备注信息"; break;
                case "#802": msgTxt = "当前商品的备注为{0}"; break;
                case "#803": msgTxt = "退货商品[{0}]超过了[{1}]销售单已销售的数量，\r\n请重新输入!"; break;
                // #804 takes a branch and a station number. #805 takes only the station number,
                // because the branch is the current one.
                case "#804": msgTxt = "该台POS机的MAC地址已被分店[{0}]的pos机号[{1}]绑定，请联系管理员!"; break;
                case "#805": msgTxt = "该台POS机的MAC地址已被该分店的pos机号[{0}]绑定，请联系管理员!"; break;
                case "#806": msgTxt = "该分店该POS机号已绑定了一个MAC地址，\r\n请在【iShop后台系统->分店销售->分店POS机认证】功能中解绑该POS机号，\r\n再启用该POS机的MAC地址!"; break;
                case "#807": msgTxt = "当前POS机所属的分店编码[{0}]不正确，请联系管理员!"; break;
                case "#808": msgTxt = "该台POS机还未绑定或可能已解绑，请重新登录！"; break;
                case "#809": msgTxt = "该商品不支持前台赠送！"; break;
                case "#810": msgTxt = "不是按单退货，不能使用储值卡退货!"; break;
                case "#811": msgTxt = "销售单[{0}]不存在积分付款!\r\n不能使用积分退货!"; break;
                case "#812": msgTxt = "不是按单退货，不能使用积分退货!"; break;
                case "#813": msgTxt = "培训模式下，{0}不可用"; break;
                case "#814": msgTxt = "此卡已过期"; break;
                case "#815": msgTxt = "该单[{0}]是退货单，不能退货！"; break;
                // #901 to #903 are placed before #900. #903 lists the allowed items in {0} after a
                // \n.
                case "#901": msgTxt = "该劵只限于[{0}]门店使用，无法使用该券！"; break;
                case "#902": msgTxt = "销售商品[{0}]不在礼券可用类别范围内，无法使用该券！"; break;
                case "#903": msgTxt = "当前销售商品不在礼券限定单品内，无法使用该券！\n限定单品：{0}"; break;
                case "#900": msgTxt = "取消客户订货状态，进入销售状态!"; break;
                case "#9001": msgTxt = "进入客户订货状态!"; break;
                case "#9002": msgTxt = "当前已有商品在销售，不允许进入客户订货状态!"; break;
                case "#9003": msgTxt = "当前已是客户订货状态!"; break;
                case "#9004": msgTxt = "取消客户订货状态，进入客户取货状态!"; break;
                case "#9005": msgTxt = "退货状态下，不允许客户订货!"; break;
                // Five-digit keys such as #90001 are separate from four-digit keys such as #9001.
                // Dropping or adding a zero selects a different message.
                case "#90001": msgTxt = "网络不畅通或服务器无法处理此请求！"; break;
                case "#90002": msgTxt = "本地商品价格信息没有下载不能销售,请同步下载后再进行销售。"; break;
                case "#90003": msgTxt = "此单已经存在，不需要核销！"; break;
                // The last entry takes a ticket number in {0}. Any key not listed above falls
                // through to the return unchanged.
                case "#90004": msgTxt = "销售单[{0}]为券包销售单,不允许退货!"; break;
            }

            // Returns either the table text or the untouched argument. No trimming or formatting
            // happens here, so placeholders and line breaks reach the caller as written.
            return msgTxt;
        }
    }
}
