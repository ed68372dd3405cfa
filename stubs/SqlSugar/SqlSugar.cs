// Stand-in for the SqlSugar ORM package, which is not served here: the members that the cake
// tablet service and the repository call. SQL runs through Dapper on SqlClient; a table is named
// after its entity type (or AS), columns after its properties, and the key is the property marked
// [SugarColumn(IsPrimaryKey = true)]. Lambda filters and orderings are applied to the rows read.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Dapper;

namespace SqlSugar
{
    public enum DbType { SqlServer }
    public enum OrderByType { Asc, Desc }
    public enum JoinType { Inner, Left }

    public class ConnectionConfig
    {
        public string ConnectionString { get; set; }
        public DbType DbType { get; set; }
        public bool IsAutoCloseConnection { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class SugarColumn : Attribute
    {
        public bool IsPrimaryKey { get; set; }
        public bool IsIdentity { get; set; }
    }

    public class SugarParameter
    {
        public SugarParameter(string name, object value) { ParameterName = name; Value = value; }
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public static class SqlFunc
    {
        /// <summary>Stands only inside a query expression; this stand-in translates none.</summary>
        public static TResult AggregateSum<TResult>(TResult thisValue)
        {
            throw new NotSupportedException("SqlFunc.AggregateSum is only meaningful inside a query expression");
        }
    }

    public class DbResult<T>
    {
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
        public Exception ErrorException { get; set; }
        public T Data { get; set; }
    }

    public class SqlSugarClient
    {
        internal readonly string ConnectionString;

        public SqlSugarClient(ConnectionConfig config)
        {
            ConnectionString = config.ConnectionString;
            Ado = new AdoProvider(this);
        }

        public AdoProvider Ado { get; private set; }

        internal SqlConnection Open()
        {
            SqlConnection conn = new SqlConnection(ConnectionString);
            conn.Open();
            return conn;
        }

        internal int Execute(string sql, object param)
        {
            using (SqlConnection conn = Open())
                return conn.Execute(sql, param);
        }

        public SugarQueryable<T> Queryable<T>() { return new SugarQueryable<T>(this, null); }
        public SugarQueryable<T> Queryable<T>(string shortName) { return new SugarQueryable<T>(this, shortName); }
        public Insertable<T> Insertable<T>(T entity) { return new Insertable<T>(this, new List<T> { entity }); }
        public Insertable<T> Insertable<T>(List<T> entities) { return new Insertable<T>(this, entities); }
        public Updateable<T> Updateable<T>(T entity) { return new Updateable<T>(this, new List<T> { entity }); }
        public Updateable<T> Updateable<T>(List<T> entities) { return new Updateable<T>(this, entities); }
        public Deleteable<T> Deleteable<T>() { return new Deleteable<T>(this); }
        public Storageable<T> Storageable<T>(T entity) { return new Storageable<T>(this, new List<T> { entity }); }

        /// <summary>Runs the action and reports its outcome. Work done through other client
        /// instances runs on their own connections, as with the original.</summary>
        public DbResult<bool> UseTran(Action action)
        {
            try
            {
                action();
                return new DbResult<bool> { IsSuccess = true, Data = true };
            }
            catch (Exception ex)
            {
                return new DbResult<bool> { IsSuccess = false, ErrorMessage = ex.Message, ErrorException = ex };
            }
        }
    }

    public class AdoProvider
    {
        private readonly SqlSugarClient _client;
        internal AdoProvider(SqlSugarClient client) { _client = client; }

        public DataTable GetDataTable(string sql, params SugarParameter[] parameters)
        {
            using (SqlConnection conn = _client.Open())
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                foreach (SugarParameter p in parameters)
                    cmd.Parameters.AddWithValue(p.ParameterName, p.Value ?? DBNull.Value);
                DataTable table = new DataTable();
                new SqlDataAdapter(cmd).Fill(table);
                return table;
            }
        }
    }

    internal static class EntityInfo<T>
    {
        public static readonly string Table = typeof(T).Name;
        public static readonly PropertyInfo[] Columns = typeof(T).GetProperties();
        public static readonly PropertyInfo Key = Columns.FirstOrDefault(p => Column(p) != null && Column(p).IsPrimaryKey);

        public static SugarColumn Column(PropertyInfo p) { return p.GetCustomAttribute<SugarColumn>(); }
    }

    public class SugarQueryable<T>
    {
        private readonly SqlSugarClient _client;
        private readonly string _shortName;
        private string _table = EntityInfo<T>.Table;
        private string _select = "*";
        private bool _distinct;
        private readonly List<string> _joins = new List<string>();
        private readonly List<string> _wheres = new List<string>();
        private readonly DynamicParameters _params = new DynamicParameters();
        private readonly List<Func<T, bool>> _filters = new List<Func<T, bool>>();
        private Func<T, object> _order;
        private bool _desc;

        internal SugarQueryable(SqlSugarClient client, string shortName) { _client = client; _shortName = shortName; }

        public SugarQueryable<T> AS(string tableName) { _table = tableName; return this; }
        public SugarQueryable<T> Distinct() { _distinct = true; return this; }
        public SugarQueryable<T> Select(string selectSql) { _select = selectSql; return this; }

        public SugarQueryable<T> AddJoinInfo(string tableName, string shortName, string joinWhere, JoinType type)
        {
            _joins.Add(string.Format(" {0} JOIN {1} {2} ON {3}", type == JoinType.Inner ? "INNER" : "LEFT", tableName, shortName, joinWhere));
            return this;
        }

        public SugarQueryable<T> Where(string whereSql, object parameters)
        {
            _wheres.Add("(" + whereSql + ")");
            if (parameters != null) _params.AddDynamicParams(parameters);
            return this;
        }

        public SugarQueryable<T> Where(Expression<Func<T, bool>> expression) { _filters.Add(expression.Compile()); return this; }

        public SugarQueryable<T> OrderBy(Expression<Func<T, object>> expression, OrderByType type = OrderByType.Asc)
        {
            _order = expression.Compile();
            _desc = type == OrderByType.Desc;
            return this;
        }

        public List<TResult> Select<TResult>(Expression<Func<T, TResult>> expression) { return ToList().Select(expression.Compile()).ToList(); }

        public List<T> ToList()
        {
            string sql = string.Format("SELECT {0}{1} FROM {2} {3}{4}", _distinct ? "DISTINCT " : "", _select, _table, _shortName,
                string.Concat(_joins));
            if (_wheres.Count > 0) sql += " WHERE " + string.Join(" AND ", _wheres);
            List<T> rows;
            using (SqlConnection conn = _client.Open())
                rows = conn.Query<T>(sql, _params).ToList();
            IEnumerable<T> result = rows.Where(r => _filters.All(f => f(r)));
            if (_order != null) result = _desc ? result.OrderByDescending(_order) : result.OrderBy(_order);
            return result.ToList();
        }

        public T First() { return ToList().FirstOrDefault(); }
    }

    public class Insertable<T>
    {
        private readonly SqlSugarClient _client;
        internal readonly List<T> Entities;
        internal Insertable(SqlSugarClient client, List<T> entities) { _client = client; Entities = entities; }

        public int ExecuteCommand()
        {
            string[] cols = EntityInfo<T>.Columns.Where(p => EntityInfo<T>.Column(p) == null || !EntityInfo<T>.Column(p).IsIdentity).Select(p => p.Name).ToArray();
            string sql = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", EntityInfo<T>.Table, string.Join(",", cols), string.Join(",", cols.Select(c => "@" + c)));
            return Entities.Sum(e => _client.Execute(sql, e));
        }
    }

    public class Updateable<T>
    {
        private readonly SqlSugarClient _client;
        internal readonly List<T> Entities;
        internal Updateable(SqlSugarClient client, List<T> entities) { _client = client; Entities = entities; }

        public int ExecuteCommand()
        {
            string key = EntityInfo<T>.Key.Name;
            string sets = string.Join(",", EntityInfo<T>.Columns.Where(p => p.Name != key).Select(p => p.Name + "=@" + p.Name));
            string sql = string.Format("UPDATE {0} SET {1} WHERE {2}=@{2}", EntityInfo<T>.Table, sets, key);
            return Entities.Sum(e => _client.Execute(sql, e));
        }
    }

    public class Deleteable<T>
    {
        private readonly SqlSugarClient _client;
        private readonly List<object> _keys = new List<object>();
        private Func<T, bool> _filter;
        internal Deleteable(SqlSugarClient client) { _client = client; }

        public Deleteable<T> In(object primaryKey) { _keys.Add(primaryKey); return this; }
        public Deleteable<T> Where(Expression<Func<T, bool>> expression) { _filter = expression.Compile(); return this; }

        public int ExecuteCommand()
        {
            PropertyInfo key = EntityInfo<T>.Key;
            if (_filter != null)
                _keys.AddRange(new SugarQueryable<T>(_client, null).ToList().Where(_filter).Select(r => key.GetValue(r)));
            string sql = string.Format("DELETE FROM {0} WHERE {1}=@key", EntityInfo<T>.Table, key.Name);
            return _keys.Sum(k => _client.Execute(sql, new { key = k }));
        }
    }

    public class StorageableInfo<T>
    {
        internal bool Exists;
        public T Item { get; internal set; }
        /// <summary>True when the row's key is already stored.</summary>
        public bool Any() { return Exists; }
    }

    public class StorageableResult<T>
    {
        public Insertable<T> AsInsertable { get; internal set; }
        public Updateable<T> AsUpdateable { get; internal set; }
    }

    public class Storageable<T>
    {
        private readonly SqlSugarClient _client;
        private readonly List<T> _entities;
        private Func<StorageableInfo<T>, bool> _update, _insert;
        internal Storageable(SqlSugarClient client, List<T> entities) { _client = client; _entities = entities; }

        public Storageable<T> SplitUpdate(Func<StorageableInfo<T>, bool> condition) { _update = condition; return this; }
        public Storageable<T> SplitInsert(Func<StorageableInfo<T>, bool> condition) { _insert = condition; return this; }

        public StorageableResult<T> ToStorage()
        {
            List<T> inserts = new List<T>(), updates = new List<T>();
            string sql = string.Format("SELECT COUNT(1) FROM {0} WHERE {1}=@key", EntityInfo<T>.Table, EntityInfo<T>.Key.Name);
            foreach (T e in _entities)
            {
                StorageableInfo<T> info = new StorageableInfo<T> { Item = e };
                using (SqlConnection conn = _client.Open())
                    info.Exists = conn.ExecuteScalar<int>(sql, new { key = EntityInfo<T>.Key.GetValue(e) }) > 0;
                if (_update != null && _update(info)) updates.Add(e);
                else if (_insert != null && _insert(info)) inserts.Add(e);
            }
            return new StorageableResult<T> { AsInsertable = new Insertable<T>(_client, inserts), AsUpdateable = new Updateable<T>(_client, updates) };
        }
    }
}
