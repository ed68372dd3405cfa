/*
 * Synchronises member cards and member levels from a cloud member service into local SQL Server
 * tables. Each request object is wrapped in an envelope with fixed branch values, serialised to
 * JSON, AES-encrypted with the merchant key and offset, and posted with the merchant id by
 * AuthenticationAES. GetUrl picks a test or live host from a system setting. VipInfoDownload
 * fetches cards changed since the timestamp stored under UptDt4vipinfo in t_sys_system, inserts,
 * updates or deletes rows in t_rm_vip_info, and moves that stored timestamp forward after every
 * card. VipLevelDownload rebuilds t_rm_vip_type from the returned levels and keeps upgrade
 * settings from the old rows. The helpers at the end convert service codes, cent amounts and
 * millisecond timestamps into local formats.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using SIString = PubPromotionFunc.Commen.SIString;

namespace EVMETOR.Common.Common
{
    /// <summary>
    /// 云会员服务
    /// </summary>
    public class CloudMemberService
    {
        /// <summary>
        /// 请求
        /// </summary>
        /// <param name="obj">数据对象</param>
        /// <param name="url">请求url</param>
        /// <param name="merchantId">商户账号</param>
        /// <param name="privateSecretKey">商户秘钥</param>
        /// <param name="privateSecretOffset">秘钥偏移量</param>
        /// <param name="isAdm">管理员认证标志，因管理员账号登陆时无storeId,需单独处理</param>
        /// <returns></returns>
        public static string AuthenticationAES(object obj, string url, long merchantId, string privateSecretKey, string privateSecretOffset, bool isAdm = false)
        {
            // The caller's object is placed in paramData inside an inner envelope. That envelope's
            // JSON is encrypted, and the outer JSON body carries only the merchant id in clear
            // beside the Base64 ciphertext in data. The raw response text is returned without
            // being parsed.
            try
            {
                #region 构建请求
                //AES 加密数据对象
                AesInfoDTO aesInfo = new AesInfoDTO();
                //AES 解密之后的数据对象
                PrivateInfoDTO aesBody = new PrivateInfoDTO();
                // These branch and data-permission values are the same on every call. Only
                // paramData changes with the caller.
                aesBody.branchNo = "0000";
                aesBody.dataPermissionFlag = 1;
                aesBody.dataBranchNoArr = "0000";
                aesBody.appSoftwareNo = "YOUR_APP_SOFTWARE_NO";

                //外部参数数据对象
                aesBody.paramData = obj;

                //外部参数数据
                string aesUrl = EncodeAES(JsonConvert.SerializeObject(aesBody), privateSecretKey, privateSecretOffset);
                aesInfo.merchantId = merchantId;
                aesInfo.data = aesUrl;
                #endregion

                //请求报文
                string rspUrl = JsonConvert.SerializeObject(aesInfo);
                //云会员返回请求数据
                string response = HttpHelper.PostJson(url, rspUrl);

                //返回数据
                return response;
            }
            catch (Exception ex)
            {
                // Any failure while building, encrypting or posting is logged here with ex.Message
                // only and does not propagate. The caller receives an empty string instead of an
                // exception, and the Get methods then try to deserialise that empty string.
                LogDal.SaveLog("云会员服务执行出错:", LogType.Error, "", "U", "", ex.Message);

                return string.Empty;
            }
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="text">string</param>
        /// <param name="key">key</param>
        /// <param name="iv">iv</param>
        /// <returns></returns>
        private static string EncodeAES(string text, string key, string iv)
        {
            // Encrypts the UTF-8 bytes of text with AES in CBC mode with PKCS7 padding and returns
            // the ciphertext as Base64. PKCS7 always adds 1 to 16 bytes. A 20-byte JSON string
            // becomes 32 ciphertext bytes and a 44-character Base64 string. A 32-byte input gains
            // a whole extra block and becomes 48 bytes.
            RijndaelManaged aes = new RijndaelManaged();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.KeySize = 128;
            aes.BlockSize = 128;
            //密钥必须是128位也就是16个字节
            byte[] bkey = Encoding.UTF8.GetBytes(key);
            // The key text must encode in UTF-8 to a legal AES key length, such as the 16 bytes
            // noted above. Any other length makes the Key setter throw, and AuthenticationAES
            // turns that into an empty result.
            aes.Key = bkey;
            // With a 128-bit block size, the offset text must encode to exactly 16 UTF-8 bytes, or
            // the IV setter throws. Multi-byte characters count as more than one byte toward that
            // length.
            aes.IV = Encoding.UTF8.GetBytes(iv);
            //返回对称算法的加密器  
            ICryptoTransform cTransform = aes.CreateEncryptor();

            //返回UTF-8编码的字节数  
            byte[] bText = Encoding.UTF8.GetBytes(text);
            //返回输入字节数组区域的加密
            byte[] xBuff = cTransform.TransformFinalBlock(bText, 0, bText.Length);

            //编码后单据必须再用base64转换  
            return Convert.ToBase64String(xBuff);
        }

        /// <summary>
        /// Appends the operation path as given to the test host when IsTest is true, otherwise to
        /// the live host. Nothing is inserted between them, so the operation must supply its own
        /// leading slash.
        /// </summary>
        public static string GetUrl(string operation)
        {
            string url = string.Empty;
            if (IsTest())
            {
                url = "https://test-member.cloudmember.example" + operation;
            }
            else
            {
                url = "https://shopapi.cloudmember.example" + operation;
            }
            return url;
        }

        private static bool IsTest()
        {
            // Only the exact, case-sensitive text "true" selects the test host. Any other stored
            // value, such as "True" or "1", selects the live host.
            return "true".Equals(DBCommon.GetSystemValue_Service("cloud_member_test", "false"));
        }

        //获取时间戳 时间类型转换
        public static string GetStartTime()
        {
            // Reads the incremental sync cursor that VipInfoDownload writes after each processed
            // card. The stored text is returned unchanged, so it is the service's own timestamp
            // string and not a formatted date.
            DataTable dt = DBCommon.dbService.GetData("SELECT sys_var_value FROM  dbo.t_sys_system with(nolock) WHERE sys_var_id = 'UptDt4vipinfo'");

            if (dt.Rows.Count > 0)
            {
                string dtUptDt4sku = dt.Rows[0]["sys_var_value"].ToString();
                return dtUptDt4sku;
            }
            else
            {
                // When no cursor row exists yet, an empty string is sent as the start time.
                return "";
            }
        }

        #region 下载云会员会员资料
        /// <summary>
        /// 下载云会员会员资料
        /// </summary>
        /// <param name="merchantId"></param>
        /// <param name="MerchantKey"></param>
        /// <param name="SecretOffset"></param>
        /// <returns></returns>
        public static CloudBaseResponse<List<VipDetailDTO>> GetVipDetailInfo(string merchantId, string MerchantKey, string SecretOffset)
        {
            try
            {
                // Requests a batch of 1000 card records starting from the stored cursor. The
                // merchant id string goes into the payload and is also converted with
                // Convert.ToInt64 for the clear merchant id. A non-numeric merchantId throws at
                // this point and ends in the catch.
                CloudBaseReqVipprice<string, int, string> req = new CloudBaseReqVipprice<string, int, string>(merchantId, 1000, GetStartTime());
                JObject jo = JObject.FromObject(req);
                string res = CloudMemberService.AuthenticationAES(jo, CloudMemberService.GetUrl(CloudConfig.VIP_LOCAL_BATCH_CREATE), Convert.ToInt64(req.merchantId),
                MerchantKey, SecretOffset, true);
                JsonSerializerSettings settings = new JsonSerializerSettings();
                // Null JSON values are skipped during deserialisation, so DTO properties keep
                // their default values instead of being set to null.
                settings.NullValueHandling = NullValueHandling.Ignore;
                var cloudBaseReq = JsonConvert.DeserializeObject<CloudBaseResponse<List<VipDetailDTO>>>(res, settings);
                // Return codes 1000 and 1002 pass without logging. Any other code is logged with
                // the service message, but the response is still returned, so the caller decides
                // success by checking dataInfo.
                if (cloudBaseReq.returnCode != 1000 && cloudBaseReq.returnCode != 1002)
                {
                    LogDal.SaveLog("云会员-增量同步会员卡信息失败:", LogType.Error, "GetVipDetailInfo", "U", "", cloudBaseReq.message);
                }
                return cloudBaseReq;
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while reading a response that could not be
                // deserialised, is logged and turned into null. VipInfoDownload treats null as
                // failure.
                LogDal.SaveLog("云会员-增量同步会员卡信息异常:", LogType.Error, "GetVipDetailInfo", "U", "", ex.Message);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// 字符串时间转日期
        /// </summary>
        /// <param name="stamp"></param>
        /// <returns></returns>
        public static object GetStampToDateTime(string stamp)
        {
            object result = null;
            // Returns object so that null or empty input can become DBNull.Value, which a
            // SqlParameter sends as SQL NULL. Any non-empty text goes through StampToDateTime and
            // must be numeric.
            if (!string.IsNullOrEmpty(stamp))
            {
                result = StampToDateTime(stamp);
            }
            else
            {
                result = DBNull.Value;
            }
            return result;
        }


        /// <summary>  
        /// 时间戳转为C#格式时间  
        /// </summary>  
        /// <param name="timeStamp">Unix时间戳格式</param>  
        /// <returns>C#格式时间</returns>  
        public static DateTime StampToDateTime(string timeStamp)
        {
            // The epoch 1970-01-01 is passed through the current time zone's ToLocalTime, so the
            // result is in the machine's local time.
            DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Appending four zeros multiplies the value by 10,000, turning milliseconds into
            // 100-nanosecond ticks. For example, "1000" becomes 10,000,000 ticks, which is one
            // second after the epoch. Non-numeric text, or a value whose tick count exceeds
            // long.MaxValue, makes long.Parse throw.
            long lTime = long.Parse(timeStamp + "0000");
            TimeSpan toNow = new TimeSpan(lTime);
            return dateTimeStart.Add(toNow);
        }

        /// <summary>
        /// *云会员-增量同步会员卡信息*
        /// </summary>
        /// <remarks>
        /// 基础资料同步--数据量比较大，应用中通过前段时间内只查询增量信息实现数据同步，
        /// 参数（uptDt）记录每次查询时间，定义为上次云会员返回数据的15位时间戳，值取t_sys_system sys_var_id=UptDt4vipinfo 
        /// 若未取到，uptDt标签传空字符串；
        /// 每次查询1000条数据，云会员将返回json格式的查询结果数据集，应用中根据会员卡号，更新会员资料表:
        /// 	新增的会员，增加到会员资料表
        /// 	已存在的会员，更新到会员资料表
        /// 	已删除的会员，将会员资料表数据删除
        /// 每条数据处理后，取其更新数据的时间戳，更新t_sys_system中保存会员卡信息查询时间的值；
        /// </remarks>
        /// <returns></returns>
        public static bool VipInfoDownload(string merchantId, string MerchantKey, string SecretOffset)
        {
            // A null response or null dataInfo returns false without touching the database. An
            // empty list returns true, makes no changes and leaves the cursor as it was.
            var member = GetVipDetailInfo(merchantId, MerchantKey, SecretOffset);
            if (member == null) return false;
            var list = member.dataInfo;
            if (member.dataInfo == null) return false;
            try
            {
                //会员卡有效期
                DateTime now = DateTime.Now;
                // The stored-value validity dates are not taken from the service. Every card in
                // this run gets now and now plus two years, computed once, so the whole batch
                // shares the same pair.
                DateTime validDate = now.AddYears(2);
                foreach (var item in list)
                {
                    string querySql = string.Empty;
                    // deleted equal to 2 removes the local row matching the card number. Any other
                    // value goes to the upsert branch.
                    if (item.deleted == 2)
                    {
                        querySql = "DELETE FROM t_rm_vip_info WHERE card_id = @card_id";
                    }
                    else
                    {
                        // The upsert is keyed on card_id, which is filled with cardNo just like
                        // card_no. On update, the SET list leaves out vip_name, vip_tax, marriage,
                        // homeplace, reg_place, company, duty and degree. An existing row
                        // therefore keeps its stored values for those columns, and only the insert
                        // branch writes them.
                        querySql = @"IF NOT EXISTS(SELECT 1 FROM t_rm_vip_info WHERE card_id = @card_id) 
                                        INSERT INTO t_rm_vip_info(card_id,card_no,card_type,vip_name,vip_sex,vip_tel,mobile,vip_email,social_id,bth_flag,birthday,vip_add,vip_tax,vip_start_date,vip_end_date,sav_start_date,sav_end_date,use_num,save_amt,residual_amt,consum_amt,consum_count,card_status,branch_no,oper_date,father_card,marriage,homeplace,reg_place,live_place,company,duty,degree,favor,memo,oper_id,modify_date,openid,other3,sale_id,pass)
                                        VALUES(@card_id,@card_no,@card_type,@vip_name,@vip_sex,@vip_tel,@mobile,@vip_email,@social_id,@bth_flag,@birthday,@vip_add,@vip_tax,@vip_start_date,@vip_end_date,@sav_start_date,@sav_end_date,@use_num,@save_amt,@residual_amt,@consum_amt,@consum_count,@card_status,@branch_no,@oper_date,@father_card,@marriage,@homeplace,@reg_place,@live_place,@company,@duty,@degree,@favor,@memo,@oper_id,@modify_date,@openid,@other3,@sale_id,@pass)
                                    ELSE
                                        UPDATE t_rm_vip_info SET card_no=@card_no,card_type=@card_type,vip_sex=@vip_sex,vip_add=@vip_add,vip_tel=@vip_tel,vip_email=@vip_email,card_status=@card_status,oper_id=@oper_id,oper_date=@oper_date,vip_start_date=@vip_start_date,vip_end_date=@vip_end_date,use_num=@use_num,birthday=@birthday,social_id=@social_id,residual_amt=@residual_amt,consum_amt=@consum_amt,consum_count=@consum_count,mobile=@mobile,favor=@favor,memo=@memo,other3=@other3,modify_date=@modify_date,bth_flag=@bth_flag,save_amt=@save_amt,father_card=@father_card,sav_start_date=@sav_start_date,sav_end_date=@sav_end_date,branch_no=@branch_no,openid=@openid,sale_id=@sale_id,pass=@pass,live_place=@live_place  
                                        WHERE card_id=@card_id
                                    ";
                    }
                    // One parameter array serves both branches; the DELETE text references only
                    // @card_id. Inside the array, amounts go through Amount2Decimal (cents to
                    // units) and dates through GetStampToDateTime, so empty timestamps become
                    // NULL. Status codes are mapped by VipStatus2Map, and oper_id falls back to
                    // "1001" when updatedBy is null.
                    DBCommon.dbService.ExecuteSql(querySql, new SqlParameter[]
                {
                    new SqlParameter("@card_id", item.cardNo){SqlDbType=SqlDbType.VarChar,Size=20},
                    new SqlParameter("@card_no", item.cardNo){SqlDbType=SqlDbType.VarChar,Size=20},
                    new SqlParameter("@card_type", item.levelNo){SqlDbType=SqlDbType.Char,Size=8},
                    new SqlParameter("@vip_name", item.memberName){SqlDbType=SqlDbType.VarChar,Size=40},
                    new SqlParameter("@vip_sex", item.memberSex){SqlDbType=SqlDbType.Char,Size=2},
                    new SqlParameter("@vip_tel", item.memberMobile){SqlDbType=SqlDbType.Char,Size=16},
                    new SqlParameter("@mobile", item.memberMobile){SqlDbType=SqlDbType.VarChar,Size=20},
                    new SqlParameter("@vip_email", item.email){SqlDbType=SqlDbType.VarChar,Size=30},
                    new SqlParameter("@social_id", item.certNo){SqlDbType=SqlDbType.VarChar,Size=18},
                    new SqlParameter("@bth_flag", item.bth_flag){SqlDbType=SqlDbType.VarChar,Size=10},
                    new SqlParameter("@birthday", GetStampToDateTime(item.memberBirthday)){SqlDbType=SqlDbType.DateTime},
                    new SqlParameter("@vip_add", ""){SqlDbType=SqlDbType.VarChar,Size=40},
                    new SqlParameter("@vip_tax", CloudMemberService.Amount2Decimal(item.memberFee)){SqlDbType=SqlDbType.Decimal},
                    new SqlParameter("@vip_start_date", GetStampToDateTime(item.startDate)){SqlDbType=SqlDbType.DateTime},
                    new SqlParameter("@vip_end_date", GetStampToDateTime(item.endDate)){SqlDbType=SqlDbType.DateTime},
                    new SqlParameter("@sav_start_date", now){SqlDbType=SqlDbType.DateTime},
                    new SqlParameter("@sav_end_date", validDate){SqlDbType=SqlDbType.DateTime},
                    new SqlParameter("@use_num", item.limitQuantity){SqlDbType=SqlDbType.Int},
                    new SqlParameter("@save_amt", SqlDbType.BigInt){ SqlDbType=SqlDbType.Decimal},
                    new SqlParameter("@residual_amt", ""){SqlDbType=SqlDbType.VarChar,Size=40},
                    new SqlParameter("@consum_amt", SqlDbType.BigInt){ SqlDbType=SqlDbType.Decimal}, //消费金额 ，不取
                    new SqlParameter("@consum_count", SqlDbType.BigInt){ SqlDbType=SqlDbType.Decimal}, //累计消费 不取
                    new SqlParameter("@card_status", CloudMemberService.VipStatus2Map((item.status).ToString(), false)){SqlDbType=SqlDbType.Char,Size=1},
                    new SqlParameter("@branch_no", item.branchNo){SqlDbType=SqlDbType.VarChar,Size=8},
                    new SqlParameter("@oper_date",  GetStampToDateTime(item.operateDate)){SqlDbType=SqlDbType.DateTime},
                    new SqlParameter("@father_card", item.parentCardId){SqlDbType=SqlDbType.VarChar,Size=20},
                    new SqlParameter("@marriage", item.marriage){SqlDbType=SqlDbType.VarChar,Size=20},
                    new SqlParameter("@homeplace", item.birthPlace){SqlDbType=SqlDbType.VarChar,Size=20},
                    new SqlParameter("@reg_place", item.registerPlace){SqlDbType=SqlDbType.VarChar,Size=20},
                    new SqlParameter("@live_place", item.livePlace){SqlDbType=SqlDbType.NVarChar,Size=50},
                    new SqlParameter("@company", item.company){SqlDbType=SqlDbType.VarChar,Size=40},
                    new SqlParameter("@duty", item.duty){SqlDbType=SqlDbType.VarChar,Size=20},
                    new SqlParameter("@degree", item.degree){SqlDbType=SqlDbType.VarChar,Size=20},
                    new SqlParameter("@favor", item.hobby){SqlDbType=SqlDbType.VarChar,Size=50},
                    new SqlParameter("@memo", item.remark){SqlDbType=SqlDbType.VarChar,Size=255},
                    new SqlParameter("@oper_id", item.updatedBy??"1001"){SqlDbType=SqlDbType.VarChar,Size=6},
                    new SqlParameter("@modify_date", GetStampToDateTime(item.updatedTime)){SqlDbType=SqlDbType.DateTime},
                    new SqlParameter("@openid", ""){SqlDbType=SqlDbType.VarChar,Size=60},
                    new SqlParameter("@other3", item.salt){SqlDbType=SqlDbType.VarChar,Size=20},
                    new SqlParameter("@sale_id", item.operateId){SqlDbType=SqlDbType.VarChar,Size=6},
                    new SqlParameter("@pass", item.password){SqlDbType=SqlDbType.VarChar,Size=50}
                    });

                    // After every card, the cursor is set to that card's updatedTime. A run that
                    // stops with an exception therefore resumes after the last card written. The
                    // stored value is whatever the last processed item carried, so the order of
                    // the service's list decides where the next run starts.
                    string insertSql = @"IF NOT EXISTS(SELECT 1 FROM t_sys_system WHERE sys_var_id = 'UptDt4vipinfo')
                                      	INSERT INTO t_sys_system(sys_var_id,sys_var_name,sys_var_value,is_changed,sys_var_desc) VALUES('UptDt4vipinfo','会员资料增量同步时间',@sys_var_value,'否',@sys_var_desc)
                                      ELSE
                                      	UPDATE t_sys_system SET sys_var_value = @sys_var_value, sys_var_desc = @sys_var_desc WHERE sys_var_id = 'UptDt4vipinfo'";
                    // sys_var_value keeps the raw timestamp text that GetStartTime sends back.
                    // sys_var_desc receives the same timestamp converted to a local DateTime and
                    // passed as text.
                    DBCommon.dbService.ExecuteSql(insertSql, new SqlParameter[]
                {
                    new SqlParameter("@sys_var_value", item.updatedTime){SqlDbType=SqlDbType.VarChar,Size=200},
                    new SqlParameter("@sys_var_desc", GetStampToDateTime(item.updatedTime)){SqlDbType=SqlDbType.VarChar,Size=100}
                });
                }
                return true;
            }
            catch (Exception ex)
            {
                // An exception on any card ends the loop and returns false. Cards already written
                // and the cursor already saved remain in the database.
                LogDal.SaveLog("云会员会员资料下载异常:", LogType.Error, "VipInfoDownload", "U", "", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 增量同步会员等级信息
        /// </summary>
        /// <param name="merchantId"></param>
        /// <param name="MerchantKey"></param>
        /// <param name="SecretOffset"></param>
        /// <returns></returns>
        public static CloudBaseResponse<List<VipMemberLevel>> GetVipLevelInfo(string merchantId, string MerchantKey, string SecretOffset)
        {
            try
            {
                // Sends the fixed branch "0000", the numbers 1, 10000 and 0, and the merchant id.
                // As in GetVipDetailInfo, the merchant id is also converted to long for the clear
                // field.
                CloudBaseRespVipLevelQueryReqqDTO<string, int, int, int, string> req = new CloudBaseRespVipLevelQueryReqqDTO<string, int, int, int, string>("0000", 1, 10000, 0, merchantId);
                JObject jo = JObject.FromObject(req);
                string res = CloudMemberService.AuthenticationAES(jo, CloudMemberService.GetUrl(CloudConfig.VIP_LEVEL_ALL_QUERY), Convert.ToInt64(req.merchantId), MerchantKey,
                    SecretOffset, true);
                JsonSerializerSettings settings = new JsonSerializerSettings();
                settings.NullValueHandling = NullValueHandling.Ignore;
                var cloudBaseReq = JsonConvert.DeserializeObject<CloudBaseResponse<List<VipMemberLevel>>>(res, settings);
                // Same rule as for card sync: codes other than 1000 and 1002 are logged, but the
                // response is still returned.
                if (cloudBaseReq.returnCode != 1000 && cloudBaseReq.returnCode != 1002)
                {
                    LogDal.SaveLog("云会员-增量同步会员卡等级失败:", LogType.Error, "GetVipLevelInfo", "U", "", cloudBaseReq.message);
                }
                return cloudBaseReq;
            }
            catch (Exception ex)
            {
                LogDal.SaveLog("云会员-增量同步会员卡等级异常:", LogType.Error, "GetVipLevelInfo", "U", "", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// *云会员-同步会员卡等级信息*
        /// 基础资料同步
        /// 清空会员类型表后，根据云会员返回的会员等级，重新写入会员类型表；
        /// 原有类型的升级相关设置予以保留。
        /// </summary>
        /// <param name="merchantId"></param>
        /// <param name="MerchantKey"></param>
        /// <param name="SecretOffset"></param>
        /// <returns></returns>
        public static bool VipLevelDownload(string merchantId, string MerchantKey, string SecretOffset)
        {
            CloudBaseResponse<List<VipMemberLevel>> member;
            List<VipMemberLevel> list;
            // Fetching is wrapped in its own try, so a failed or empty response returns false
            // before t_rm_vip_type is touched.
            try
            {
                //云会员-增量同步会员卡等级信息
                member = GetVipLevelInfo(merchantId, MerchantKey, SecretOffset);
                if (member == null) return false;
                list = member.dataInfo;
                if (member.dataInfo == null) return false;
            }
            catch (Exception ex)
            {
                LogDal.SaveLog("云会员-同步会员类别信息异常:", LogType.Error, "VipLevelDownload", "U", "", ex.Message);
                return false;
            }
            try
            {

                string queryVipTypeSql = @"select * from t_rm_vip_type";
                // The current rows are read into memory before truncation. This snapshot is the
                // only source for the upgrade settings carried over below, so the read must stay
                // ahead of the truncate.
                DataTable oldVipType = DBCommon.dbService.GetData(queryVipTypeSql);
                string deleteVipType = "truncate table t_rm_vip_type";
                // TRUNCATE empties the whole table. Any level the service no longer returns is
                // gone after the run.
                DBCommon.dbService.ExecuteSql(deleteVipType);
                foreach (var item in list)
                {
                    // Because the table was just emptied, the IF NOT EXISTS guard only matters
                    // when the response repeats a levelNo. The first occurrence is inserted and
                    // later ones are skipped.
                    string querySql = @"IF NOT EXISTS(SELECT 1 FROM t_rm_vip_type WHERE type_id=@type_id)
                                        BEGIN
                                           INSERT INTO t_rm_vip_type( type_id,type_name,sale_way,discount,oper_id ,oper_date,acc_flag,acc_amt ,sale_amt ,limit_times ,card_type ,ic_type ,saving_flag ,memo ,price_type,item_flag ,update_acc ,update_amt ,multiaccamt_flag,branch_clsno ,update_now_acc ,quota_type ,update_rec_amt ,type_ratamt_toplimit)
                                           VALUES  (@type_id,@type_name,@sale_way,@discount,@oper_id ,@oper_date,@acc_flag ,@acc_amt ,@sale_amt ,@limit_times ,@card_type ,@ic_type ,@saving_flag ,@memo ,@price_type,@item_flag ,@update_acc ,@update_amt 
                                           ,@multiaccamt_flag,@branch_clsno ,@update_now_acc ,@quota_type ,@update_rec_amt ,@type_ratamt_toplimit)
                                        end";
                    // Finds the old row for this level in the snapshot. The level number is
                    // trimmed and single quotes are doubled to fit DataTable filter syntax, so O'1
                    // becomes the literal 'O''1'.
                    DataRow[] selectVipTypes = oldVipType.Select(" type_id = '" + item.levelNo.Trim().Replace("'", "''") + "' ");
                    // A discount of 95 becomes 0.95 through Amount2Decimal. acc_flag is "1" when
                    // scoredAbility is null or 1. saving_flag and item_flag are "0" when their
                    // ability is null or 2, and "1" otherwise. limit_times defaults to 99999. The
                    // four update_ columns are copied from the matching old row, or 0 for a new
                    // level. oper_date calls StampToDateTime directly, so updatedTime must be
                    // numeric text.
                    DBCommon.dbService.ExecuteSql(querySql, new SqlParameter[]
                {
                    new SqlParameter("@type_id", item.levelNo){SqlDbType=SqlDbType.VarChar,Size=8},
                    new SqlParameter("@type_name", item.levelName){SqlDbType=SqlDbType.VarChar,Size=30},
                    new SqlParameter("@sale_way",  PreferentialWay(item.preferentialWay)){SqlDbType=SqlDbType.Char,Size=1},//1价格，2折扣...
                    new SqlParameter("@discount", CloudMemberService.Amount2Decimal(item.preferentialDiscount)){SqlDbType=SqlDbType.Decimal},
                    new SqlParameter("@oper_id", "1001"){SqlDbType=SqlDbType.VarChar,Size=6},
                    new SqlParameter("@oper_date",  StampToDateTime(item.updatedTime)){SqlDbType=SqlDbType.DateTime},
                    new SqlParameter("@acc_flag", (item.scoredAbility??1)==1?"1":"0"){SqlDbType=SqlDbType.Char,Size=1},//是否累计积分
                    new SqlParameter("@acc_amt", SqlDbType.BigInt){SqlDbType=SqlDbType.Decimal},//积分比率
                    new SqlParameter("@sale_amt", SqlDbType.BigInt){SqlDbType=SqlDbType.Decimal},
                    new SqlParameter("@limit_times", item.limitQuantity??99999 ){SqlDbType=SqlDbType.Decimal},
                    new SqlParameter("@card_type", ""){SqlDbType=SqlDbType.VarChar,Size=40},
                    new SqlParameter("@ic_type", "") {SqlDbType=SqlDbType.VarChar,Size=40},
                    new SqlParameter("@saving_flag", (item.financeAbility??2)==2?"0":"1"){SqlDbType=SqlDbType.Char,Size=1},  //是否储值
                    new SqlParameter("@memo", item.remark){SqlDbType=SqlDbType.VarChar,Size=60},
                    new SqlParameter("@price_type", PriceType(item.preferentialItem)){SqlDbType=SqlDbType.Int,Size=4},
                    new SqlParameter("@item_flag", (item.financeItemAbility??2)==2?"0":"1"){SqlDbType=SqlDbType.Char,Size=1}, //支持的支付方式
                    new SqlParameter("@update_acc", selectVipTypes.Length > 0? SIString.TryDec(selectVipTypes[0]["update_acc"]):0 ){SqlDbType=SqlDbType.Decimal},
                    new SqlParameter("@update_amt", selectVipTypes.Length > 0? SIString.TryDec(selectVipTypes[0]["update_amt"]):0){SqlDbType=SqlDbType.Decimal},
                    new SqlParameter("@multiaccamt_flag", item.scoredDeductionRuleList.Count > 0? "1":"0" ){SqlDbType=SqlDbType.VarChar,Size=1},// 积分抵现规则,有返回值  其余标识为0
                    new SqlParameter("@branch_clsno", "ALL" ){SqlDbType=SqlDbType.VarChar,Size=3},
                    new SqlParameter("@update_now_acc",selectVipTypes.Length > 0?  SIString.TryDec(selectVipTypes[0]["update_now_acc"]):0 ){SqlDbType=SqlDbType.Decimal},
                    new SqlParameter("@quota_type","LJ") {SqlDbType=SqlDbType.VarChar,Size=4},// LJ 积分累积  ZX 积分消耗
                    new SqlParameter("@update_rec_amt", selectVipTypes.Length > 0? SIString.TryDec(selectVipTypes[0]["update_rec_amt"]):0 ){SqlDbType=SqlDbType.Decimal},
                    new SqlParameter("@type_ratamt_toplimit", "") {SqlDbType=SqlDbType.VarChar,Size=10}
                });
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any database or conversion error after the truncate is logged and returns false.
                // Levels inserted before the error stay in the table.
                LogDal.SaveLog("云会员同步会员类别信息异常:", LogType.Error, "VipLevelDownload", "U", "", ex.Message);
                return false;
            }
        }


        /// <summary>
        /// 参数化
        /// </summary>
        /// <param name="cmdParms"></param>
        public static DbParameter[] CreateParameter(DbParameter[] cmdParms)
        {
            // Replaces a null Value with DBNull.Value on input and input-output parameters and
            // leaves output and return-value parameters alone. The parameters are changed in
            // place, and the same array is returned. The foreach casts each element, so every
            // entry must be a SqlParameter.
            foreach (SqlParameter parameter in cmdParms)
            {
                if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input)
                         && (parameter.Value == null))
                {
                    parameter.Value = DBNull.Value;
                }
            }
            return cmdParms;
        }




        #region 类型转换
        /// <summary>
        /// 转换金额大小
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static decimal Amount2Decimal(object obj)
        {
            decimal device = 0;
            // Treats the input as an amount in cents. "1250" becomes 12.50, and null, DBNull, an
            // empty string or unparsable text all give 0. Parsing uses the current culture.
            if (obj == null || obj == DBNull.Value || obj.Equals(string.Empty)) return 0;
            else if (decimal.TryParse(obj.ToString(), out device)) return device / 100;
            else return 0;
        }

        /// 会员状态映射
        public static string VipStatus2Map(string status, bool toOnline = true)
        {
            string sweetVipStatus = "0";
            // Maps the service status to the local card_status code: "1" gives "0", "2" stays "2",
            // "3" gives "4", "4" gives "5", and "5" gives "3".
            switch (status)
            {
                case "1":
                    sweetVipStatus = "0";//正常
                    break;
                case "2":
                    sweetVipStatus = "2";//挂失
                    break;
                case "3":
                    sweetVipStatus = "4";//停用
                    break;
                case "4":
                    sweetVipStatus = "5";//注销
                    break;
                case "5":
                    sweetVipStatus = "3";//冻结
                    break;
                default:
                    // Any unrecognised status, including an empty string, is stored as "5", the
                    // same code as status "4".
                    sweetVipStatus = "5";//注销
                    break;
            }

            return sweetVipStatus;
        }

        /// 转换折扣方式
        private static string PreferentialWay(int? preferentialWay)
        {
            // Maps the service's discount method to sale_way. Null, 1 or any unlisted value gives
            // "0", 2 gives "1", and 3 gives "2".
            if (preferentialWay == null)
            {
                return "0";
            }
            int way = preferentialWay.Value;
            string result = "0";
            switch (way)
            {
                case 1:
                    result = "0";//价格，不处理
                    break;
                case 2:
                    result = "1";//折扣
                    break;
                case 3:
                    result = "2";//积分兑换
                    break;

                default:
                    break;
            }
            return result;
        }

        /// 转换价格类型
        private static string PriceType(string preferentialItem)
        {
            // Maps the price column name to the numeric price_type. "vip_price" gives "1", and
            // "vip_price1" through "vip_price4" give "2" through "5".
            switch (preferentialItem)
            {
                case "vip_price":
                    return "1";

                case "vip_price1":
                    return "2";

                case "vip_price2":
                    return "3";

                case "vip_price3":
                    return "4";

                case "vip_price4":
                    return "5";

                default:
                    break;
            }

            // Null or any other name falls back to "1", the same result as "vip_price".
            return "1";
        }

        #endregion


    }
}
