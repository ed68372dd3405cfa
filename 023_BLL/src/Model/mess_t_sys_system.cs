/*
 * Serializable data class for one system parameter row. It holds id, name and value strings with
 * plain get and set, plus an IsNew flag that is not one of those three columns.
 */
using System;
namespace EVMETOR.AutoMess_SOLDABEX.Model
{
	/// <summary>
	/// mess_t_sys_system:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class mess_t_sys_system
	{
		public mess_t_sys_system()
		{}
		#region Model
		private string _sys_var_id;
		private string _sys_var_name;
		private string _sys_var_value;
		/// <summary>
		/// Starts as false and changes only through the IsNew setter.
		/// </summary>
		private bool _isNew;

		/// <summary>
        /// 系统参数
        /// </summary>
		public string sys_var_id
		{
			set{ _sys_var_id=value;}
			get{return _sys_var_id;}
		}
        /// <summary>
        /// 参数名称
        /// </summary>
		public string sys_var_name
		{
			set{ _sys_var_name=value;}
			get{return _sys_var_name;}
		}
        /// <summary>
        /// 参数值
        /// </summary>
		public string sys_var_value
		{
			set{ _sys_var_value=value;}
			get{return _sys_var_value;}
		}

        /// <summary>
        /// 是否新值
        /// </summary>
        public bool IsNew
        {
            set { _isNew = value; }
            get { return _isNew; }
        }
		#endregion Model

	}
}
