using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using Dapper;
using EVMETOR.Core.Data.Mapping;

namespace EVMETOR.Core.Data.Flying
{
    /// <summary>
    /// 命令参数（名称可带或不带 @）
    /// </summary>
    public class FakeParameter
    {
        public FakeParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }

        internal static DynamicParameters ToDapper(FakeParameter[] parameters)
        {
            DynamicParameters dp = new DynamicParameters();
            if (parameters != null)
                foreach (FakeParameter p in parameters)
                    dp.Add(p.Name, p.Value);
            return dp;
        }
    }

    /// <summary>
    /// 数据库会话：一个连接，可开一个事务
    /// </summary>
    public interface IDbSession
    {
        int CommandTimeout { get; set; }
        object ExecuteScalar(string sql, CommandType commandType, params FakeParameter[] parameters);
        int ExecuteNonQuery(string sql, CommandType commandType, params FakeParameter[] parameters);
        IDataReader ExecuteReader(string sql, CommandType commandType, params FakeParameter[] parameters);
        void BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();
    }

    public interface IDbContext : IDisposable
    {
        IDbSession Session { get; }
        IQuery<T> Query<T>() where T : BaseEntity;
        IEnumerable<T> SqlQuery<T>(string sql, CommandType commandType = CommandType.Text, params FakeParameter[] parameters);
        void Insert<T>(T entity) where T : BaseEntity;
    }

    /// <summary>
    /// 单表查询：读取映射表的行后按条件筛选、排序
    /// </summary>
    public interface IQuery<T>
    {
        IQuery<T> Where(Expression<Func<T, bool>> predicate);
        IQuery<T> OrderBy<TKey>(Expression<Func<T, TKey>> key);
        IQuery<T> OrderByDesc<TKey>(Expression<Func<T, TKey>> key);
        IQuery<T> ThenByDesc<TKey>(Expression<Func<T, TKey>> key);
        List<T> ToList();
        T FirstOrDefault();
        int Count();
    }

    internal class Query<T> : IQuery<T> where T : BaseEntity
    {
        private readonly IDbContext _context;
        private readonly List<Func<IEnumerable<T>, IEnumerable<T>>> _steps = new List<Func<IEnumerable<T>, IEnumerable<T>>>();
        private readonly List<string> _sqlWhere = new List<string>();
        private readonly List<FakeParameter> _sqlArgs = new List<FakeParameter>();

        public Query(IDbContext context) { _context = context; }

        public IQuery<T> Where(Expression<Func<T, bool>> predicate)
        {
            Narrow(predicate.Body);
            Func<T, bool> f = predicate.Compile();
            _steps.Add(rows => rows.Where(f));
            return this;
        }

        /// <summary>
        /// 条件中（或 && 连接的各项中）列等于字符串值的，也用于 SQL 读取时筛选，以免读出整张表；结果仍由条件本身决定
        /// </summary>
        private void Narrow(Expression e)
        {
            BinaryExpression b = e as BinaryExpression;
            if (b != null && b.NodeType == ExpressionType.AndAlso)
            {
                Narrow(b.Left);
                Narrow(b.Right);
                return;
            }
            MemberExpression column = b == null || b.NodeType != ExpressionType.Equal || b.Left.Type != typeof(string) ? null : b.Left as MemberExpression;
            if (column == null || !(column.Expression is ParameterExpression) || !IsValue(b.Right))
                return;
            PropertyMapping map = EntityMapping.For(typeof(T)).Columns.FirstOrDefault(c => c.PropertyName == column.Member.Name);
            string value = Expression.Lambda<Func<string>>(b.Right).Compile()();
            if (map == null || value == null)
                return;
            _sqlArgs.Add(new FakeParameter("@w" + _sqlArgs.Count, value));
            _sqlWhere.Add("[" + map.ColumnName + "] = @w" + (_sqlArgs.Count - 1));
        }

        private static bool IsValue(Expression e)
        {
            MemberExpression m = e as MemberExpression;
            return e is ConstantExpression || (m != null && (m.Expression == null || IsValue(m.Expression)));
        }

        public IQuery<T> OrderBy<TKey>(Expression<Func<T, TKey>> key)
        {
            Func<T, TKey> f = key.Compile();
            _steps.Add(rows => rows.OrderBy(f));
            return this;
        }

        public IQuery<T> OrderByDesc<TKey>(Expression<Func<T, TKey>> key)
        {
            Func<T, TKey> f = key.Compile();
            _steps.Add(rows => rows.OrderByDescending(f));
            return this;
        }

        public IQuery<T> ThenByDesc<TKey>(Expression<Func<T, TKey>> key)
        {
            Func<T, TKey> f = key.Compile();
            _steps.Add(rows => ((IOrderedEnumerable<T>)rows).ThenByDescending(f));
            return this;
        }

        public List<T> ToList()
        {
            EntityMapping map = EntityMapping.For(typeof(T));
            string sql = "SELECT " + string.Join(",", map.Columns.Select(c => "[" + c.ColumnName + "] AS [" + c.PropertyName + "]")) + " FROM [" + map.TableName + "]";
            if (_sqlWhere.Count > 0)
                sql += " WHERE " + string.Join(" AND ", _sqlWhere);
            IEnumerable<T> rows = _context.SqlQuery<T>(sql, CommandType.Text, _sqlArgs.ToArray());
            foreach (Func<IEnumerable<T>, IEnumerable<T>> step in _steps)
                rows = step(rows);
            return rows.ToList();
        }

        public T FirstOrDefault() { return ToList().FirstOrDefault(); }
        public int Count() { return ToList().Count; }
    }
}
