using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace EVMETOR.AutoMess_SOLDABEX.Comm
{
    public static class DataTableTools
    {
        /// <summary>
        /// One T per row; each public property or field takes the value of the column of the same
        /// name (case ignored) when the value converts to its type. Others keep their defaults.
        /// </summary>
        public static List<T> DataTableToList<T>(DataTable dt) where T : new()
        {
            List<T> list = new List<T>();
            if (dt == null)
                return list;
            foreach (DataRow row in dt.Rows)
            {
                T item = new T();
                foreach (DataColumn col in dt.Columns)
                {
                    object value = row[col];
                    if (value == DBNull.Value)
                        continue;
                    PropertyInfo p = typeof(T).GetProperty(col.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    FieldInfo f = p == null ? typeof(T).GetField(col.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) : null;
                    Type type = p != null && p.CanWrite ? p.PropertyType : f != null ? f.FieldType : null;
                    if (type == null)
                        continue;
                    try
                    {
                        object converted = Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type);
                        if (p != null) p.SetValue(item, converted, null);
                        else f.SetValue(item, converted);
                    }
                    catch (Exception)
                    {
                        // a value that does not fit the member's type leaves the default
                    }
                }
                list.Add(item);
            }
            return list;
        }
    }
}
