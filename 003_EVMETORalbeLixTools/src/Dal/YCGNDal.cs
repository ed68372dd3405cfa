/*
 * Builds fixed catalogues of optional switches and turns them on or off by handing SQL text to
 * DBCommon.db. LoadData picks one of three groups and fills each YCGNModel with a key, captions
 * and a pair of SQL scripts. It then asks the database which keys already have a row in
 * t_sys_system (IsFuncSet) and numbers the rows (SetRowNum). A caller flips IsFunc on the returned
 * models and passes them back to ExecFunc, which runs StartScript for items marked "1" and
 * EndScript for the rest. The scheme relies on each FuncKey matching the sys_var_id its scripts
 * write, because the presence of that row is the only enabled signal read back.
 */
using System;
using System.Collections.Generic;
using EVMETOR.albeLix.Tools.Model;
using EVMETOR.Common;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
namespace EVMETOR.albeLix.Tools.Dal
{
    /// <summary>
    /// Holds no fields of its own; every method builds SQL text and passes it to DBCommon.db, so
    /// the class keeps no state between calls and an instance can be created whenever it is needed.
    /// </summary>
    public class YCGNDal
    {
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="type">1:前台功能 2：后台功能 3：后台辅助功能</param>
        /// <returns></returns>
        public List<YCGNModel> LoadData(string type)
        {
            // Three lists are created up front, but only the one matching the chosen case is
            // filled and returned. list1 also serves as the empty result when type matches no
            // case.
            List<YCGNModel> list1 = new List<YCGNModel>();
            List<YCGNModel> list2 = new List<YCGNModel>();
            List<YCGNModel> list3 = new List<YCGNModel>();
            // type is matched as a string, so only "1", "2" and "3" produce entries. Null or any
            // other text skips every case and reaches the return after the switch with list1 still
            // empty.
            switch (type)
            {
                // Group 1 holds ten switches, and most keys carry the pos_ prefix. Every entry has
                // the same shape: a key, a caption, IsFunc "0" as the starting assumption, and
                // start and end scripts that act on a t_sys_system row whose id equals the key.
                case "1":
                    #region 前台功能
                    YCGNModel mdlPOS1 = new YCGNModel();
                    // FuncKey must be the same text as the sys_var_id written by StartScript.
                    // IsFuncSet marks an entry as enabled only by finding a row with this id,
                    // ignoring case.
                    mdlPOS1.FuncKey = "pos_key_inputVip";
                    mdlPOS1.Description = "前台积分兑换必须刷卡";
                    // An empty Params marks a switch with no user value. Only the three entries
                    // with NeedParams set fill Params from the database instead.
                    mdlPOS1.Params = "";
                    // FuncType is "1" on every entry in all three groups. The group an entry
                    // belongs to is expressed only by which list it is added to, not by this
                    // field.
                    mdlPOS1.FuncType = "1";
                    // IsFunc starts at "0" for every entry. IsFuncSet later raises it to "1" when
                    // the key already exists, and nothing in LoadData lowers it again.
                    mdlPOS1.IsFunc = "0";
                    // Delete followed by insert makes the script repeatable: running it twice
                    // still leaves a single row with value '1', never a duplicate key.
                    mdlPOS1.StartScript = @"--隐藏开关，控制前台前台积分兑换必须刷卡
                                        delete from t_sys_system
                                        where sys_var_id = 'pos_key_inputVip' 
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'pos_key_inputVip','1' )";
                    // Disabling only removes the row. Since IsFuncSet checks just whether the key
                    // exists, removing the row is all it takes for the switch to read back as off.
                    mdlPOS1.EndScript = @"  --关闭
                                        delete from t_sys_system
                                        where sys_var_id = 'pos_key_inputVip'";
                    // Remark holds the user-facing explanation. It is display text only, and no
                    // logic in this class reads it.
                    mdlPOS1.Remark = "开启该参数时，前台前台积分兑换必须刷卡";
                    list1.Add(mdlPOS1);

                    YCGNModel mdlPOS2 = new YCGNModel();
                    mdlPOS2.FuncKey = "pos_delete_day";
                    mdlPOS2.Description = "前台销售数据保存天数";
                    // Params is pre-filled with whatever value is currently stored under
                    // pos_delete_day. It is an empty string when GetSingle returns null, so the
                    // caller can show the live setting next to the switch.
                    mdlPOS2.Params = SetDefaultParams(mdlPOS2.FuncKey);
                    mdlPOS2.FuncType = "1";
                    mdlPOS2.IsFunc = "0";
                    // NeedParams is assigned only on the three entries whose Params comes from the
                    // database: pos_delete_day, in_sheet_day and hy_sr_sjd. Every other entry
                    // keeps whatever default the model itself gives the property.
                    mdlPOS2.NeedParams = "是";
                    // The script writes the fixed value 5. The value held in Params is not
                    // substituted into this text anywhere in this class.
                    mdlPOS2.StartScript = @"--隐藏开关，控制前台删除销售数据的天数，默认为5天
                                        delete from t_sys_system
                                        where sys_var_id = 'pos_delete_day' 
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'pos_delete_day','5' )";
                    mdlPOS2.EndScript = @"  --关闭
                                        delete from t_sys_system
                                        where sys_var_id = 'pos_delete_day'";
                    mdlPOS2.Remark = "前台销售数据可以保存到前N天的，前N天之前的数据会被清除，默认为5天，请输入大于7的整数。";
                    list1.Add(mdlPOS2);

                    YCGNModel mdlPOS3 = new YCGNModel();
                    mdlPOS3.FuncKey = "plan_select_list";
                    mdlPOS3.Description = "促销“买满送商品”支持多选模式";
                    mdlPOS3.Params = "";
                    mdlPOS3.FuncType = "1";
                    mdlPOS3.IsFunc = "0";
                    mdlPOS3.StartScript = @"--启动功能 隐藏开关买满送促销是否可以支持多选  20141028 devuser
                                        delete from t_sys_system where sys_var_id = 'plan_select_list' 
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'plan_select_list','1' )
                                        ";
                    mdlPOS3.EndScript = @"  --关闭
                                        delete from t_sys_system
                                        where sys_var_id = 'plan_select_list' 
                                        ";
                    mdlPOS3.Remark = "当开启该功能后“买满N元加M元送商品”和“买满多少个商品送赠品”促销在前销售时可以多选促销方式";
                    list1.Add(mdlPOS3);

                    YCGNModel mdlPOS4 = new YCGNModel();
                    mdlPOS4.FuncKey = "ps_all_send_double";
                    mdlPOS4.Description = "促销“买满送”启用按倍数赠送";
                    mdlPOS4.Params = "";
                    mdlPOS4.FuncType = "1";
                    mdlPOS4.IsFunc = "0";
                    // Like the other single-row switches, enabling comes down to one t_sys_system
                    // row with value '1'. How the rest of the program reacts to that row is
                    // decided outside this class.
                    mdlPOS4.StartScript = @"--启动功能 促销买满送是否倍数赠送
                                        delete from t_sys_system where sys_var_id = 'ps_all_send_double' 
                                        insert into t_sys_system (sys_var_id , sys_var_value) values( 'ps_all_send_double','1' )
                                        ";
                    mdlPOS4.EndScript = @"--关闭
                                        delete from t_sys_system where sys_var_id = 'ps_all_send_double' 
                                        ";
                    mdlPOS4.Remark = "开启该参数时，促销方案增加勾选项“按倍数送”，如：促销买1个A送1个B,勾选按倍数送则买2个A送2个B,不勾选则买2个A送1个B";
                    list1.Add(mdlPOS4);

                    YCGNModel mdlPOS5 = new YCGNModel();
                    mdlPOS5.FuncKey = "pos_icvip_input";
                    mdlPOS5.Description = "前台允许会员IC卡手工输入会员卡号";
                    mdlPOS5.Params = "";
                    mdlPOS5.FuncType = "1";
                    mdlPOS5.IsFunc = "0";
                    // This insert also fills sys_var_name with the key, whereas several
                    // neighbouring scripts write only sys_var_id and sys_var_value. Both forms
                    // leave a row that IsFuncSet recognises, because it reads only sys_var_id.
                    mdlPOS5.StartScript = @"--开启(适用2013.03.20其后版本,不包括2013.03.20版本)
                                        delete from t_sys_system where sys_var_id='pos_icvip_input'
                                        insert into t_sys_system(sys_var_id,sys_var_name,sys_var_value)
                                        values('pos_icvip_input','pos_icvip_input','1')
                                        ";
                    mdlPOS5.EndScript = @"  --关闭
                                        delete from t_sys_system where sys_var_id='pos_icvip_input'
                                        ";
                    mdlPOS5.Remark = "开启该参数时，前台IC卡类型允许手工输入会员号";
                    list1.Add(mdlPOS5);

                    YCGNModel mdlPOS6 = new YCGNModel();
                    mdlPOS6.FuncKey = "is_pos_last_sale";
                    mdlPOS6.Description = "前台销售默认取上一单营业员";
                    mdlPOS6.Params = "";
                    mdlPOS6.FuncType = "1";
                    mdlPOS6.IsFunc = "0";
                    mdlPOS6.StartScript = @"--启动功能 隐藏前台销售取上一单营业员
                                        delete from t_sys_system where sys_var_id = 'is_pos_last_sale' 
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'is_pos_last_sale','1' )
                                        ";
                    mdlPOS6.EndScript = @"  --关闭
                                        delete from t_sys_system
                                        where sys_var_id = 'is_pos_last_sale' 
                                        ";
                    mdlPOS6.Remark = "开启该参数时，前台销售营业员取上一单的营业员";
                    list1.Add(mdlPOS6);

                    YCGNModel mdlPOS7 = new YCGNModel();
                    mdlPOS7.FuncKey = "is_pos_ret_plan";
                    mdlPOS7.Description = "前台退货时按促销规则退货";
                    mdlPOS7.Params = "";
                    mdlPOS7.FuncType = "1";
                    mdlPOS7.IsFunc = "0";
                    mdlPOS7.StartScript = @"--隐藏开关，前台退货是否参与促销
                                        delete from t_sys_system where sys_var_id = 'is_pos_ret_plan'    
                                        insert into t_sys_system (sys_var_id , sys_var_value) values( 'is_pos_ret_plan','1' )
                                        ";
                    mdlPOS7.EndScript = @"  --关闭
                                        delete from t_sys_system where sys_var_id = 'is_pos_ret_plan' 
                                        ";
                    // The verbatim literal keeps its line break, so this Remark contains an
                    // embedded newline wherever it is displayed. The same holds for the other
                    // two-line remarks below.
                    mdlPOS7.Remark = @"开启该参数时，前台退货会参与促销，退货的商品遵循当前的促销方案而不是原来结算时的促销方案。
例如A商品，购买时遵循A1促销，但是A商品目前参与A2促销，此时退货会按照A2促销方案进行。";
                    list1.Add(mdlPOS7);

                    YCGNModel mdlPOS8 = new YCGNModel();
                    mdlPOS8.FuncKey = "pos_upload_app";
                    mdlPOS8.Description = "使用数据工具统一处理前台上传数据";
                    mdlPOS8.Params = "";
                    mdlPOS8.FuncType = "1";
                    mdlPOS8.IsFunc = "0";
                    mdlPOS8.StartScript = @"--开启 使用数据处理工具(适用2014.2.10其后版本)
                                        delete from t_sys_system where sys_var_id = 'pos_upload_app' 
                                        insert into t_sys_system(sys_var_id,sys_var_name,sys_var_value)
                                        values('pos_upload_app', 'pos_upload_app', '1')
                                        ";
                    mdlPOS8.EndScript = @"  --关闭
                                        delete from t_sys_system where sys_var_id = 'pos_upload_app' 
                                        ";
                    mdlPOS8.Remark = @"启用该功能有助于改善站点数多时前台上传数据容易失败的情况，但会略影响数据及时性及服务器性能。
启用步骤：1、开启本参数；2、打开安装目录下\DataSrv\EVMETOR.ISHOP4.DataServer.exe并手动将其设为开机自动启动";
                    list1.Add(mdlPOS8);

                    YCGNModel mdlPOS9 = new YCGNModel();
                    mdlPOS9.FuncKey = "pos_open_defdatetime";
                    mdlPOS9.Description = "前台使用eBak内嵌时钟记录销售日期";
                    mdlPOS9.Params = "";
                    mdlPOS9.FuncType = "1";
                    mdlPOS9.IsFunc = "0";
                    // Enabling here is an upsert instead of delete-then-insert. If the row exists,
                    // only its value is set to '1', so any other columns already on that row are
                    // kept.
                    mdlPOS9.StartScript = @"--启用前台自定义系统时间
                                        if not exists(select * from t_sys_system where sys_var_id='pos_open_defdatetime')
                                           insert into t_sys_system(sys_var_id,sys_var_name,sys_var_value)
                                              values('pos_open_defdatetime','pos_open_defdatetime','1')
                                        else
                                           update t_sys_system set sys_var_value='1' where sys_var_id='pos_open_defdatetime'
                                        ";
                    mdlPOS9.EndScript = @"  --关闭：即不校验
                                        delete from t_sys_system where sys_var_id='pos_open_defdatetime'
                                        ";
                    mdlPOS9.Remark = @"启用此时钟系统启动时会根据服务器的时间生成一个时钟，销售过程中取这个时钟的值，而不是当前POS机的系统时间，
可以有效避免POS日期因电池电力不足或人为原因产生的时间异常";
                    list1.Add(mdlPOS9);

                    YCGNModel mdlPOS10 = new YCGNModel();
                    mdlPOS10.FuncKey = "pos_saleman_more";
                    mdlPOS10.Description = "设定前台是否支持一单多营业员";
                    mdlPOS10.Params = "";
                    mdlPOS10.FuncType = "1";
                    mdlPOS10.IsFunc = "0";
                    // The value is written as an unquoted number, unlike the quoted '1' used
                    // elsewhere. IsFuncSet reads only the key's presence, so this form does not
                    // change whether the switch shows as enabled.
                    mdlPOS10.StartScript = @"delete from t_sys_system where sys_var_id =  'pos_saleman_more'
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'pos_saleman_more', 1 )";
                    mdlPOS10.EndScript = @"delete from t_sys_system where sys_var_id = 'pos_saleman_more' ";
                    mdlPOS10.Remark = @"开启该参数时，前台支持一单多营业员";
                    list1.Add(mdlPOS10);

                    // IsFuncSet must run after every entry has been added. It reads t_sys_system
                    // once and marks listed keys that have a row, so an entry appended afterwards
                    // would stay at "0".
                    IsFuncSet(list1);//判断是否已经开启
                    // Row numbers are assigned last, so they follow the final list order starting
                    // at 1. For this group they run from 1 to 10.
                    SetRowNum(list1);

                    // Each case ends by returning its list, which is why no break statements
                    // appear. The #region markers around it only group the code for the editor.
                    return list1;
                    #endregion
                // Group 2 holds twenty-one back-office switches. Two of them, kq_yyy_query and
                // kq_jxc_query_r, also register report menus instead of just setting a flag.
                case "2":
                    #region 后台功能
                    YCGNModel mdlOA1 = new YCGNModel();
                    mdlOA1.FuncKey = "trans_pur_guide";
                    mdlOA1.Description = "采购向导按分店要货单生成时直接生成分店订单";
                    mdlOA1.Params = "";
                    mdlOA1.FuncType = "1";
                    mdlOA1.IsFunc = "0";
                    // This variant names all five columns and fills sys_var_name and sys_ver_flag
                    // with empty strings. no_recpay_jm and trans_in_notgrt_send use the same
                    // insert form.
                    mdlOA1.StartScript = @"delete from t_sys_system where sys_var_id = 'trans_pur_guide' 
                                        insert into t_sys_system(sys_var_id,sys_var_name,sys_var_value,is_changed,sys_ver_flag)
                                        values('trans_pur_guide','','1','否','')";
                    mdlOA1.EndScript = @"delete from t_sys_system where sys_var_id = 'trans_pur_guide' ";
                    mdlOA1.Remark = "开启该参数时，采购向导增加“按分店要货单生成分店订单”的生成模式";
                    list2.Add(mdlOA1);

                    YCGNModel mdlOA2 = new YCGNModel();
                    mdlOA2.FuncKey = "kq_yyy_query";
                    mdlOA2.Description = "启用“营业员毛利分析”报表";
                    mdlOA2.Params = "";
                    mdlOA2.FuncType = "1";
                    mdlOA2.IsFunc = "0";
                    // Enabling does three things in order. It recreates menu row 4318 pointing at
                    // a report page, recreates its button grants 4, 5 and 6, and then adds the
                    // flag row only if it is missing. Each delete precedes its insert, so enabling
                    // twice never duplicates the menu or grant rows.
                    mdlOA2.StartScript = @"delete from t_sys_menu where menu_id ='4318'
                                        insert into t_sys_menu(menu_id,branch_flag,menu_name,menu_code,menu_type,open_type, normal_flag)
                                            values ('4318','111110','&nbsp;营业员毛利分析&nbsp;  ','~/ProCode/Rtm/RptSalemanProfit.aspx','REPT','S','43');
                                        delete from t_sys_menu_grant where menu_id = '4318'
                                        insert into t_sys_menu_grant(menu_id,grant_id,buttons) --设置
                                        values ('4318', 4, 'btnSet')
                                        insert into t_sys_menu_grant(menu_id,grant_id,buttons) --打印
                                        values ('4318', 5, 'btnPrint')
                                        insert into t_sys_menu_grant(menu_id,grant_id,buttons) --导出
                                        values ('4318', 6, 'btnExport')
                                        
                                        if not exists(select * from t_sys_system where sys_var_id='kq_yyy_query')
                                        insert into t_sys_system (sys_var_id ,sys_var_name , sys_var_value) values( 'kq_yyy_query','kq_yyy_query','1' )
                                        ";
                    // Disabling undoes all three parts: menu, grants and flag. After it runs the
                    // key no longer exists, and the next LoadData reports this switch as off.
                    mdlOA2.EndScript = @"delete from t_sys_menu where menu_id ='4318'
                                      delete from t_sys_menu_grant where menu_id = '4318'
                                      delete from t_sys_system where sys_var_id = 'kq_yyy_query'";
                    mdlOA2.Remark = "开启该参数时，“零售管理”中增加报表“营业员毛利分析报表”";
                    list2.Add(mdlOA2);

                    YCGNModel mdlOA3 = new YCGNModel();
                    mdlOA3.FuncKey = "kq_jxc_query_r";
                    mdlOA3.Description = "启用“进销存日报表”";
                    mdlOA3.Params = "";
                    mdlOA3.FuncType = "1";
                    mdlOA3.IsFunc = "0";
                    // Same pattern as the report above, but for menu C301. Both deletes run first
                    // and the inserts follow, so old grant rows are cleared before the menu and
                    // its three grants are written again.
                    mdlOA3.StartScript = @"delete from t_sys_menu where menu_id ='C301'
                                        delete from t_sys_menu_grant where menu_id = 'C301'
                                        insert into t_sys_menu(menu_id,branch_flag,menu_name,menu_code,menu_type,normal_flag)
                                          values ('C301','011110', '&nbsp;进销存日报表&nbsp;','~/ProCode/Rpt/RptDaysumAnalysis.aspx', 'REPT','C3')
                                        --权限
                                        insert into t_sys_menu_grant(menu_id,grant_id,buttons) --设置
                                        values ('C301', 4, 'btnSet')
                                        insert into t_sys_menu_grant(menu_id,grant_id,buttons) --打印
                                        values ('C301', 5, 'btnPrint')
                                        insert into t_sys_menu_grant(menu_id,grant_id,buttons) --导出
                                        values ('C301', 6, 'btnExport')                                        
                                        if not exists(select * from t_sys_system where sys_var_id='kq_jxc_query_r')
                                            insert into t_sys_system (sys_var_id , sys_var_value)
                                            values( 'kq_jxc_query_r','1' )";
                    mdlOA3.EndScript = @"delete from t_sys_menu where menu_id = 'C301'
                                      delete from t_sys_menu_grant where menu_id = 'C301'
                                      delete from t_sys_system where sys_var_id = 'kq_jxc_query_r'";
                    mdlOA3.Remark = "开启该参数时，增加显示进销存日报表";
                    list2.Add(mdlOA3);

                    // From here through ItemType_combine_sta, the back-office entries are plain
                    // flags. Each is delete-then-insert on enable and a single delete on disable,
                    // with no menu changes.
                    YCGNModel mdlOA4 = new YCGNModel();
                    mdlOA4.FuncKey = "u_saleman_branch";
                    mdlOA4.Description = "允许调整营业员所属门店";
                    mdlOA4.Params = "";
                    mdlOA4.FuncType = "1";
                    mdlOA4.IsFunc = "0";
                    mdlOA4.StartScript = @"delete from t_sys_system where sys_var_id = 'u_saleman_branch' 
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'u_saleman_branch','1' )";
                    mdlOA4.EndScript = @"delete from t_sys_system where sys_var_id = 'u_saleman_branch' ";
                    mdlOA4.Remark = "开启该参数时，营业员可以修改其所属门店";
                    list2.Add(mdlOA4);

                    YCGNModel mdlOA5 = new YCGNModel();
                    mdlOA5.FuncKey = "cr_sheet_realqty";
                    mdlOA5.Description = "存货盘点单和预盘单可以录入负数";
                    mdlOA5.Params = "";
                    mdlOA5.FuncType = "1";
                    mdlOA5.IsFunc = "0";
                    mdlOA5.StartScript = @"delete from t_sys_system where sys_var_id = 'cr_sheet_realqty' 
                                        insert into t_sys_system (sys_var_id ,sys_var_name , sys_var_value)
                                        values( 'cr_sheet_realqty','cr_sheet_realqty','1' )";
                    mdlOA5.EndScript = @"delete from t_sys_system where sys_var_id = 'cr_sheet_realqty' ";
                    mdlOA5.Remark = "开启该参数时，存货盘点单和预盘单可以录入负数";
                    list2.Add(mdlOA5);

                    YCGNModel mdlOA6 = new YCGNModel();
                    mdlOA6.FuncKey = "pm_select_item";
                    mdlOA6.Description = "采购单据允许录入重复的商品";
                    mdlOA6.Params = "";
                    mdlOA6.FuncType = "1";
                    mdlOA6.IsFunc = "0";
                    mdlOA6.StartScript = @"delete from t_sys_system where sys_var_id = 'pm_select_item' 
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'pm_select_item','1' )";
                    mdlOA6.EndScript = @"delete from t_sys_system where sys_var_id = 'pm_select_item' ";
                    mdlOA6.Remark = "开启该参数时，采购类单据可重复录入商品";
                    list2.Add(mdlOA6);

                    YCGNModel mdlOA7 = new YCGNModel();
                    mdlOA7.FuncKey = "check_select_item";
                    mdlOA7.Description = "盘点单据允许录入重复的商品";
                    mdlOA7.Params = "";
                    mdlOA7.FuncType = "1";
                    mdlOA7.IsFunc = "0";
                    mdlOA7.StartScript = @"delete from t_sys_system where sys_var_id = 'check_select_item' 
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'check_select_item','1' )";
                    mdlOA7.EndScript = @"delete from t_sys_system where sys_var_id = 'check_select_item' ";
                    mdlOA7.Remark = "开启该参数时，盘点类单据除预盘单外，其他单据都可以重复录入商品";
                    list2.Add(mdlOA7);

                    YCGNModel mdlOA8 = new YCGNModel();
                    mdlOA8.FuncKey = "wm_select_item";
                    mdlOA8.Description = "批发单据允许录入重复的商品";
                    mdlOA8.Params = "";
                    mdlOA8.FuncType = "1";
                    mdlOA8.IsFunc = "0";
                    mdlOA8.StartScript = @"delete from t_sys_system where sys_var_id = 'wm_select_item' 
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'wm_select_item','1' )";
                    mdlOA8.EndScript = @"delete from t_sys_system where sys_var_id = 'wm_select_item' ";
                    mdlOA8.Remark = "开启该参数时，批发类单据商品输入可重复";
                    list2.Add(mdlOA8);

                    YCGNModel mdlOA9 = new YCGNModel();
                    mdlOA9.FuncKey = "show_pro_area";
                    mdlOA9.Description = "批发销售单显示商品产地信息";
                    mdlOA9.Params = "";
                    mdlOA9.FuncType = "1";
                    mdlOA9.IsFunc = "0";
                    mdlOA9.StartScript = @"delete from t_sys_system where sys_var_id='show_pro_area'
                                        insert into t_sys_system(sys_var_id,sys_var_name,sys_var_value)
                                        values('show_pro_area','show_pro_area','1')";
                    mdlOA9.EndScript = @"delete from t_sys_system where sys_var_id = 'show_pro_area' ";
                    mdlOA9.Remark = "开启该参数时，批发销售单新增时显示“产地”列";
                    list2.Add(mdlOA9);

                    YCGNModel mdlOA10 = new YCGNModel();
                    mdlOA10.FuncKey = "show_dcm_fast_in";
                    mdlOA10.Description = "显示总部快速调货设置";
                    mdlOA10.Params = "";
                    mdlOA10.FuncType = "1";
                    mdlOA10.IsFunc = "0";
                    mdlOA10.StartScript = @"delete from t_sys_system
                                        where sys_var_id = 'show_dcm_fast_in' 
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'show_dcm_fast_in','1' )";
                    mdlOA10.EndScript = @"delete from t_sys_system where sys_var_id = 'show_dcm_fast_in' ";
                    mdlOA10.Remark = "开启该参数时，会在系统设置增加“总部直接快速调货”设置项，该设置可以对总部做的“直调出库单”直接在门店生成“直调入库单”";
                    list2.Add(mdlOA10);

                    YCGNModel mdlOA11 = new YCGNModel();
                    mdlOA11.FuncKey = "DO_sheet_stop";
                    mdlOA11.Description = "直调出库单收货分店未引用时可以终止";
                    mdlOA11.Params = "";
                    mdlOA11.FuncType = "1";
                    mdlOA11.IsFunc = "0";
                    mdlOA11.StartScript = @"delete from t_sys_system
                                        where sys_var_id = 'DO_sheet_stop' 
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'DO_sheet_stop','1' )";
                    mdlOA11.EndScript = @"delete from t_sys_system where sys_var_id = 'DO_sheet_stop' ";
                    mdlOA11.Remark = "开启该参数时，直调出库单增加“终止”功能，可以对未引用的出库单进行终止";
                    list2.Add(mdlOA11);

                    YCGNModel mdlOA12 = new YCGNModel();
                    mdlOA12.FuncKey = "get_price_000";
                    mdlOA12.Description = "总部直调单取价统一使用总部价格为基准价";
                    mdlOA12.Params = "";
                    mdlOA12.FuncType = "1";
                    mdlOA12.IsFunc = "0";
                    mdlOA12.StartScript = @"delete from t_sys_system
                                        where sys_var_id = 'get_price_000' 
                                        insert into t_sys_system (sys_var_id ,sys_var_name , sys_var_value)
                                        values( 'get_price_000','get_price_000','1' )";
                    mdlOA12.EndScript = @"delete from t_sys_system where sys_var_id = 'get_price_000' ";
                    mdlOA12.Remark = @"默认情况下，直调单中商品单价会取具体门店的价格，如取该门店的配送价或该门店的进价*加价率等，每个店可分别享有不同的价格体系。
但部份企业的配送价格是统一的，此时配送的价格可以统一采用总部的价格来控制，如直接使用总部的配送价、总部进价*加价率等，这种情况可启用该参数";
                    list2.Add(mdlOA12);

                    YCGNModel mdlOA13 = new YCGNModel();
                    mdlOA13.FuncKey = "sheet_num_edit";
                    mdlOA13.Description = "单据扫描功能数量允许手工输入";
                    mdlOA13.Params = "";
                    mdlOA13.FuncType = "1";
                    mdlOA13.IsFunc = "0";
                    mdlOA13.StartScript = @"delete from t_sys_system where sys_var_id = 'sheet_num_edit' 
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'sheet_num_edit','1' )";
                    mdlOA13.EndScript = @"delete from t_sys_system where sys_var_id = 'sheet_num_edit' ";
                    mdlOA13.Remark = "开启该参数时，扫描数量框可编辑";
                    list2.Add(mdlOA13);

                    YCGNModel mdlOA14 = new YCGNModel();
                    mdlOA14.FuncKey = "bi_update_item_set";
                    mdlOA14.Description = "“商品编号修改”功能允许修改已经产生过业务的档案编码";
                    mdlOA14.Params = "";
                    mdlOA14.FuncType = "1";
                    mdlOA14.IsFunc = "0";
                    mdlOA14.StartScript = @"delete from t_sys_system where sys_var_id = 'bi_update_item_set' 
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'bi_update_item_set','1' )";
                    mdlOA14.EndScript = @"delete from t_sys_system where sys_var_id = 'bi_update_item_set' ";
                    mdlOA14.Remark = "开启该参数时，商品编号存在业务时依然可以使用商品编号修改功能";
                    list2.Add(mdlOA14);

                    YCGNModel mdlOA15 = new YCGNModel();
                    mdlOA15.FuncKey = "no_recpay_jm";
                    mdlOA15.Description = "不允许总部代处理加盟店客户结算";
                    mdlOA15.Params = "";
                    mdlOA15.FuncType = "1";
                    mdlOA15.IsFunc = "0";
                    mdlOA15.StartScript = @"delete from t_sys_system where sys_var_id = 'no_recpay_jm' 
                                        insert into t_sys_system(sys_var_id,sys_var_name,sys_var_value,is_changed,sys_ver_flag)
                                        values('no_recpay_jm','','1','否','')";
                    mdlOA15.EndScript = @"delete from t_sys_system where sys_var_id = 'no_recpay_jm' ";
                    mdlOA15.Remark = "开启该参数时，加盟店的客户帐款不允许总部结算";
                    list2.Add(mdlOA15);

                    YCGNModel mdlOA16 = new YCGNModel();
                    mdlOA16.FuncKey = "item_price_Info";
                    mdlOA16.Description = "允许直接修改商品档案价格";
                    mdlOA16.Params = "";
                    mdlOA16.FuncType = "1";
                    mdlOA16.IsFunc = "0";
                    mdlOA16.StartScript = @"delete from t_sys_system where sys_var_id = 'item_price_Info' 
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'item_price_Info','1' )";
                    mdlOA16.EndScript = @"delete from t_sys_system where sys_var_id = 'item_price_Info' ";
                    mdlOA16.Remark = "开启该参数时，可以在商品档案中修改商品的价格";
                    list2.Add(mdlOA16);

                    YCGNModel mdlOA17 = new YCGNModel();
                    mdlOA17.FuncKey = "ItemType_combine_sta";
                    mdlOA17.Description = "启用“自动转货”功能";
                    mdlOA17.Params = "";
                    mdlOA17.FuncType = "1";
                    mdlOA17.IsFunc = "0";
                    mdlOA17.StartScript = @"delete from t_sys_system
                                        where sys_var_id = 'ItemType_combine_sta' 
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'ItemType_combine_sta','1' )";
                    mdlOA17.EndScript = @"delete from t_sys_system where sys_var_id = 'ItemType_combine_sta' ";
                    mdlOA17.Remark = "开启该参数时，商品类型增加“自动转货”，用于对商品分等级";
                    list2.Add(mdlOA17);

                    YCGNModel mdlOA18 = new YCGNModel();
                    mdlOA18.FuncKey = "in_sheet_day";
                    mdlOA18.Description = "设定引入单据的查询时间范围设置";
                    // The stored value of in_sheet_day is read into Params. When GetSingle returns
                    // null, Params is an empty string.
                    mdlOA18.Params = SetDefaultParams(mdlOA18.FuncKey);
                    mdlOA18.FuncType = "1";
                    mdlOA18.IsFunc = "0";
                    mdlOA18.NeedParams = "是";
                    // Enabling upserts the row with the fixed value '30'. A new row is created if
                    // none exists; otherwise the stored value is overwritten to 30, replacing
                    // whatever count was there before.
                    mdlOA18.StartScript = @"if not exists(select * from t_sys_system where sys_var_id='in_sheet_day')
                                           insert into t_sys_system(sys_var_id,sys_var_name,sys_var_value)
                                              values('in_sheet_day','in_sheet_day','30')
                                        else
                                           update t_sys_system set sys_var_value='30' where sys_var_id='in_sheet_day'";
                    // Removing the row is the whole of disabling. Params for this entry will then
                    // read back empty on the next load.
                    mdlOA18.EndScript = "delete from t_sys_system where sys_var_id = 'in_sheet_day' ";
                    mdlOA18.Remark = "开启该参数时，引入的单据可以查询到设定日期范围之类，如果不设置此参数则默认为前30天，参数格式如：30,请按照此格式设置";
                    list2.Add(mdlOA18);

                    YCGNModel mdlOA19 = new YCGNModel();
                    mdlOA19.FuncKey = "hy_sr_sjd";
                    mdlOA19.Description = "设定会员生日自动发短信的时间段";
                    // Params for this entry is not a single row. SetExpDefaultParams combines two
                    // rows from mess_t_sys_system, the start and end times, into one "start-end"
                    // string.
                    mdlOA19.Params = SetExpDefaultParams();
                    mdlOA19.FuncType = "1";
                    mdlOA19.IsFunc = "0";
                    mdlOA19.NeedParams = "是";
                    // Enabling replaces any previous pair of time rows in mess_t_sys_system with
                    // 09:00 and 19:00. It then adds the hy_sr_sjd row to t_sys_system only if
                    // absent. The hy_sr_sjd row is what IsFuncSet looks for, while the time values
                    // live in the other table.
                    mdlOA19.StartScript = @"delete from mess_t_sys_system where sys_var_id in('time_Start','time_end')
                                        insert into mess_t_sys_system(sys_var_id,sys_var_name,sys_var_value)
                                        values('time_Start','time_Start','09:00')
                                        insert into mess_t_sys_system(sys_var_id,sys_var_name,sys_var_value)
                                        values('time_end','time_end','19:00')
                                        
                                        if not exists(select * from t_sys_system where sys_var_id='hy_sr_sjd')
                                            insert into t_sys_system(sys_var_id,sys_var_name)
                                            values('hy_sr_sjd','1')
                                        ";
                    // Disabling removes both time rows and the hy_sr_sjd row. After that, Params
                    // for this entry reads back as just "-" on the next load, because both halves
                    // are empty.
                    mdlOA19.EndScript = @"delete from mess_t_sys_system where sys_var_id in ('time_Start','time_end') 
                                      delete from t_sys_system where sys_var_id='hy_sr_sjd'";
                    mdlOA19.Remark = "开启该参数时，可自行设定会员生日自动发短信的时间段，范围默认为09:00-12:00，参数格式例如：09:00-12:00,请按照此格式设置";
                    list2.Add(mdlOA19);

                    YCGNModel mdlOA20 = new YCGNModel();
                    mdlOA20.FuncKey = "crsheet_kcsl";
                    mdlOA20.Description = "设定存货盘点功能是否可见库存数量字段列";
                    mdlOA20.Params = "";
                    mdlOA20.FuncType = "1";
                    mdlOA20.IsFunc = "0";
                    // crsheet_kcsl and pos_vip_dcttype write the same unquoted numeric value as
                    // pos_saleman_more in group 1.
                    mdlOA20.StartScript = @"delete from t_sys_system where sys_var_id =  'crsheet_kcsl'
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'crsheet_kcsl', 1 )";
                    mdlOA20.EndScript = @"delete from t_sys_system where sys_var_id = 'crsheet_kcsl' ";
                    mdlOA20.Remark = @"开启该参数时，可以在存货盘点功能中可见库存数量字段列";
                    list2.Add(mdlOA20);

                    YCGNModel mdlOA21 = new YCGNModel();
                    mdlOA21.FuncKey = "pos_vip_dcttype";
                    mdlOA21.Description = "设定积分折扣按累计积分进行积分折扣处理";
                    mdlOA21.Params = "";
                    mdlOA21.FuncType = "1";
                    mdlOA21.IsFunc = "0";
                    mdlOA21.StartScript = @"delete from t_sys_system where sys_var_id =  'pos_vip_dcttype'
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'pos_vip_dcttype', 1 )";
                    mdlOA21.EndScript = @"delete from t_sys_system where sys_var_id = 'pos_vip_dcttype' ";
                    mdlOA21.Remark = @"开启该参数时，后台支持积分折扣按累计积分进行积分折扣处理";
                    list2.Add(mdlOA21);


                    // Same order as group 1: enabled state first, numbering second. Numbers here
                    // run from 1 to 21.
                    IsFuncSet(list2);//判断是否已经开启
                    SetRowNum(list2);

                    return list2;
                    #endregion

                // Group 3 holds eight auxiliary switches. Two of them register report menus
                // (C302/C303 and A399), and trans_by_back sets a flag and adds a menu in one
                // script.
                case "3":
                    #region 后台辅助功能
                    YCGNModel mdlOA31 = new YCGNModel();
                    mdlOA31.FuncKey = "trans_in_notgrt_send";
                    mdlOA31.Description = "直调入库商品数量不能大于出库数量";
                    mdlOA31.Params = "";
                    mdlOA31.FuncType = "1";
                    mdlOA31.IsFunc = "0";
                    // Same five-column insert as trans_pur_guide, with empty sys_var_name and
                    // sys_ver_flag.
                    mdlOA31.StartScript = @"delete from t_sys_system where sys_var_id = 'trans_in_notgrt_send' 
                                        insert into t_sys_system(sys_var_id,sys_var_name,sys_var_value,is_changed,sys_ver_flag)
                                        values('trans_in_notgrt_send','','1','否','')";
                    mdlOA31.EndScript = @"delete from t_sys_system where sys_var_id = 'trans_in_notgrt_send' ";
                    mdlOA31.Remark = @"开启该参数时，不启用按单收货,直接引用出库单后,入库商品数量不能大于出库数量";
                    list3.Add(mdlOA31);

                    YCGNModel mdlOA32 = new YCGNModel();
                    mdlOA32.FuncKey = "promotion_itemselect";
                    mdlOA32.Description = "促销方案“件数折/件数特价”可以选择称重商品";
                    mdlOA32.Params = "";
                    mdlOA32.FuncType = "1";
                    mdlOA32.IsFunc = "0";
                    mdlOA32.StartScript = @"delete from t_sys_system where sys_var_id = 'promotion_itemselect' 
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'promotion_itemselect','1' )";
                    mdlOA32.EndScript = @"delete from t_sys_system where sys_var_id = 'promotion_itemselect' ";
                    mdlOA32.Remark = "开启该参数时，促销方案件数折，件数特价可以选择称重商品";
                    list3.Add(mdlOA32);

                    YCGNModel mdlOA33 = new YCGNModel();
                    mdlOA33.FuncKey = "sheet_on_copy";
                    mdlOA33.Description = "不允许业务单据使用复制功能";
                    mdlOA33.Params = "";
                    mdlOA33.FuncType = "1";
                    mdlOA33.IsFunc = "0";
                    mdlOA33.StartScript = @"delete from t_sys_system where sys_var_id = 'sheet_on_copy' 
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'sheet_on_copy','1' )";
                    mdlOA33.EndScript = @"delete from t_sys_system where sys_var_id = 'sheet_on_copy'";
                    mdlOA33.Remark = "开启该参数时，在做单过程中无法对任何单据中的内容使用复制功能";
                    list3.Add(mdlOA33);

                    YCGNModel mdlOA34 = new YCGNModel();
                    mdlOA34.FuncKey = "pos_show_wgt_dlg";
                    mdlOA34.Description = "前台秤重时显示取重确认窗口";
                    mdlOA34.Params = "";
                    mdlOA34.FuncType = "1";
                    mdlOA34.IsFunc = "0";
                    // Upsert form like pos_open_defdatetime: an existing row keeps its other
                    // columns, and only its value becomes '1'.
                    mdlOA34.StartScript = @"if not exists(select * from t_sys_system where sys_var_id='pos_show_wgt_dlg')
                                           insert into t_sys_system(sys_var_id,sys_var_name,sys_var_value)
                                              values('pos_show_wgt_dlg','pos_show_wgt_dlg','1')
                                        else
                                           update t_sys_system set sys_var_value='1' where sys_var_id='pos_show_wgt_dlg'";
                    mdlOA34.EndScript = @"delete from t_sys_system where sys_var_id = 'pos_show_wgt_dlg'";
                    mdlOA34.Remark = @"开启该参数时，计价秤使用自动取重后，如果开启此参数，取重时会弹出重量确认窗口，由收银员手工确认重量,
注：此功能对机器性能要求高";
                    list3.Add(mdlOA34);

                    YCGNModel mdlOA35 = new YCGNModel();
                    mdlOA35.FuncKey = "pos_item_select_old";
                    mdlOA35.Description = "使用传统风格的前台“商品查询”界面";
                    mdlOA35.Params = "";
                    mdlOA35.FuncType = "1";
                    mdlOA35.IsFunc = "0";
                    mdlOA35.StartScript = @"delete from t_sys_system where sys_var_id = 'pos_item_select_old' 
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'pos_item_select_old','1' )";
                    mdlOA35.EndScript = @"delete from t_sys_system where sys_var_id = 'pos_item_select_old'";
                    mdlOA35.Remark = "开启该参数时，前台销售商品查询功能,默认为新窗口,启用后为传统风格窗口";
                    list3.Add(mdlOA35);

                    YCGNModel mdlOA36 = new YCGNModel();
                    mdlOA36.FuncKey = "kq_jxc_query_z";
                    mdlOA36.Description = "启用“周结与进销存周报”";
                    mdlOA36.Params = "";
                    mdlOA36.FuncType = "1";
                    mdlOA36.IsFunc = "0";
                    // Two menus are registered here. C302 gets open_type 'S' and a single grant 1,
                    // and C303 gets the usual grants 4, 5 and 6. Both menu ids are removed with
                    // one IN clause and their grants one id at a time, so everything is cleared
                    // before the inserts.
                    mdlOA36.StartScript = @"delete from t_sys_menu where menu_id in ('C302','C303')
                                        delete from t_sys_menu_grant where menu_id = 'C302'
                                        delete from t_sys_menu_grant where menu_id = 'C303'
                                        insert into t_sys_menu(menu_id,branch_flag,menu_name,menu_code,menu_type,normal_flag,open_type)
                                          values ('C302','011110', '&nbsp;周结&nbsp;','~/ProCode/Rpt/WeekBalance.aspx', 'OTHR','C3', 'S')
                                        insert into t_sys_menu(menu_id,branch_flag,menu_name,menu_code,menu_type,normal_flag)
                                          values ('C303','011110', '&nbsp;进销存周报表&nbsp;','~/ProCode/Rpt/RptWeeksumAnalysis.aspx', 'REPT','C3')
                                        --权限
                                        insert into t_sys_menu_grant(menu_id,grant_id,buttons)----编辑
                                        values ('C302', 1, 'btnWeek')
                                        insert into t_sys_menu_grant(menu_id,grant_id,buttons) --设置
                                        values ('C303', 4, 'btnSet')
                                        insert into t_sys_menu_grant(menu_id,grant_id,buttons) --打印
                                        values ('C303', 5, 'btnPrint')
                                        insert into t_sys_menu_grant(menu_id,grant_id,buttons) --导出
                                        values ('C303', 6, 'btnExport')
                                        
                                        if not exists(select * from t_sys_system where sys_var_id='kq_jxc_query_z')
                                            insert into t_sys_system (sys_var_id , sys_var_value)
                                            values( 'kq_jxc_query_z','1' )";
                    // Mirrors the start script's deletes for both menus and their grants, and also
                    // removes the flag row so the switch reads back as off.
                    mdlOA36.EndScript = @"delete from t_sys_menu where menu_id in ('C302','C303')
                                      delete from t_sys_menu_grant where menu_id = 'C302'
                                      delete from t_sys_menu_grant where menu_id = 'C303'
                                      delete from t_sys_system where sys_var_id = 'kq_jxc_query_z'";
                    mdlOA36.Remark = "开启该参数时，增加显示进销存周报表";
                    list3.Add(mdlOA36);

                    YCGNModel mdlOA37 = new YCGNModel();
                    mdlOA37.FuncKey = "kq_zdgz_query";
                    mdlOA37.Description = "启用“直调商品状态跟踪”报表";
                    mdlOA37.Params = "";
                    mdlOA37.FuncType = "1";
                    mdlOA37.IsFunc = "0";
                    // Menu A399 and its grants are dropped and re-added, then the flag row is
                    // inserted only if missing. Running this twice still leaves one menu row and
                    // three grant rows.
                    mdlOA37.StartScript = @"delete from t_sys_menu where menu_id = 'A399'
                                       --权限
                                        delete from t_sys_menu_grant where menu_id = 'A399'

                                        insert into t_sys_menu(menu_id,branch_flag,menu_name,menu_code,menu_type,normal_flag)
                                          values ('A399','010110', '&nbsp;直调商品状态跟踪&nbsp;',   '~/ProCode/Dcm/RptReplenishTraceDO.aspx',  'REPT', 'A3');     
                                        --权限
                                        insert into t_sys_menu_grant(menu_id,grant_id,buttons) --设置
                                        values ('A399', 4, 'btnSet')
                                        insert into t_sys_menu_grant(menu_id,grant_id,buttons) --打印
                                        values ('A399', 5, 'btnPrint')
                                        insert into t_sys_menu_grant(menu_id,grant_id,buttons) --导出
                                        values ('A399', 6, 'btnExport')
                                        
                                        if not exists(select * from t_sys_system where sys_var_id='kq_zdgz_query')
                                            insert into t_sys_system (sys_var_id , sys_var_value)
                                            values( 'kq_zdgz_query','1' )";
                    mdlOA37.EndScript = @"delete from t_sys_menu where menu_id = 'A399'
                                       --权限
                                      delete from t_sys_menu_grant where menu_id = 'A399'

                                      delete from t_sys_system where sys_var_id = 'kq_zdgz_query'";
                    mdlOA37.Remark = "开启该参数时，增加“直调商品状态跟踪”报表";
                    list3.Add(mdlOA37);

                    YCGNModel mdlOA38 = new YCGNModel();
                    mdlOA38.FuncKey = "trans_by_back";
                    mdlOA38.Description = "直调入库自动按收货情况生成加调单";
                    mdlOA38.Params = "";
                    mdlOA38.FuncType = "1";
                    mdlOA38.IsFunc = "0";
                    // The flag row is written first, then menu A388 with grants 4, 5 and 6. This
                    // menu insert puts 'S' into open_parameter, where the other menu scripts fill
                    // open_type.
                    mdlOA38.StartScript = @"delete from t_sys_system where sys_var_id = 'trans_by_back' 
                                        insert into t_sys_system (sys_var_id , sys_var_value)
                                        values( 'trans_by_back','1' )
                                        --添加报表
                                        delete from t_sys_menu where menu_id ='A388'
                                        insert into t_sys_menu(menu_id,branch_flag,menu_name,menu_code,menu_type,open_parameter, normal_flag)
                                          values ('A388','011110','&nbsp;调回单明细查询&nbsp;  ','~/ProCode/Dcm/RPTMDDetail.aspx','REPT','S','A3');
                                        delete from t_sys_menu_grant where menu_id = 'A388'
                                        insert into t_sys_menu_grant(menu_id,grant_id,buttons) --设置
                                        values ('A388', 4, 'btnSet')
                                        insert into t_sys_menu_grant(menu_id,grant_id,buttons) --打印
                                        values ('A388', 5, 'btnPrint')
                                        insert into t_sys_menu_grant(menu_id,grant_id,buttons) --导出
                                        values ('A388', 6, 'btnExport')";
                    mdlOA38.EndScript = @"delete from t_sys_system where sys_var_id = 'trans_by_back'
                                      delete from t_sys_menu where menu_id ='A388'";
                    mdlOA38.Remark = "开启参数后，直调收货如果未全部收货，将会把缺少的部份自己生成回调单返回发货机构，同时提供回调查询报表";
                    list3.Add(mdlOA38);    

                    // Same closing order as the other groups; numbers run from 1 to 8.
                    IsFuncSet(list3);//判断是否已经开启
                    SetRowNum(list3);

                    return list3;
                    #endregion
            }
            //默认
            return list1;

        }

        /// <summary>
        /// Applies the desired state of each model: IsFunc "1" runs StartScript, and any other
        /// value runs EndScript. Every item's script runs regardless of what the database currently
        /// holds, so unchanged items are applied again. The delete-then-insert and upsert forms
        /// above keep that repeat from duplicating rows.
        /// </summary>
        public bool ExecFunc(List<YCGNModel> list)
        {
            // result is overwritten on every pass, so the returned boolean depends only on the
            // last item processed. An empty list leaves it at 0, and the method returns false.
            int result = 0;
            foreach (var item in list)
            {
                if (item.IsFunc == "1")
                {
                     // The return value of ExecuteSql is stored as-is here, so for an enabled last
                     // item the outcome is true only when that value is above zero.
                     result=DBCommon.db.ExecuteSql(item.StartScript);
                }
                else
                {
                     // An end script often deletes a row that is already gone. Mapping any
                     // non-negative return to 1 counts that as success: a delete that matches
                     // nothing and returns 0 still sets result to 1.
                     result=DBCommon.db.ExecuteSql(item.EndScript) >= 0 ? 1 : 0;
                }
            }
            if (result > 0) return true;
            return false;
        }

        /// <summary>
        /// Overload for raw SQL strings. Each string is passed to ExecuteSql in list order, and the
        /// boolean follows the last string's return value; an empty list returns false.
        /// </summary>
        public bool ExecFunc(List<string> list)
        {
            int result = 0;
            foreach (var item in list)
            {
                // There is no mapping here like the one for end scripts above. A final statement
                // that returns 0 leaves result at 0, and the method returns false.
                result = DBCommon.db.ExecuteSql(item);
            }

            if (result > 0) return true;
            return false;
        }

        /// <summary>
        /// 是否已经开启
        /// </summary>
        /// <param name="list"></param>
        public void IsFuncSet(List<YCGNModel> list)
        {
            // All keys are fetched in one query and compared in memory, so marking a whole group
            // costs a single round trip instead of one lookup per model.
            string sql = "select sys_var_id from t_sys_system ";
            DataTable dtFlag = DBCommon.db.GetData(sql);
            foreach (var item in list)
            {
                // Each model is checked against every row of the table. A model whose key matches
                // no row keeps the IsFunc value it already had.
                for (int i = 0; i < dtFlag.Rows.Count;i++ )
                {
                    // Column 0 is sys_var_id from the query above. Both sides are lowercased, so a
                    // key such as item_price_Info matches a stored ITEM_PRICE_INFO. Any row with
                    // the key counts, whatever its sys_var_value holds.
                    if (item.FuncKey.ToLower() == dtFlag.Rows[i][0].ToString().ToLower())
                    {
                        // This only ever sets "1". Because LoadData starts every model at "0", a
                        // missing row is what leaves a switch off.
                        item.IsFunc = "1";
                    }
                }
            }
        }

        /// <summary>
        /// 设置行的序号
        /// </summary>
        /// <param name="list"></param>
        public void SetRowNum(List<YCGNModel> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // RowId is one-based and follows list position. The first entry gets 1, and the
                // twenty-first entry of group 2 gets 21.
                list[i].RowId = i + 1;
            }
        }

        /// <summary>
        /// Returns the current sys_var_value stored for a key, which LoadData uses to pre-fill
        /// Params. When GetSingle returns null, the result is the empty string.
        /// </summary>
        public string SetDefaultParams(string funckey)
        {
            string params1 = "";
            // A null key becomes the empty string, and single quotes are doubled before the key is
            // placed inside the literal. For example, a'b is written as 'a''b', and pos_delete_day
            // yields where sys_var_id = 'pos_delete_day'.
            string sql = "select sys_var_value from t_sys_system where sys_var_id = '" + (funckey ?? "").Replace("'", "''") + "'";
            object obj = DBCommon.db.GetSingle(sql);
            // ToString turns whatever the column holds into text, so a stored number comes back as
            // its digit string.
            if (obj != null) params1 = obj.ToString();
            return params1;
        }

        /// <summary>
        /// Builds the time-window text for hy_sr_sjd from two rows in mess_t_sys_system. It takes
        /// no key because both row ids are fixed.
        /// </summary>
        public string SetExpDefaultParams()
        {
            string params1 = "";
            string sql1 = "select sys_var_value from mess_t_sys_system where sys_var_id ='time_Start'";
            // GetSingle is called once for the null test and again for the value, so each half
            // costs two queries. A null result becomes an empty string.
            string obj1 = DBCommon.db.GetSingle(sql1) == null ? "" : DBCommon.db.GetSingle(sql1).ToString();
            string sql2 = "select sys_var_value from mess_t_sys_system where sys_var_id ='time_end'";
            string obj2 = DBCommon.db.GetSingle(sql2) == null ? "" : DBCommon.db.GetSingle(sql2).ToString();
            // The two halves are joined with a hyphen. Stored values 09:00 and 19:00 give
            // "09:00-19:00"; with neither row present the result is just "-", and with only the
            // start row it is "09:00-".
            params1 = obj1 + "-" + obj2;
            return params1;
        }
    }
}
