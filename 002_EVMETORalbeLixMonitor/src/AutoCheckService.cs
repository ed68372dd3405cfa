/*
 * A Windows service that loads its switches and intervals from database system settings once, at
 * construction, and then drives periodic upkeep from a 60-second System.Timers.Timer. Each
 * CheckMemberInfo tick writes the current time into shared HH/mm fields that the daily jobs
 * compare with their own flag/HH/mm settings. The same tick advances a counter that gates the
 * licence-service status check and, after 1440 ticks, sets the daily-run flags back to true. The
 * other public jobs each read their own setting or static flag, run SQL or stored procedures
 * through DBCommon.dbService, and most of them report results and errors through LogDal.SaveLog
 * rather than throwing. The static fields are state shared by the settings load, the timer handler
 * and the jobs, so GetSysSetInfo has to run before the jobs read them.
 */
using EVMETOR.Common;
using SIString = PubPromotionFunc.Commen.SIString;
using EVMETOR.Common.ComFun;
using EVMETOR.Common.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.ServiceProcess;
using System.Text;
using System.Timers;
using Newtonsoft.Json;

namespace EVMETOR.albeLix.Monitor
{
    partial class AutoCheckService : ServiceBase
    {
        private BackupRestoreBll _backupBll = new BackupRestoreBll();
        /// <summary>
        /// Main tick timer. Its Elapsed handler is CheckMemberInfo, and the constructor wires it
        /// and starts it.
        /// </summary>
        private Timer _checkMemberTimer = new Timer();
        /// <summary>
        /// Tick period in seconds, shared by both timers. The constructor multiplies it by 1000
        /// because Timer.Interval takes milliseconds, so 60 gives one tick a minute.
        /// </summary>
        private int _internal = 60;
        /// <summary>
        /// Tick counter for CheckMemberInfo. It starts at 1, climbs to 1440 (one day of one-minute
        /// ticks) and then wraps to 0. It is a decimal, so the modulo against the int check
        /// interval uses decimal arithmetic.
        /// </summary>
        private decimal _intTimer = 1;
        private int _cloudTimer = 1;

        /// <summary>
        /// Path of albeLixConfig.ini in the service's base directory. It is built once, when the
        /// type is first used.
        /// </summary>
        public static string InitFile = AppDomain.CurrentDomain.BaseDirectory + "\\albeLixConfig.ini";
        /// <summary>
        /// CheckMemberInfo overwrites this on every tick with the current time as HH/mm, the same
        /// shape as the time part of the FXComputTime setting that VipRoyaltyComput compares it
        /// with.
        /// </summary>
        public string _vipFxRotaltyComputTime = "00:00"; //分销提成计算时间
        /// <summary>
        /// CheckMemberInfo refreshes this each tick with HH/mm text, and SaleManDeductComput
        /// compares it with the time part of SaleManComputTime. For example, at 04:00 it reads
        /// 04/00.
        /// </summary>
        public string _saleManCoputTime = "04/00"; //营销员提成计算时间/分钟
        /// <summary>
        /// Overwritten each tick with the current hour as an unpadded number, for example 9 at
        /// 09:15.
        /// </summary>
        public string _vipSaleRebateComputTime = "0"; //会员消费返利计算时间
        /// <summary>
        /// Overwritten each tick with the day of the month, 1 to 31, unpadded.
        /// </summary>
        public string _vipSaleRebateSave = "1"; //会员消费返利充值时间
        /// <summary>
        /// Stored-value repair interval in minutes. GetSysSetInfo sets it from Mt_RPSaveDataTime,
        /// which is given in hours and multiplied by 60, or to 30 when that setting is empty.
        /// </summary>
        public static int _saveCardTime = 30;
        /// <summary>
        /// Temp-sheet cleanup interval in minutes. 1440 is one day, the value used when
        /// Mt_TempSheetTime is empty.
        /// </summary>
        public static int _tempSheetTime = 1440;
        /// <summary>
        /// Interval in minutes; GetSysSetInfo does not change it.
        /// </summary>
        public static int _branchPriceTime = 30;
        /// <summary>
        /// Replaced by the HH:mm text of Mt_CreateDBTime, with 02:00 passed as the default
        /// argument.
        /// </summary>
        public static string _autoDownDataTime = "02:00";
        /// <summary>
        /// GetSysSetInfo replaces this with update_daysum_time, left-padded to two digits and
        /// followed by :00, so a setting of 3 becomes 03:00.
        /// </summary>
        public static string _autoJXCDaySumTime = "03";
        /// <summary>
        /// Enables SaveModify. GetSysSetInfo sets it to true only when Mt_RPSaveData is exactly
        /// "1".
        /// </summary>
        public static bool _saveCard = true;
        /// <summary>
        /// Enables TempSheetMoify. It is read from Mt_TempSheet, whose default argument is "1".
        /// </summary>
        public static bool _tempSheet = true;
        /// <summary>
        /// Checked by BranchPirceMoify; GetSysSetInfo leaves it untouched.
        /// </summary>
        public static bool _branchPrice = true;
        /// <summary>
        /// Read from Mt_CreateDB; true only for "1".
        /// </summary>
        public static bool _autoDownData = true;
        /// <summary>
        /// Enables JXCDaySumMoify. It is read from update_jxc_daysum, whose default is "0".
        /// </summary>
        public static bool _autoJXCDaySum = false;
        //添加证书监控
        public static int _certificateCheckTime = 6;//证书检查执行间隔/分钟
        /// <summary>
        /// Gates the AutoCheckEShopCertificate call inside CheckMemberInfo. It is read from
        /// Mt_CertCheck, whose default is "1".
        /// </summary>
        public static bool _certificateCheck = true;
        /// <summary>
        /// VipRoyaltyComput sets this to false after a run in which every branch and member-type
        /// pair completed.
        /// </summary>
        public static bool _fenxiaocomput = true;
        /// <summary>
        /// SaleManDeductComput sets this to false after its procedure returns. CheckMemberInfo sets
        /// it back to true when its counter wraps after 1440 ticks.
        /// </summary>
        public static bool _saleManDeductComput = true;
        /// <summary>
        /// VipReateComput's finally block leaves this true on every exit path.
        /// </summary>
        public static bool _rebatecomput = true;
        /// <summary>
        /// VipReateSave holds this false inside its try and sets it back to true in its finally
        /// block.
        /// </summary>
        public static bool _rebatesave = true;
        /// <summary>
        /// False only while AutoGenerateScaleTask is inside its body; that method's finally block
        /// sets it back to true on every exit path.
        /// </summary>
        public static bool _autoGenerateScaleTask = true;
        //PLUS会员自动降级
        public static int _plusDowngradeInterval = 30;
        /// <summary>
        /// Call counter for PlusVipAutoDowngrade. Because it starts at 0, the first call does the
        /// work.
        /// </summary>
        public static int _plusDowngradeCount = 0;
        /// <summary>
        /// Minute offset within each quarter hour at which AutoGenerateScaleTask runs. OnStart
        /// replaces the initial 15 with a random value from 0 to 14. Minute % 15 also ranges from 0
        /// to 14, so the value 15 never matches.
        /// </summary>
        public int _autoGenerateScaleTaskTime = 15;
        //会员成长值返利
        public static bool _vipAccRebateCompute = true;
        public string _vipAccRebateComputeTime = "04/00"; //会员成长值返利计算时间

        #region 会员上传下传相关
        /// <summary>
        /// Read from Cloud_VipInfoDownloadTime with Convert.ToInt32. Non-numeric text throws inside
        /// GetSysSetInfo's try, and this default then stays.
        /// </summary>
        private int _vipDownloadTime = 3;
        private int _vipLevelDownloadTime = 5;
        private int _vipLevelUploadTime = 5;
        /// <summary>
        /// Cloud settings read by GetSysSetInfo. UploadVipLevel passes the key and the offset to
        /// CloudMemberService.AuthenticationAES, and it converts the merchant id with
        /// Convert.ToInt64.
        /// </summary>
        public static string cloud_PrivateSecretKey = string.Empty;
        public static string cloud_PrivateSecretOffset = string.Empty;
        public static string cloud_MerchantId = string.Empty;
        #endregion

        #region 会员列表上传定时器
        /// <summary>
        /// Second timer, on the same 60-second period, whose handler is CloudMemberInfo.
        /// </summary>
        private Timer _cloudMemberTimer = new Timer();
        #endregion

        /// <summary>
        /// Settings are loaded before the timers are wired, so the first ticks see the database
        /// values. Both timers are already enabled here, so ticks can arrive before OnStart is
        /// called. Elapsed is raised on thread-pool threads, and with AutoReset a handler that is
        /// still running when the next period ends can overlap with the next call.
        /// </summary>
        public AutoCheckService()
        {
            InitializeComponent();
            GetSysSetInfo();
            //会员服务定时执行
            _checkMemberTimer.Elapsed += new System.Timers.ElapsedEventHandler(CheckMemberInfo);
            _checkMemberTimer.Interval = _internal * 1000;
            _checkMemberTimer.AutoReset = true;
            _checkMemberTimer.Enabled = true;

            //会员上传定时执行
            _cloudMemberTimer.Elapsed += new System.Timers.ElapsedEventHandler(CloudMemberInfo);
            _cloudMemberTimer.Interval = _internal * 1000;
            _cloudMemberTimer.AutoReset = true;
            _cloudMemberTimer.Enabled = true;


        }

        /// <summary>
        /// Re-enables both timers and picks the quarter-hour minute offset for
        /// AutoGenerateScaleTask. Random.Next(15) returns 0 to 14; with 7, for example, the scale
        /// job matches at minutes 7, 22, 37 and 52.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            if (_checkMemberTimer != null)
            {
                _checkMemberTimer.Enabled = true;

                _autoGenerateScaleTaskTime = new Random().Next(15);
            }

            if (_cloudMemberTimer != null)
            {
                _cloudMemberTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Each timer is disabled before Close, which releases the timer's resources.
        /// </summary>
        protected override void OnStop()
        {
            if (_checkMemberTimer != null)
            {
                _checkMemberTimer.Enabled = false;
                _checkMemberTimer.Close();
            }

            if (_cloudMemberTimer != null)
            {
                _cloudMemberTimer.Enabled = false;
                _cloudMemberTimer.Close();
            }

        }
        /// <summary>
        /// 会员相关计算参数和时间获取
        /// </summary>
        public void GetSysSetInfo()
        {
            // DbConnect runs before any setting is read. All the reads sit in one try, in order,
            // so an exception part of the way through skips the rest. The fields not yet read keep
            // their declared defaults, and the only trace is the log entry.
            try
            {
                EVMETOR.Common.DBCommon.DbConnect();
                string temp = DBCommon.GetSystemValue_Service("Mt_TempSheet", "1");
                // Only the exact text "1" enables a flag; any other value, including "true",
                // leaves it false.
                _tempSheet = (temp == "1" ? true : false);

                string stime = DBCommon.GetSystemValue_Service("Mt_TempSheetTime", "");
                if (stime == "")//如果参数没有配置，则默认为24小时（1440分钟）执行一次。
                {
                    _tempSheetTime = 1440;
                }
                else
                {
                    // The setting is read as hours and multiplied by 60 to give minutes, so "0.5"
                    // yields 30 and "24" yields 1440.
                    _tempSheetTime = SIString.TryInt(SIString.TryDec(stime) * 60);
                }

                string _saveCard1 = DBCommon.GetSystemValue_Service("Mt_RPSaveData", "0");
                _saveCard = (_saveCard1 == "1" ? true : false);
                string _saveCardTime1 = DBCommon.GetSystemValue_Service("Mt_RPSaveDataTime", "");
                if (_saveCardTime1 == "")//如果参数没有配置，则默认为30分钟执行一次。
                {
                    _saveCardTime = 30;
                }
                else
                {
                    // Hours times 60, as for the temp-sheet interval: "0.5" gives a 30-minute
                    // interval, the same as the empty-setting default.
                    _saveCardTime = SIString.TryInt(SIString.TryDec(_saveCardTime1) * 60);
                }

                string _autoDown = DBCommon.GetSystemValue_Service("Mt_CreateDB", "0");
                _autoDownData = (_autoDown == "1" ? true : false);

                _autoDownDataTime = DBCommon.GetSystemValue_Service("Mt_CreateDBTime", "02:00");

                //进销存日结计算
                string _autoDownSum = DBCommon.GetSystemValue_Service("update_jxc_daysum", "0");
                _autoJXCDaySum = (_autoDownSum == "1" ? true : false);
                // PadLeft only adds zeros, so "3" becomes "03:00", while a longer value such as
                // "12" stays "12:00".
                _autoJXCDaySumTime = DBCommon.GetSystemValue_Service("update_daysum_time", "03").PadLeft(2, '0') + ":00";

                string _certificateCheck1 = DBCommon.GetSystemValue_Service("Mt_CertCheck", "1");
                _certificateCheck = (_certificateCheck1 == "1" ? true : false);

                string _certificateCheckTime1 = DBCommon.GetSystemValue_Service("Mt_CertCheckTime", "");
                if (_certificateCheckTime1 == "")//如果参数没有配置，则默认为6分钟执行一次。
                {
                    _certificateCheckTime = 6;
                }
                else
                {
                    // Hours times 60 gives minutes, so "0.1" yields 6, the same as the default.
                    _certificateCheckTime = SIString.TryInt(SIString.TryDec(_certificateCheckTime1) * 60);
                }


                cloud_PrivateSecretKey = EVMETOR.Common.DBCommon.GetSystemValue_Service("Cloud_privateSecretKey", "");
                cloud_PrivateSecretOffset = EVMETOR.Common.DBCommon.GetSystemValue_Service("Cloud_privateSecretOffset", "");
                cloud_MerchantId = EVMETOR.Common.DBCommon.GetSystemValue_Service("Cloud_merchantId", "");
                // Convert.ToInt32 throws FormatException on non-numeric text. Because these are
                // the last reads, an error here leaves all the earlier settings already loaded.
                _vipDownloadTime = Convert.ToInt32(EVMETOR.Common.DBCommon.GetSystemValue_Service("Cloud_VipInfoDownloadTime", "3"));
                _vipLevelDownloadTime = Convert.ToInt32(EVMETOR.Common.DBCommon.GetSystemValue_Service("Cloud_VipLevelDownloadTime", "5"));
                _vipLevelUploadTime = Convert.ToInt32(EVMETOR.Common.DBCommon.GetSystemValue_Service("Cloud_VipLevelUploadTime", "5"));
            }
            catch (Exception ex)
            {
                LogDal.SaveLog("获取监控服务参数出现错误，错误原因：" + ex.Message, LogType.系统日志, "获取监控服务设置参数", "U", "", "烘焙e家监控服务");
            }

        }

        #region " ================ 共生函数 ================ "
        /// <summary>
        /// 将时间转化为字符串 “hh:mi”
        /// </summary>
        /// <param name="dt">时间类型参数</param>
        private string GetDateTime(DateTime dt)
        {
            // Pads both parts to two digits, so 9:05 becomes "09:05". The separator is a colon,
            // not the slash used in the HH/mm fields that the daily jobs compare.
            return dt.Hour.ToString().PadLeft(2, '0') + ":" + dt.Minute.ToString().PadLeft(2, '0');
        } 
        #endregion

        /// <summary>
        /// 监控服务执行操作
        /// </summary>
        public void CheckMemberInfo(object source, ElapsedEventArgs e)
        {
            // Each tick writes the current time into the shared HH/mm fields, in the same format
            // as the time part of the flag/HH/mm settings. A daily job therefore matches only on
            // the tick that falls in its configured minute; at 04:00 the fields become "04/00",
            // which matches a SaleManComputTime of "1/04/00".
            DateTime dtime = DateTime.Now;
            _saleManCoputTime = dtime.ToString("HH/mm");
            _vipFxRotaltyComputTime = dtime.ToString("HH/mm");
            _vipAccRebateComputeTime = dtime.ToString("HH/mm");
            DateTime nowTime = DateTime.Now;
            string curTime = GetDateTime(nowTime);
            _vipSaleRebateComputTime = nowTime.Hour.ToString();
            _vipSaleRebateSave = nowTime.Day.ToString();

            // With the counter cycling through 0 to 1440 and an interval of 6, the check runs on
            // ticks 6, 12, 18 and so on. It also runs on tick 0 right after a wrap, because 0 % 6
            // is 0.
            if (_intTimer % _certificateCheckTime == 0)
            {
                if (_certificateCheck)
                {
                    //检查服务
                    AutoCheckEShopCertificate();
                }
            }

            // After tick 1440, about one day at a one-minute period, the counter wraps to 0. The
            // daily-run flags cleared by SaleManDeductComput and VipAccRebateCompute are then set
            // back to true.
            if (_intTimer < 1440)
            {
                _intTimer++;
            }
            else
            {
                _saleManDeductComput = true;   //1天以后清除标记重新判断
                _vipAccRebateCompute = true;
                _intTimer = 0;
            }
        }
        #region 会员上传定时器
        /// <summary>
        /// 会员上传定时器
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        public void CloudMemberInfo(object source, ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// 上传会员等级
        /// </summary>
        public void UploadVipLevel()
        {
            // The upload is incremental, driven by a breakpoint id stored in t_sys_system under
            // UploadVipLevelBreak. Rows with a larger id are sent one at a time, the loop stops at
            // the first failure, and the id of the last row that succeeded becomes the new
            // breakpoint. For example, with breakpoint 0 and rows 1, 2 and 3, where row 3 is
            // rejected, logCount becomes 2, so the next run starts again from id 3.
            try
            {
                string vipLevelBreakPoint = DBCommon.GetSystemValue_Service("UploadVipLevelBreak", "0");
                string sql = "select * from t_rm_vip_updown_record with(nolock) where id > @id";//断点

                // The breakpoint text is sent as a parameter and compared with the id column.
                DataTable dtRecords = EVMETOR.Common.DBCommon.dbService.GetData(sql, new SqlParameter[] { new SqlParameter("@id", vipLevelBreakPoint) });
                int logCount = 0;

                // The endpoint URL is resolved once per run and reused for every row.
                string url = Common.Common.CloudMemberService.GetUrl("/basic-program/user-service/app/memberinfo/updateCardLevel");//获取执行路径

                foreach (DataRow dr in dtRecords.Rows)
                {
                    int id = Convert.ToInt32(dr["id"]);
                    string cardId = dr["card_id"].ToString();//会员卡ID
                    string cardNo = dr["card_no"].ToString();//会员号
                    string branchNo = dr["branch_no"].ToString();//门店编码
                    string oldLevel = dr["old_level"].ToString();//老等级代码
                    string newLevel = dr["new_level"].ToString();//新等级代码

                    try
                    {
                        Dictionary<string, object> dic = new Dictionary<string, object>();
                        // The request field cardNo is filled from the card_id column, and
                        // merchantId goes both into the body and, as a number, into the
                        // authentication call. card_no appears only in the log text.
                        dic.Add("cardNo", cardId);
                        dic.Add("levelNo", newLevel);
                        dic.Add("merchantId", cloud_MerchantId);
                        string data = JsonConvert.SerializeObject(dic);
                        // Convert.ToInt64 throws on an empty or non-numeric merchant id. The inner
                        // catch logs that and ends the loop before any row is marked as sent.
                        string encodeResult = Common.Common.CloudMemberService.AuthenticationAES(JsonConvert.SerializeObject(dic), url, Convert.ToInt64(cloud_MerchantId), cloud_PrivateSecretKey, cloud_PrivateSecretOffset);
                        var resultData = JsonConvert.DeserializeObject<Common.Common.CloudBaseResponse<object>>(encodeResult);
                        // Only returnCode 1000 counts as success. Any other code logs the message
                        // and ends the run, so the breakpoint never moves past the rejected row.
                        if (resultData.returnCode == 1000)
                        {
                            LogDal.SaveLog(string.Concat("上传会员等级成功:"), LogType.普通日志, "UploadVipLevel", "U", "", "[" + id + "]");
                            logCount = id;
                        }
                        else
                        {
                            LogDal.SaveLog(string.Concat("上传会员等级接口报错:"), LogType.普通日志, "UploadVipLevel", "U", "", "[" + cardNo + "]" + resultData.message);
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogDal.SaveLog(string.Concat("上传会员等级程序报错:"), LogType.普通日志, "UploadVipLevel", "U", "", "[" + cardNo + "]" + ex.Message);
                        break;
                    }
                }

                // logCount stays 0 when there are no rows or the first row fails, and then nothing
                // is written. When the stored breakpoint reads "0" the row is inserted; otherwise
                // it is updated. The value is an int formatted into the SQL text.
                if (logCount > 0)
                {
                    sql = string.Format("update t_sys_system set sys_var_value = '{0}' where sys_var_id = 'UploadVipLevelBreak' ", logCount);
                    if (vipLevelBreakPoint == "0")
                    {
                        sql = string.Format("insert into t_sys_system (sys_var_id,sys_var_value) values('UploadVipLevelBreak','{0}') ", logCount);
                    }
                    DBCommon.dbService.ExecuteSql(sql);
                }
            }
            catch (Exception ex)
            {
                LogDal.SaveLog(string.Concat("上传会员等级:"), LogType.普通日志, "UploadVipLevel", "U", "", ex.Message);
            }
        } 
        #endregion

        //会员分销提成计算
        public void VipRoyaltyComput()
        {
            // FXComputTime has the form flag/HH/mm; for example, "1/00/00" enables the job at
            // midnight. Part 0 of a split always exists, but parts 1 and 2 are read inside the
            // try, so a value with fewer parts throws IndexOutOfRangeException there and is
            // logged.
            string temp = DBCommon.GetSystemValue_Service("FXComputTime", "0/00/00");
            string _fxComp1 = temp;
            string _fxComp = _fxComp1.Split('/')[0];
            try
            {
                if (_fxComp == "1")
                {
                    // This start entry is written on every call while the job is enabled, before
                    // the time match is tested.
                    LogDal.SaveLog(System.DateTime.Now.ToString() + "开始计算会员分销提成:", LogType.操作日志, "许可证服务检查", "U", "", "计算会员分销提成");
                    string _Time = temp.Split('/')[1] + "/" + temp.Split('/')[2];
                    // Parts 1 and 2 are joined again with '/' so that they match the HH/mm text
                    // CheckMemberInfo stored, for example "00/00" at midnight.
                    if (_vipFxRotaltyComputTime == _Time)
                    {

                        // The day window is today, from 00:00:00 through 23:59:59, in the service
                        // host's local time.
                        DateTime d1 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
                        DateTime d2 = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59");
                        List<string> sqlList = new List<string>();//保存SQL集合
                        //按门店遍历计算会员分销提成
                        string shopSql = "SELECT branch_no from t_bd_branch_info where trade_type in ('0','3','1','8')";
                        DataTable shopTabe = EVMETOR.Common.DBCommon.dbService.GetData(shopSql);

                        string sql = "select type_id from t_rm_vip_type";
                        DataTable vipTypeTabe = EVMETOR.Common.DBCommon.dbService.GetData(sql);
                        // Runs the procedure once for each pair of branch (trade types 0, 3, 1 and
                        // 8) and member type, so 5 branches and 4 types give 20 calls. A failing
                        // call jumps to the catch, and the remaining pairs are skipped.
                        foreach (DataRow drShopTabe in shopTabe.Rows)
                        {
                            String branch_no = drShopTabe["branch_no"] == null ? "" : drShopTabe["branch_no"].ToString();
                            foreach (DataRow drVipTypeTabe in vipTypeTabe.Rows)
                            {
                                String card_type = drVipTypeTabe["type_id"] == null ? "" : drVipTypeTabe["type_id"].ToString();
                                SqlParameter[] parameters = {
                                                new SqlParameter("@card_type", SqlDbType.VarChar),
                                                new SqlParameter("@branch_no", SqlDbType.VarChar),
                                                new SqlParameter("@begin_date", SqlDbType.DateTime),
                                                new SqlParameter("@end_date", SqlDbType.DateTime)};
                                parameters[0].Value = card_type;
                                parameters[1].Value = branch_no;
                                parameters[2].Value = d1;
                                parameters[3].Value = d2;
                                string[] a = { "开始计算门店为", branch_no, "会员等级为", card_type, "会员分销提成:" };
                                LogDal.SaveLog(string.Concat(a), LogType.操作日志, "许可证服务检查", "U", "", "计算会员分销提成");
                                EVMETOR.Common.DBCommon.dbService.ExecuteSql("exec pr_vip_fa_plan_compute @card_type,@branch_no,@begin_date,@end_date", parameters);
                            }
                        }
                        // Reached only after every pair has run without an exception.
                        _fenxiaocomput = false;
                        LogDal.SaveLog(System.DateTime.Now.ToString() + "开始计算会员分销提成:", LogType.操作日志, "许可证服务检查", "U", "", "计算会员分销提成结束");
                    }
                }
            }
            catch (Exception ex)
            {
                LogDal.SaveLog("计算会员分销提成出错:", LogType.普通日志, "许可证服务检查", "U", "", ex.Message);
            }
        }

        //营业员提成计算
        public void SaleManDeductComput()
        {
            // Uses the same flag/HH/mm scheme as VipRoyaltyComput, with SaleManComputTime. The
            // default "0/00/00" leaves the job disabled.
            string _fxTime = DBCommon.GetSystemValue_Service("SaleManComputTime", "0/00/00");
            string _fxComp1 = _fxTime;
            string _fxComp = _fxComp1.Split('/')[0];
            try
            {
                if (_fxComp == "1")
                {
                    string _Time = _fxTime.Split('/')[1] + "/" + _fxTime.Split('/')[2];
                    if (_saleManCoputTime == _Time)
                    {
                        LogDal.SaveLog("计算营业员提成", LogType.操作日志, "定时任务", "U", "", "计算营业员提成开始");
                        // pr_rm_deduct_run takes no parameters. The flag is cleared only when the
                        // call returns without throwing.
                        EVMETOR.Common.DBCommon.dbService.ExecuteSql("exec pr_rm_deduct_run");
                        _saleManDeductComput = false;  //1天以后清除标记重新判断
                        LogDal.SaveLog("计算营业员提成", LogType.操作日志, "定时任务", "U", "", "计算营业员提成结束");
                    }
                }
            }
            catch (Exception ex)
            {
                LogDal.SaveLog("计算营业员提成出错", LogType.普通日志, "定时任务", "U", "", ex.Message);
            }
        }

        #region  自动计算会员消费返利
        public void VipReateComput()
        {
            try
            {
                // The finally block sets _rebatecomput to true on every path, so callers see it
                // true after the call returns.
                _rebatecomput = false;
                _rebatecomput = true;
            }
            catch (Exception ex)
            {
                _rebatecomput = true;
                LogDal.SaveLog("计算会员消费返利计算出错:", LogType.普通日志, "许可证服务检查", "U", "", ex.Message);
            }   
            finally
            {
                _rebatecomput = true;
            }  
        }
        #endregion

        #region  自动计算会员消费返利充值
        public void VipReateSave()
        {
            try
            {
                // The finally block sets _rebatesave back to true whether or not the try
                // completes.
                _rebatesave = false;
            }
            catch (Exception ex)
            {
                LogDal.SaveLog("计算会员消费返利充值出错:", LogType.普通日志, "许可证服务检查", "U", "", ex.Message);
            }            
            finally
            {
                _rebatesave = true;
            }
        }
        #endregion

        /// <summary>
        /// 自动生成传称任务
        /// </summary>
        public void AutoGenerateScaleTask()
        {
            try
            {
                // The flag is false only while this call runs. The finally block restores it on
                // every exit, including the early return and exceptions. The work proceeds only in
                // the minute whose remainder modulo 15 equals the offset chosen in OnStart.
                _autoGenerateScaleTask = false;
                //1.每15分钟执行一次
                if (DateTime.Now.Minute % 15 == _autoGenerateScaleTaskTime)
                {
                    //2.清除传称任务
                    if (ClearScaleTask())
                    {
                        // ClearScaleTask and ClearScaleLog each delete at most 100 rows older than
                        // 7 days per call, so a large backlog drains over successive quarter-hour
                        // runs. A log entry is written only when something was deleted.
                        LogDal.SaveLog(DateTime.Now.ToString() + "自动清除传称任务:", LogType.操作日志, "自动生成传称任务", "U", "", "自动清除传称任务");
                    }
                    //3.清除传称日志
                    if (ClearScaleLog())
                    {
                        LogDal.SaveLog(DateTime.Now.ToString() + "自动清除传称日志:", LogType.操作日志, "自动生成传称日志", "U", "", "自动清除传称日志");
                    }
                    // Cleanup always runs; a pos_transfer_auto value of "0" stops the method
                    // before any tasks are generated. This reads GetSystemValue, not the
                    // GetSystemValue_Service used elsewhere in the class.
                    if (DBCommon.GetSystemValue("pos_transfer_auto", "1") == "0")
                    {
                        _autoGenerateScaleTask = true;
                        return;
                    }
                    LogDal.SaveLog(DateTime.Now.ToString() + "开始生成传称任务:执行时间点为" + _autoGenerateScaleTaskTime, LogType.操作日志, "自动生成传称任务", "U", "", "自动生成传称任务开始");
                    //4.生成促销传称任务
                    string sql;
                    // Selects PS plans for all member types in two groups. The first is approved
                    // plans whose begin-to-end date range covers today, tomorrow or the day after.
                    // The second is plans stopped or partly stopped on one of those days, whatever
                    // their approve_flag. Dates are compared as yyyy-mm-dd text (style 23), so the
                    // time of day is ignored.
                    sql = @"DECLARE @oper_date0 DATETIME
                                DECLARE @oper_date1 DATETIME
                                DECLARE @oper_date2 DATETIME
                                SET @oper_date0 = CONVERT(VARCHAR, DATEADD(DAY,0, GETDATE()),23)
                                SET @oper_date1 = CONVERT(VARCHAR, DATEADD(DAY,1, GETDATE()),23)
                                SET @oper_date2 = CONVERT(VARCHAR, DATEADD(DAY,2, GETDATE()),23)
                                SELECT * FROM t_rm_plan_master m WHERE 1=1
                                AND (vip_type LIKE '%ALL%') AND rule_no='PS'
                                AND((
                                --当天
                                -- 非时段促销只需要判断起、止、终止日期当日条件即可
                                -- 时段促销则需要判断起止时间段范围，以及终止日期当日条件
                                (approve_flag = '1' AND @oper_date0 BETWEEN CONVERT(VARCHAR,begin_date,23) AND CONVERT(VARCHAR,end_date,23))
                                -- 终止单据
                                OR (CONVERT(VARCHAR,stop_date,23)=@oper_date0 OR CONVERT(VARCHAR,partstop_date,23)=@oper_date0)
                                )
                                OR(
                                --后一天
                                -- 非时段促销只需要判断起、止、终止日期当日条件即可
                                -- 时段促销则需要判断起止时间段范围，以及终止日期当日条件
                                    (approve_flag = '1' AND @oper_date1 BETWEEN CONVERT(VARCHAR,begin_date,23) AND CONVERT(VARCHAR,end_date,23))
                                -- 终止单据
                                OR (CONVERT(VARCHAR,stop_date,23)=@oper_date1 OR CONVERT(VARCHAR,partstop_date,23)=@oper_date1)
                                )
                                OR(
                                --后两天
                                -- 非时段促销只需要判断起、止、终止日期当日条件即可
                                -- 时段促销则需要判断起止时间段范围，以及终止日期当日条件
                                    (approve_flag = '1' AND @oper_date2 BETWEEN CONVERT(VARCHAR,begin_date,23) AND CONVERT(VARCHAR,end_date,23))
                                -- 终止单据
                                OR (CONVERT(VARCHAR,stop_date,23)=@oper_date2 OR CONVERT(VARCHAR,partstop_date,23)=@oper_date2)
                                ))";
                    DataTable dt = DBCommon.dbService.GetData(sql);
                    foreach (DataRow dr in dt.Rows)
                    {
                        string plan_no = SIString.TryStr(dr["plan_no"]);
                        string rule_no = SIString.TryStr(dr["rule_no"].ToString());
                        DateTime? begin_date = SIString.TryDateTime(dr["begin_date"].ToString());
                        DateTime? end_date = SIString.TryDateTime(dr["end_date"].ToString());
                        DateTime? stop_date = SIString.TryDateTime(dr["stop_date"].ToString());
                        DateTime? partstop_date = SIString.TryDateTime(dr["partstop_date"].ToString());
                        // Each plan can yield up to four tasks: stop (2), part stop (3), begin (0)
                        // and end (1). The stop tasks use the stored dates unchanged, and only
                        // when the parsed value is non-null.
                        string valid_type = "0";
                        DateTime nowtime = DateTime.Now;
                        if (stop_date != null) { valid_type = "2"; GenerateScaleTask(plan_no, rule_no, stop_date, valid_type); }
                        if (partstop_date != null) { valid_type = "3"; GenerateScaleTask(plan_no, rule_no, partstop_date, valid_type); }
                        // A plan that spans whole days, with begin at 00:00:00 and end at
                        // 23:59:59, uses its begin and end timestamps as task times. Any other
                        // plan is treated as a time-slot plan, and both task times are rebuilt on
                        // today's date from the stored time of day. For example, a begin of
                        // 10:30:00 and an end of 14:00:00 give tasks at 10:30 and 14:00 today. If
                        // begin_date parsed to null, .Value throws and the outer catch logs it.
                        if (begin_date.Value.ToString("HHmmss") == "000000" && end_date.Value.ToString("HHmmss") == "235959") { valid_type = "0"; GenerateScaleTask(plan_no, rule_no, begin_date, valid_type); valid_type = "1"; GenerateScaleTask(plan_no, rule_no, end_date, valid_type); ; }
                        else
                        {
                            DateTime datatime0 = nowtime.Date.AddHours(begin_date.Value.Hour).AddMinutes(begin_date.Value.Minute).AddSeconds(begin_date.Value.Second);
                            valid_type = "0"; GenerateScaleTask(plan_no, rule_no, datatime0, valid_type);
                            DateTime datatime1 = nowtime.Date.AddHours(end_date.Value.Hour).AddMinutes(end_date.Value.Minute).AddSeconds(end_date.Value.Second);
                            valid_type = "1"; GenerateScaleTask(plan_no, rule_no, datatime1, valid_type);
                        }
                    }
                    LogDal.SaveLog(DateTime.Now.ToString() + "开始生成传称任务:", LogType.操作日志, "自动生成传称任务", "U", "", "自动生成传称任务结束");
                }
            }
            catch (Exception ex)
            {
                LogDal.SaveLog("自动生成传称任务出错:", LogType.普通日志, "自动生成传称任务", "U", "", ex.Message);
            }
            finally
            { 
                _autoGenerateScaleTask = true;
            }
        }

        #region 私有方法
        /// <summary>
        /// 清除秤任务
        /// </summary>
        /// <returns></returns>
        private static bool ClearScaleTask()
        {
            // DATEDIFF counts day boundaries crossed, so > 7 removes tasks whose valid_date is at
            // least 8 calendar days back. TOP (100) caps the number of rows deleted per call.
            string sql = @"DELETE TOP (100) FROM t_cm_scale_trans_task WHERE DATEDIFF(day, valid_date,GETDATE())>7";
            int result = DBCommon.dbService.ExecuteSql(sql);
            return result > 0;
        }
        /// <summary>
        /// 清除秤日志
        /// </summary>
        /// <returns></returns>
        private static bool ClearScaleLog()
        {
            // Uses the same 8-calendar-day rule and the same 100-row cap as the task cleanup,
            // keyed on oper_date.
            string sql = @"DELETE TOP (100) FROM t_cm_scale_trans_log WHERE DATEDIFF(day, oper_date,GETDATE())>7";
            int result = DBCommon.dbService.ExecuteSql(sql);
            return result > 0;
        }
        /// <summary>
        /// 生成促销传称任务
        /// </summary>
        /// <param name="plan_no">单据单号</param>
        /// <param name="rule_no">促销单类型</param>
        /// <param name="valid_date">有效日期</param>
        /// <param name="valid_type">有效类型：0：开始 1：结束 2：终止</param>
        /// <returns></returns>
        private static bool GenerateScaleTask(string plan_no, string rule_no, DateTime? valid_date, string valid_type)
        {
            // @trans_no is declared VarChar(4), so a longer rule_no is cut to four characters when
            // sent.
            SqlParameter[] parameters = {
                        new SqlParameter("@trans_no", SqlDbType.VarChar,4){Value=rule_no},
                        new SqlParameter("@sheet_no", SqlDbType.VarChar){Value=plan_no},
                        new SqlParameter("@valid_date", SqlDbType.DateTime){Value=valid_date},
                        new SqlParameter("@valid_type", SqlDbType.Char,1){Value=valid_type}};
            // Inserts only when no row exists for the same plan type, plan number and valid_date,
            // so a task regenerated on every quarter-hour run is stored once. valid_type is not
            // part of that key, so of two types that land on the same timestamp, only the first
            // one inserted is kept.
            string sql = @"if not exists(select 1 from t_cm_scale_trans_task where trans_no=@trans_no and sheet_no=@sheet_no and valid_date=@valid_date)
                                        insert into t_cm_scale_trans_task (trans_no,sheet_no,valid_date,valid_type,memo,oper_date) values (@trans_no,@sheet_no,@valid_date,@valid_type,'',GETDATE())";
            int result = DBCommon.dbService.ExecuteSql(sql, parameters);
            // Returns whether the affected-row count reported by ExecuteSql is positive.
            return result > 0;
        }
        #endregion

        /// <summary>
        /// 检测授权
        /// </summary>
        public void AutoCheckEShopCertificate()
        {
            // The service name comes from the LockServiceName config key, read outside the try. An
            // empty value is logged and ends the check without touching any service.
            string ServiceName = Gfunc.GetConfigValue("LockServiceName", "");
            try
            {
                if (string.IsNullOrEmpty(ServiceName))
                {
                    LogDal.SaveLog("监控服务自动检查晨曦烘焙e家系统许可证服务状态 检查前状态：许可服务配置信息缺失", LogType.系统日志, "许可证服务检查", "U", "", "烘焙e家监控服务");
                    return;
                }
                ServiceController service = new ServiceController(ServiceName);
                // Any state other than Running leads to a Start call, which returns without
                // waiting for the service to reach Running. Errors, such as a missing service,
                // land in the catch and are logged with the service name.
                if (service.Status != ServiceControllerStatus.Running)
                {
                    service.Start();
                    LogDal.SaveLog(string.Format("监控服务自动检查晨曦烘焙e家系统许可证服务【{0}】状态 检查前状态：关闭 操作：自动开启", ServiceName), LogType.系统日志, "许可证服务检查", "U", "", "烘焙e家监控服务");
                    return;
                }
                else
                {
                    LogDal.SaveLog(string.Format("监控服务自动检查晨曦烘焙e家系统许可证服务【{0}】状态 检查前状态：已开启 操作：无操作", ServiceName), LogType.系统日志, "许可证服务检查", "U", "", "烘焙e家监控服务");
                    return;
                }
            }
            catch (Exception ex)
            {
                LogDal.SaveLog(string.Format("监控服务自动检查晨曦烘焙e家系统许可证服务【{0}】状态出现错误，错误原因：{1}", ServiceName, ex.Message), LogType.系统日志, "许可证服务检查", "U", "", "烘焙e家监控服务");
                return;
            }
        }

        /// <summary>
        /// Rebuilds missing stored-value ledger rows. It finds stored-card payments in t_rm_payflow
        /// that have no matching t_rm_vip_savelist row and, for each one, queues a ledger insert
        /// and a balance update. All queued batches then run in one transaction, and a line is
        /// logged for each repaired payment.
        /// </summary>
        public void SaveModify()
        {
            try
            {

                if (_saveCard == false) return;
                // Jugle.txt acts as a first-run marker. If it is absent, the file is created and
                // the scan reaches back to a fixed early cutoff; once it exists, later runs look
                // back only 7 days.
                bool isFirst = true;
                string fileName = AppDomain.CurrentDomain.BaseDirectory + "\\Jugle.txt";
                if (!System.IO.File.Exists(fileName))
                {
                    System.IO.File.CreateText(fileName);
                }
                else
                {
                    isFirst = false;
                }
                List<string> infoList = new List<string>();
                // The join condition and the WHERE clause use the same cutoff, and
                // ISNULL(c.flow_no,'')='' keeps only payments that joined no ledger row. Only SAV
                // payments whose memo starts with 储值卡付款 are considered.
                string sql1 = "select a.flow_no,left(a.branch_no,4) as branch_no,a.pay_amount,b.card_id,b.card_no,a.oper_date,a.oper_id,b.card_type,a.sell_way,a.com_no from t_rm_payflow a " +
                               " inner join t_rm_vip_info b on a.pay_card=b.card_id" +
                               " left outer join t_rm_vip_savelist c on a.flow_no=c.flow_no  and c.ope_date>" + (isFirst ? "'2014-08-15'" : "CONVERT(varchar(10),dateadd(d,-7,GETDATE()),121) ") +
                               "where a.pay_way='SAV' and ISNULL(c.flow_no,'')='' and a.oper_date>" + (isFirst ? "'2014-08-15'" : "CONVERT(varchar(10),dateadd(d,-7,GETDATE()),121)") +
                               " and a.memo like '储值卡付款%' ";
                DataTable _dt = EVMETOR.Common.DBCommon.dbService.GetData(sql1);
                if (_dt.Rows.Count > 0)
                {
                    List<string> sqlList = new List<string>();
                    // Running signed total per card across the rows already processed. A sell_way
                    // of "B" counts as money returned to the card (negative); anything else counts
                    // as spent. The total is needed because the stored balance read below does not
                    // change until the final transaction runs, so each row must subtract
                    // everything already queued for that card.
                    Dictionary<string, decimal> dictionary = new Dictionary<string, decimal>();
                    foreach (DataRow dr in _dt.Rows)
                    {
                        if (!dictionary.ContainsKey(dr["card_id"].ToString()))
                        {
                            dictionary.Add(dr["card_id"].ToString(), dr["sell_way"].ToString() != "B" ? Convert.ToDecimal(dr["pay_amount"].ToString()) : -Convert.ToDecimal(dr["pay_amount"].ToString()));
                        }
                        else
                        {
                            // Removing the entry and adding it again simply replaces the card's
                            // running total with the new sum.
                            decimal amt = dictionary[dr["card_id"].ToString()] + (dr["sell_way"].ToString() != "B" ? Convert.ToDecimal(dr["pay_amount"].ToString()) : -Convert.ToDecimal(dr["pay_amount"].ToString()));
                            dictionary.Remove(dr["card_id"].ToString());
                            dictionary.Add(dr["card_id"].ToString(), amt);
                        }
                        decimal pay_amount = 0;
                        DataTable _dt1 = EVMETOR.Common.DBCommon.dbService.GetData("select dbo.fn_get_residual_amt(residual_amt) from t_rm_vip_info where card_id=@card_id ", new SqlParameter[] { new SqlParameter("@card_id", dr["card_id"].ToString()) });
                        if (_dt1.Rows.Count > 0)
                        {
                            // Example: a stored balance of 100 and two unrecorded purchases of 10
                            // and 5 on one card give a pay_amount of 90 for the first row and 85
                            // for the second. The last queued update leaves the balance at 85.
                            pay_amount = Convert.ToDecimal(_dt1.Rows[0][0].ToString()) - dictionary[dr["card_id"].ToString()];
                            StringBuilder strSql = new StringBuilder();
                            strSql.Append(" declare @remain_amt decimal(16,2) ");
                            // @remain_amt is worked out when the batch runs, from the balance
                            // stored at that moment, plus the amount for a return or minus it for
                            // a purchase. Text values are embedded as literals, with their single
                            // quotes doubled by SqlText.
                            strSql.Append(" set @remain_amt=((select top 1 dbo.fn_get_residual_amt( residual_amt) from t_rm_vip_info where card_id='" + SqlText(dr["card_id"]) + "')" + (dr["sell_way"].ToString() == "B" ? "+" : "-") + dr["pay_amount"].ToString() + ")");
                            strSql.Append(" insert into t_rm_vip_savelist(card_id,card_no,card_type,branch_no,flow_no,db_flag,consum_amt,remain_amt,oper_des,oper_type,oper_id,ope_date,memo) ");
                            // db_flag -1 with oper_type 4 marks a return, and db_flag 1 with
                            // oper_type 5 marks a purchase. ope_date takes the payment's own
                            // oper_date, and the memo marks the row as auto-repaired (自动修复).
                            strSql.Append(" values('" + SqlText(dr["card_id"]) + "','" + SqlText(dr["card_no"]) + "','" + SqlText(dr["card_type"])
                              + "','" + SqlText(dr["branch_no"]) + "','" + SqlText(dr["flow_no"])
                              + "','" + (dr["sell_way"].ToString() == "B" ? "-1" : "1") + "','" + dr["pay_amount"].ToString() + "',@remain_amt"
                              + ",'" + (dr["sell_way"].ToString() == "B" ? "储值卡金额返还" : "储值卡消费") + "','" + (dr["sell_way"].ToString() == "B" ? "4" : "5") + "','"
                              + SqlText(dr["oper_id"]) + "','" + SqlText(dr["oper_date"]) + "','自动修复') ");
                            // The new balance is stored as the text produced by
                            // SIString.SaveEncrypt, not as a plain number.
                            strSql.Append(" update t_rm_vip_info set residual_amt='" + SqlText(SIString.SaveEncrypt(pay_amount.ToString())) + "' where card_id='" + SqlText(dr["card_id"]) + "' ");
                            sqlList.Add(strSql.ToString());

                            // endamt is the balance before this row's adjustment, and pay_amount
                            // is the balance after it. In the example above, the second row logs
                            // 85 + 5 = 90 as the balance before and 85 as the balance after.
                            string endamt = (pay_amount + (dr["sell_way"].ToString() != "B" ? Convert.ToDecimal(dr["pay_amount"].ToString()) : -Convert.ToDecimal(dr["pay_amount"].ToString()))).ToString();
                            infoList.Add("表t_rm_payflow中记录com_no:" + dr["com_no"].ToString() + " flow_no:" + dr["flow_no"].ToString() + "数据缺少对应t_rm_vip_savelist表流水数据，增加对应t_rm_vip_savelist表流水数据，修改对应会员card_id:" + dr["card_id"].ToString() + "余额，修改前余额：" + endamt + " 修改后余额：" + pay_amount.ToString());
                        }
                    }
                    // All the batches run together in one ExecuteSqlTran call. The log lines are
                    // written only after it returns, so if it fails they are skipped and the outer
                    // catch logs the error.
                    EVMETOR.Common.DBCommon.dbService.ExecuteSqlTran(sqlList);
                    foreach (var infoEntry in infoList)
                    {
                        EVMETOR.Common.LogDal.SaveLog("储值数据检查监控内容:" + infoEntry.ToString(), LogType.系统日志, "储值数据修复", "U", "", "烘焙e家监控服务");
                    }
                }
            }
            catch (Exception ex)
            {
                EVMETOR.Common.LogDal.SaveLog("储值数据检查监控出现错误:" + ex.Message, LogType.系统日志, "储值数据修复", "U", "", "烘焙e家监控服务");
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(object value)
        {
            // Doubles each single quote so that text can sit inside a '...' SQL literal; for
            // example, a'b becomes a''b. Convert.ToString turns null and DBNull into an empty
            // string.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Detection counts the branches whose branch_no is 4 characters long and lists the items
        /// whose number of branch-price rows (joined to existing branches) differs from that count.
        /// If any are found, a single INSERT ... SELECT adds the missing item and branch pairs for
        /// branches of trade types 0, 1, 2, 3 and 8. It copies the item's prices and sets
        /// price_list to '111111111' and sale_flag to '0'.
        /// </summary>
        public void BranchPirceMoify()
        {
            try
            {
                if (_branchPrice == false) return;
                string sql = "";
                sql = " DECLARE @cnt int\r" +
                        "                            SELECT @cnt = COUNT(1) FROM t_bd_branch_info WHERE len(branch_no) = 4\r" +
                        "                            SELECT item_no\r" +
                        "                            FROM t_bd_item_info a\r" +
                        "                            WHERE @cnt <> (SELECT COUNT(1) FROM t_pc_branch_price b, t_bd_branch_info c WHERE b.item_no = a.item_no AND b.branch_no = c.branch_no) ";
                DataTable _dt = EVMETOR.Common.DBCommon.dbService.GetData(sql);
                if (_dt.Rows.Count > 0)
                {
                    try
                    {
                        StringBuilder strSql = new StringBuilder();
                        strSql.Append("insert t_pc_branch_price (branch_no,item_no,price, base_price,sale_price,vip_price,scheme_price,vip_price2,vip_price3,\r\n"
                                                 + "\t                          vip_price4,vip_price5,price_list,sale_flag,base_price1, base_price2, base_price3, base_price4, base_price5, base_price6, base_price7, base_price8)\r\n"
                                                    + "                           select b.branch_no ,a.item_no,a.price,a.base_price,a.sale_price,a.vip_price,a.scheme_price,a.vip_price2,a.vip_price3,\r\n"
                                                   + "\t\t                          a.vip_price4,a.vip_price5,'111111111','0',base_price1, base_price2, base_price3, base_price4, base_price5, base_price6, base_price7, base_price8\r\n"
                                                   + "\t                        from t_bd_item_info a,  t_bd_branch_info b \r\n"
                                                     + "                           where b.trade_type in ('0','1', '2', '3', '8')\r\n"
                                                   + "\t                         and not exists (select 1 from t_pc_branch_price c where c.branch_no = b.branch_no and c.item_no = a.item_no)");

                        // NOT EXISTS stops the insert from duplicating existing pairs, so running
                        // it again adds only what is still missing. result is the inserted row
                        // count shown in the log.
                        int result = EVMETOR.Common.DBCommon.dbService.ExecuteSql(strSql.ToString());

                        EVMETOR.Common.LogDal.SaveLog("机构价格不完善检查:共修复" + result.ToString() + "条数据", LogType.系统日志, "机构价格修复", "U", "", "烘焙e家监控服务");

                    }
                    catch (Exception ex)
                    {
                        EVMETOR.Common.LogDal.SaveLog("机构价格不完善检查出现错误:" + ex.Message, LogType.系统日志, "机构价格修复", "U", "", "烘焙e家监控服务");
                    }
                }
            }
            catch (Exception ex)
            {
                EVMETOR.Common.LogDal.SaveLog("机构价格检查监控出现错误:" + ex.Message, LogType.系统日志, "机构价格修复", "U", "", "烘焙e家监控服务");
            }
        }

        /// <summary>
        /// Deletes, in a single batch, the detail rows of eight sheet tables whose sheet_no starts
        /// with TM and whose embedded date is more than 7 days back.
        /// </summary>
        public void TempSheetMoify()
        {
            if (_tempSheet == false) { return; }
            try
            {
                StringBuilder strSql = new StringBuilder();
                // The embedded date is the six characters at the start of the last ten characters
                // of sheet_no, converted to datetime. Text that does not convert raises a database
                // error, which the catch logs.
                strSql.Append(" delete from t_pm_sheet_detail where sheet_no like 'TM%' AND Datediff(day,convert(datetime,LEFT(RIGHT(sheet_no,10),6)),getdate())>7");//采购单清理
                strSql.Append(" delete from t_wm_sheet_detail where sheet_no like 'TM%' AND Datediff(day,convert(datetime,LEFT(RIGHT(sheet_no,10),6)),getdate())>7");//批发单清理
                strSql.Append(" delete from t_im_sheet_detail where sheet_no like 'TM%' AND Datediff(day,convert(datetime,LEFT(RIGHT(sheet_no,10),6)),getdate())>7");//调价单清理
                strSql.Append(" delete from t_im_check_detail where sheet_no like 'TM%' AND Datediff(day,convert(datetime,LEFT(RIGHT(sheet_no,10),6)),getdate())>7");//盘点单清理
                strSql.Append(" delete from t_pc_price_flow_detail where sheet_no like 'TM%' AND Datediff(day,convert(datetime,LEFT(RIGHT(sheet_no,10),6)),getdate())>7");//调价流水清理
                strSql.Append(" delete from t_fm_charge_detail where sheet_no like 'TM%' AND Datediff(day,convert(datetime,LEFT(RIGHT(sheet_no,10),6)),getdate())>7");//费用开单单清理
                strSql.Append(" delete from t_fm_recpay_detail where sheet_no like 'TM%' AND Datediff(day,convert(datetime,LEFT(RIGHT(sheet_no,10),6)),getdate())>7");//费用结算清理
                strSql.Append(" delete from t_im_comb_split_detail where sheet_no like 'TM%' AND Datediff(day,convert(datetime,LEFT(RIGHT(sheet_no,10),6)),getdate())>7");//组合拆分调整单清理
                int result = EVMETOR.Common.DBCommon.dbService.ExecuteSql(strSql.ToString());
                // The cutoff is computed in C# only for the log message; the deletes themselves
                // use the database server's GETDATE().
                DateTime clearDateTime = System.DateTime.Now.AddDays(-7);
                EVMETOR.Common.LogDal.SaveLog("清理临时单号数据修复成功,清理数据(采购，批发，库存，调价，费用结算及组合拆分单)为" + clearDateTime.ToString("yyyy-MM-dd") + "以前的临时单号数据", LogType.系统日志, "临时单号修复", "U", "", "烘焙e家监控服务");
            }
            catch (Exception ex)
            {
                EVMETOR.Common.LogDal.SaveLog("清理临时单号数据出现错误:" + ex.Message, LogType.系统日志, "临时单号修复", "U", "", "烘焙e家监控服务");
            }
        }


        /// <summary>
        /// Rows in t_sys_modifydaysum with runflag '0' mark pending daily-sum recalculations. The
        /// grouped query gives the earliest pending date per branch and item, which is used only to
        /// decide whether to run and to write the per-item log lines.
        /// </summary>
        public void JXCDaySumMoify()
        {
            try
            {
                if (_autoJXCDaySum == false) return;
                string sql = "";
                sql = "select a.branch_no,ltrim(a.item_no) as item_no,min(a.oper_date) as oper_date\r\n" +
                            "                            from t_sys_modifydaysum a\r\n" +
                            "                            where a.runflag='0'\r\n" +
                            "                            group by a.branch_no,a.item_no\r\n" +
                            "                            order by a.branch_no ";
                DataTable _dt = EVMETOR.Common.DBCommon.dbService.GetData(sql);
                if (_dt.Rows.Count > 0)
                {
                    try
                    {
                        // The procedure runs with no parameters inside a transaction. The per-item
                        // lines below are written only if it returns without throwing.
                        EVMETOR.Common.DBCommon.dbService.RunProcedureWithTrans("pr_da_jxc_daysum_rerun", null);
                        EVMETOR.Common.LogDal.SaveLog("对日进销存表中存在延期上传的情况进行了期初期末值重算成功!", LogType.系统日志, "日进销存表修复", "U", "", "烘焙e家监控服务");
                        for (int i = 0; i < _dt.Rows.Count; i++)
                        {
                            EVMETOR.Common.LogDal.SaveLog("机构[" + _dt.Rows[i]["branch_no"].ToString().Trim()
                                                        + "]下对商品[" + _dt.Rows[i]["item_no"].ToString().Trim()
                                                        + "]从" + _dt.Rows[i]["oper_date"]
                                                        + "开始进行了进销存日结表中期初期末值进行了重算！", LogType.系统日志, "日进销存表修复", "U", "", "烘焙e家监控服务");
                        }
                    }
                    catch (Exception ex)
                    {
                        EVMETOR.Common.LogDal.SaveLog("对日进销存表中存在延期上传的情况进行了期初期末值重算出现错误:" + ex.Message, LogType.系统日志, "日进销存表修复", "U", "", "烘焙e家监控服务");
                    }
                }
            }
            catch (Exception ex)
            {
                EVMETOR.Common.LogDal.SaveLog("对日进销存表中存在延期上传的情况进行了期初期末值重算出现错误:" + ex.Message, LogType.系统日志, "日进销存表修复", "U", "", "烘焙e家监控服务");
            }
        }

        /// <summary>
        /// 自动降级
        /// </summary>
        public void PlusVipAutoDowngrade()
        {
            // Logs the counter on every call. With an interval of 30, call 1 sees 0, runs the job,
            // resets the counter to 0 and then increments it to 1. Calls 2 to 30 see 1 to 29 and
            // skip. Call 31 sees 30 and runs again, so the procedure runs on every 30th call.
            EVMETOR.Common.LogDal.SaveLog("PLUS会员到期自动降级：Internal=" + _plusDowngradeCount.ToString(), EVMETOR.Common.LogType.操作日志, "定时任务", "U", "", "PLUS会员到期自动降级");

            if (_plusDowngradeCount % _plusDowngradeInterval == 0)
            {
                // plus_auto_vip_type has the form flag/flag, and both parts must be "1". Both
                // Split reads come before the try, so a value without '/' throws
                // IndexOutOfRangeException to the caller, and the counter is not advanced.
                string _fxTime = DBCommon.GetSystemValue_Service("plus_auto_vip_type", "1/1");
                string _fxComp1 = _fxTime;
                string _fxComp = _fxComp1.Split('/')[0];
                string _fxComp2 = _fxTime.Split('/')[1];
                try
                {
                    if (_fxComp == "1" && _fxComp2 == "1")
                    {
                        EVMETOR.Common.LogDal.SaveLog("PLUS会员到期自动降级开始", EVMETOR.Common.LogType.操作日志, "定时任务", "U", "", "PLUS会员到期自动降级");
                        // The procedure runs only if it exists in the database; otherwise the
                        // statement does nothing.
                        EVMETOR.Common.DBCommon.dbService.ExecuteSql(@"IF EXISTS ( SELECT 1 FROM sysobjects WHERE type = 'P' AND id = OBJECT_ID('pr_plus_downgrade_run') )
                                                            exec pr_plus_downgrade_run");
                        EVMETOR.Common.LogDal.SaveLog("PLUS会员到期自动降级结束", EVMETOR.Common.LogType.操作日志, "定时任务", "U", "", "PLUS会员到期自动降级");
                    }
                }
                catch (Exception ex)
                {
                    EVMETOR.Common.LogDal.SaveLog("PLUS会员到期自动降级出错：" + ex.Message, EVMETOR.Common.LogType.普通日志, "定时任务", "U", "", "PLUS会员到期自动降级");
                }

                // The reset happens even after a logged failure, so a failed run is retried after
                // the next full interval rather than on the next call.
                _plusDowngradeCount = 0;
            }

            _plusDowngradeCount++;
        }

        #region 会员成长值返利
        public void VipAccRebateCompute()
        {
            // Uses the same flag/HH/mm scheme with vipacc_rebate_auto, matched against the HH/mm
            // text that CheckMemberInfo stores on each tick. A match runs
            // pr_vip_acc_rebate_compute and clears the daily flag.
            string _fxTime = EVMETOR.Common.DBCommon.GetSystemValue_Service("vipacc_rebate_auto", "0/00/00");
            string _vipAccRebateComputeTime1 = _fxTime;
            string _fxComp = _vipAccRebateComputeTime1.Split('/')[0];
            try
            {
                if (_fxComp == "1")
                {
                    string _Time = _fxTime.Split('/')[1] + "/" + _fxTime.Split('/')[2];
                    if (_vipAccRebateComputeTime == _Time)
                    {
                        LogDal.SaveLog("会员成长值返利计算开始", LogType.操作日志, "定时任务", "U", "", "会员成长值返利计算");
                        EVMETOR.Common.DBCommon.dbService.ExecuteSql("exec pr_vip_acc_rebate_compute");
                        _vipAccRebateCompute = false;  //1天以后清除标记重新判断
                        LogDal.SaveLog("会员成长值返利计算结束", LogType.操作日志, "定时任务", "U", "", "会员成长值返利计算");
                    }
                }
            }
            catch (Exception ex)
            {
                LogDal.SaveLog("会员成长值返利计算出错：" + ex.Message, LogType.普通日志, "定时任务", "U", "", "会员成长值返利计算");
            }
        }
        #endregion

        #region 会员营销奖励数据计算
        /// <summary>
        /// 会员营销奖励数据计算
        /// </summary>
        public void VipRewardComputeTask(string curTime)
        {
            // curTime has to be in HH/mm form to equal the rebuilt setting time; for example, the
            // setting "1/02/00" needs "02/00". The procedure is run only if it exists.
            string errLog = string.Empty;
            string _fxTime = string.Empty;
            string _isEnable = "0";
            string rewardTime = "02/00";
            string sql = @"IF OBJECT_ID('pr_vip_deduct_task', 'P') IS NOT NULL exec pr_vip_deduct_task";
            try
            {
                _fxTime = EVMETOR.Common.DBCommon.GetSystemValue_Service("reward_compute_task", "0/00/00");
                string _fxComp1 = _fxTime;
                _isEnable = _fxComp1.Split('/')[0];
                if (_isEnable == "1")
                {
                    string _Time = _fxTime.Split('/')[1] + "/" + _fxTime.Split('/')[2];
                    rewardTime = _Time;
                    if (curTime == _Time)
                    {
                        EVMETOR.Common.DBCommon.dbService.ExecuteSql(sql);
                    }
                }
            }
            catch (Exception ex)
            {
                errLog = string.Format("{0}", ex.ToString());
            }
            finally
            {
                // The condition reduces to this: log when an error occurred, or when the task is
                // enabled and the time matched. A disabled or off-time call without an error
                // writes nothing. While the task is disabled, rewardTime keeps its default 02/00
                // in any error message.
                if (!(string.IsNullOrEmpty(errLog) && (_isEnable != "1" || curTime != rewardTime)))
                {
                    LogDal.SaveLog(string.Format("每天{0}自动计算营销员奖励数据。{1}", rewardTime, errLog), LogType.操作日志, "定时任务", "U", "", "自动计算营销员奖励数据");
                }
            }
        }
        #endregion

        #region 会员个性组数据计算
        /// <summary>
        /// 会员个性组数据计算
        /// </summary>
        public void VipGroupComputeTask(string curTime)
        {
            // Unlike the reward task, _isEnable and the default argument both start as enabled.
            // With the default "1/03/30", the group computation runs at 03/30 with @group_no 0 and
            // @oper_id '1001'.
            string errLog = string.Empty;
            string _fxTime = string.Empty;
            string _isEnable = "1";
            string sql = @"IF OBJECT_ID('pr_vip_marketing_group_compute', 'P') IS NOT NULL exec pr_vip_marketing_group_compute @group_no=0,@oper_id='1001'";
            string computeTime = "03/30";
            try
            {
                _fxTime = EVMETOR.Common.DBCommon.GetSystemValue_Service("group_compute_task", "1/03/30");//这个值是否是自动执行/指定执行按天计算的时间。
                string _fxComp1 = _fxTime;
                _isEnable = _fxComp1.Split('/')[0];
                if (_isEnable == "1")
                {
                    string _Time = _fxTime.Split('/')[1] + "/" + _fxTime.Split('/')[2];
                    computeTime = _Time;
                    if (curTime == _Time)
                    {
                        EVMETOR.Common.DBCommon.dbService.ExecuteSql(sql);
                    }
                }
            }
            catch (Exception ex)
            {
                errLog = string.Format("{0}", ex.ToString());
            }
            finally
            {
                // Logs when an error occurred, or when the task is enabled and curTime equals
                // computeTime; in every other case it stays silent.
                if (!(string.IsNullOrEmpty(errLog) && (_isEnable != "1" || curTime != computeTime)))
                {
                    LogDal.SaveLog(string.Format("每天{0}自动计算个性组数据。{1}", computeTime, errLog), LogType.操作日志, "定时任务", "U", "", "自动计算个性组数据");
                }
            }
        }
        #endregion

    }

}
