/*
 * Represents one system variable row with change notification. Each setter stores the new value
 * and then raises PropertyChanged with the property's name, so bound views or other listeners see
 * every assignment. Besides the column values, the row carries IsNew and IsDeleted flags that
 * notify in the same way.
 */
using System;
using System.ComponentModel;
namespace EVMETOR.AutoMess_SOLDABEX.Model
{
    /// <summary>
    /// t_sys_system:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class t_sys_system : INotifyPropertyChanged
    {
        public t_sys_system()
        { }
        #region Model
        private string _sys_var_id;
        private string _sys_var_name;
        private string _sys_var_value;
        private string _sys_var_desc;
        private string _sys_inited;
        private string _memo;
        private bool _isNew;
        private bool _isDeleted;

        public string sys_var_id
        {
            set
            {
                _sys_var_id = value;
                // The notification is raised after the field is assigned, so a handler that reads
                // the property gets the new value. It fires even when the assigned value is the
                // same as the old one.
                this.SendChangeInfo("sys_var_id");
            }
            get { return _sys_var_id; }
        }
        public string sys_var_name
        {
            set
            {
                _sys_var_name = value;
                this.SendChangeInfo("sys_var_name");
            }
            get { return _sys_var_name; }
        }
        public string sys_var_value
        {
            set
            {
                _sys_var_value = value;
                this.SendChangeInfo("sys_var_value");
            }
            get { return _sys_var_value; }
        }
        /// <summary>
        /// is_changed defaults to the literal "否", and sys_ver_flag below defaults to "1", rather
        /// than null.
        /// </summary>
        private string _is_changed = "否";
        public string is_changed
        {
            set
            {
                _is_changed = value;
                this.SendChangeInfo("is_changed");
            }
            get { return _is_changed; }
        }
        public string sys_var_desc
        {
            set
            {
                _sys_var_desc = value;
                this.SendChangeInfo("sys_var_desc");
            }
            get { return _sys_var_desc; }
        }
        private string _sys_ver_flag = "1";
        public string sys_ver_flag
        {
            set
            {
                _sys_ver_flag = value;
                this.SendChangeInfo("sys_ver_flag");
            }
            get { return _sys_ver_flag; }
        }
        public string sys_inited
        {
            set
            {
                _sys_inited = value;
                this.SendChangeInfo("sys_inited");
            }
            get { return _sys_inited; }
        }
        public string memo
        {
            set
            {
                _memo = value;
                this.SendChangeInfo("memo");
            }
            get { return _memo; }
        }
        /// <summary>
        /// IsNew and IsDeleted start as false and, unlike the row values, are plain bools.
        /// </summary>
        public bool IsNew
        {
            set
            {
                _isNew = value;
                this.SendChangeInfo("IsNew");
            }
            get { return _isNew; }
        }
        public bool IsDeleted
        {
            set
            {
                _isDeleted = value;
                this.SendChangeInfo("IsDeleted");
            }
            get { return _isDeleted; }
        }
        //the following is used to notify system which member has been changed
        private void SendChangeInfo(string propertyName)
        {
            // With no subscribers the event field is null, and raising it would throw a
            // NullReferenceException, so the call is skipped.
            if (PropertyChanged != null)
            {
                // Each setter passes its name as a string literal, so the literal must match the
                // property name exactly. Renaming a property without updating its literal sends a
                // name that no listener expects.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

            }

        }
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion Model
    }
}
