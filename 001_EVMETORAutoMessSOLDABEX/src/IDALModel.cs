/*
 * Enums describe the SQL operation, how a column relates to keys and whether it has a default
 * value. IDALModel is implemented by a table model that reports its table name and status and
 * builds its SqlPart list.
 */
using System.Collections.Generic;
using EVMETOR.AutoMess_SOLDABEX.DAL;

namespace EVMETOR.AutoMess_SOLDABEX
{
    public enum SqlPartStatus
    {
        None,
        Insert,
        Update,
        Delete,
        Select
    }
    public enum SqlPartColumnType
    {
        AutoKeys,
        InKeys,
        NotKeys,
        NO
    }
    public enum SqlPartValueType
    {
        HasDefaultValue,
        NoDefaultValue
    }
    public interface IDALModel
    {
        System.Collections.Generic.List<SqlPart> CreateSqlPart();
        string TableName { get; }

        SqlPartStatus SqlStatus { get; set; }
    }
}
