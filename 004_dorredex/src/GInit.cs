/*
 * Reads the startup-directory file Daldevan.ini and the process arguments already stored in
 * GParam.InArgs, validates them and copies them into static GParam fields. InitSystem returns 1 on
 * success; on any failure it returns -1 and leaves a message in GParam.ErrMsg. The INI helpers
 * wrap the kernel32 profile functions, and the remaining imports expose native encryption and
 * version routines. GParam.InArgs must be filled before InitSystem is called.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;


namespace dorredex
{
	/// <summary>
	/// Static helper class; it holds no state of its own and writes all results into GParam.
	/// </summary>
	public class GInit
	{
		#region ini文件存取函数
		/// <summary>
		/// 写INI文件
		/// </summary>
		/// <param name="strSection">主键</param>
		/// <param name="strKey">键</param>
		/// <param name="strVal">值</param>
		/// <param name="strFilePath">绝对路径</param>
		/// <returns></returns>
		[DllImport("kernel32")]
		private static extern long WritePrivateProfileString(string strSection,string strKey,string strVal,string strFilePath);
		/// <summary>
		/// 读INI文件
		/// </summary>
		/// <param name="strSection">主键</param>
		/// <param name="strKey">键</param>
		/// <param name="strDef"></param>
		/// <param name="retVal">值</param>
		/// <param name="intSize">返回值长度</param>
		/// <param name="strfilePath">绝对路径</param>
		/// <returns></returns>
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string strSection,string strKey,
			string strDef,StringBuilder retVal,int intSize,string strfilePath);
		#endregion
        /// <summary>
        /// 数据加密
        /// </summary>
        /// <param name="source">源数据</param>
        /// <param name="sbBuffer">加密后数据</param>
        /// <param name="size">数组长度</param>
        /// <returns></returns>
        [DllImport("IssPos.dll")] 
        public static extern bool desEnStr(string source, StringBuilder sbBuffer,int size);  
        /// <summary>
        /// 数据解密
        /// </summary>
        /// <param name="source">源数据</param>
        /// <param name="sbBuffer">解密后数据</param>
        /// <param name="size">数组长度</param>
        /// <returns></returns>
        [DllImport("IssPos.dll")] 
        public static extern bool desDeStr(string source, StringBuilder sbBuffer,int size);  

        /// <summary>
		/// RSA加密数据
		/// </summary>
		/// <param name="lpszData">源语句</param>
		/// <param name="lpszCipherText">密文</param>
		/// <param name="dwCipherTextSize">密文长度</param>
		/// <returns></returns>
        [DllImport("LibBarcodePay.dll")]
		public static extern bool RsaEncrypt(string lpszData, StringBuilder lpszCipherText,int dwCipherTextSize);

		
		/// <summary>
		/// 获取动态库版本信息
		/// </summary>
		/// <param name="lpszCipherText">版本信息</param>
		/// <param name="dwCipherTextSize">加密后数组的大小</param>
        /// <returns></returns>
        [DllImport("LibBarcodePay.dll")]
		public static extern void LibVersion(StringBuilder lpszCipherText,int dwCipherTextSize);

		/// <summary>
		/// Stops at the first failing check, so fields read before the failure stay set in GParam.
		/// Any exception, such as a short argument array, is turned into -1 by the outer catch.
		/// </summary>
		public static long InitSystem()
		{			
			try
			{
				// GParam.IniFile is set before the existence check, so later GetLocalSysParam or
				// SetLocalSysParam calls use this path even after a failure.
				string IniFile = System.Windows.Forms.Application.StartupPath + "\\Daldevan.ini";
				GParam.IniFile = IniFile;
                if (!System.IO.File.Exists(GParam.IniFile))
                {
                    GParam.ErrMsg = "非正常交易参数。\r\n\r\nDaldevan.ini\r\nAppName产品名称\r\n是否演示DemoFlag\r\n狗号LockNo\r\n公司名称CusName\r\n门店编码BranchNo\r\n交易小票号FlowNo\r\nPayAmt交易金额\r\nPosOpState交易类型\r\n";
                    return -1;
                }

				string Value = string.Empty;

                // Uses argument slots 1, 2, 3 and 5, so InArgs needs at least six entries. With
                // fewer, the IndexOutOfRangeException is caught below and its message ends up in
                // ErrMsg.
                GParam.UserPID = GParam.InArgs[1].Trim();
                GParam.MD5Key = GParam.InArgs[2].Trim();
                GParam.Iscs = GParam.InArgs[3].Trim();
                GParam.jykey = GParam.InArgs[5].Trim();
			    Value = GetLocalSysParam("Daldevan","AppName","",IniFile);
			    GParam.AppName = Value;
                if (GParam.AppName == "")
                {
                    return IniError();
                }				
                Value = GetLocalSysParam("Daldevan", "CusName", "", IniFile);                
                GParam.Cus_Name = Value;
                if (GParam.Cus_Name == "")
                {
                    return IniError();
                }
                Value = GetLocalSysParam("Daldevan", "BranchNo", "", IniFile);
                GParam.BranchNo = Value;
                if (GParam.BranchNo == "")
                {
                    return IniError();
                }
                Value = GetLocalSysParam("Daldevan", "PosOpState", "", IniFile);
                GParam.PosOpStateStr = Value;
                // Only the exact strings "1" and "0" pass; any other value, including an empty
                // one, fails.
                if (GParam.PosOpStateStr != "1" && GParam.PosOpStateStr != "0")
                {
                    return IniError();
                }
                Value = GetLocalSysParam("Daldevan", "FlowNo", "", IniFile);
                GParam.FlowNo = Value;
                if (GParam.FlowNo == "")
                {
                    return IniError();
                }
                // PosOpStateStr must be read before this check. yzfFlowNo is required only when
                // PosOpState is "0"; with "1" an empty value is accepted.
                Value = GetLocalSysParam("Daldevan", "yzfFlowNo", "", IniFile);
                GParam.AliFlowNo = Value;
                if (GParam.AliFlowNo == "" && GParam.PosOpStateStr == "0")
                {
                    return IniError();
                }
                // This key has a non-empty default, so a missing GatewayUrl never fails
                // initialisation.
                GParam.GatewayUrl = GetLocalSysParam("Daldevan", "GatewayUrl", "https://webpaywg.bestpay.com.cn", IniFile);
                Value = GetLocalSysParam("Daldevan", "PayAmt", "", IniFile);
                if (Value == "")
                {
                    return IniError();
                }
                try
                {
                    // Parses with the current culture. For example, "12.50" gives 12.50m, while
                    // "abc" throws FormatException and leads to IniError. Zero and negative
                    // amounts are not rejected here.
                    GParam.PayAmt = Convert.ToDecimal(Value);
                }
                catch (Exception)
                {
                    return IniError();
                }
                // The argument values are checked only after every INI check has passed, so INI
                // errors are reported first. Trim never returns null, so this test really detects
                // empty arguments.
                if (string.IsNullOrEmpty(GParam.UserPID))
                {
                    GParam.ErrMsg = "商户ID未设置，翼支付服务交易失败！";
                    return -1;
                }
                if (string.IsNullOrEmpty(GParam.MD5Key))
                {
                    GParam.ErrMsg = "商户翼支付账号交易安全校验码未设置，翼支付服务交易失败！";
                    return -1;
                }						
            }
			catch(Exception e)
			{
				GParam.ErrMsg = "初始化翼支付服务失败，详细信息如下:\r\n\r\n" + e.Message;
				return -1;
			}
			return 1;
		}

		/// <summary>
		/// Returns -1 so callers can write "return IniError();". It sets the same message as the
		/// missing-file case.
		/// </summary>
		private static long IniError()
		{
            GParam.ErrMsg = "非正常交易参数。\r\n\r\nDaldevan.ini\r\nAppName产品名称\r\n是否演示DemoFlag\r\n狗号LockNo\r\n公司名称CusName\r\n门店编码BranchNo\r\n交易小票号FlowNo\r\nPayAmt交易金额\r\nPosOpState交易类型\r\n";
			return -1;
		}

		/// <summary>
		/// 写INI文件
		/// </summary>
		/// <param name="section">小节名</param>
		/// <param name="key">键名</param>
		/// <param name="value">键值</param>
		/// <param name="filePath">路径</param>
		/// <returns></returns>
		/// <example> 用法:SetLocalSysParam("w1","al","ccc",Application.StartupPath+"\\S.INI");</example>
		public static long SetLocalSysParam(string section, string key, string value, string filePath)
		{
			// Passes the native return value straight through; the caller checks it for success.
			return WritePrivateProfileString(section,key,value,filePath);
		}
		/// <summary>
		/// 读INI文件
		/// </summary>
		/// <param name="section">小节名</param>
		/// <param name="key">键名</param>
		/// <param name="def"></param>
		/// <param name="filePath">路径</param>
		/// <returns></returns>
		/// <example> 用法:GetLocalSysParam("w1","aa","",Application.StartupPath+"\\S.INI");</example>
		public static string GetLocalSysParam(string section, string key, string def, string filePath)
		{
			// The buffer holds 255 characters, so longer INI values come back cut short. A missing
			// key or section yields def.
			StringBuilder t = new StringBuilder(255);
			GetPrivateProfileString(section, key, def, t, 255, filePath);
			return t.ToString();
		}
    }
}
