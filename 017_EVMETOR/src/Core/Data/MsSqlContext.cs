using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using EVMETOR.Core.Data.Mapping;

namespace EVMETOR.Core.Data.Flying.Drivers.SqlServer
{
    /// <summary>
    /// SQL Server 上下文：一个连接（首次使用时打开），命令经 Dapper 执行
    /// </summary>
    public class MsSqlContext : IDbContext, IDbSession
    {
        private readonly SqlConnection _connection;
        private SqlTransaction _transaction;

        public MsSqlContext(string connectionString)
        {
            _connection = new SqlConnection(connectionString);
            CommandTimeout = 30;
        }

        public IDbSession Session { get { return this; } }
        public int CommandTimeout { get; set; }

        private SqlConnection Connection
        {
            get
            {
                if (_connection.State != ConnectionState.Open)
                    _connection.Open();
                return _connection;
            }
        }

        private CommandDefinition Command(string sql, CommandType commandType, FakeParameter[] parameters)
        {
            return new CommandDefinition(sql, FakeParameter.ToDapper(parameters), _transaction, CommandTimeout, commandType);
        }

        public object ExecuteScalar(string sql, CommandType commandType, params FakeParameter[] parameters)
        {
            return Connection.ExecuteScalar(Command(sql, commandType, parameters));
        }

        public int ExecuteNonQuery(string sql, CommandType commandType, params FakeParameter[] parameters)
        {
            return Connection.Execute(Command(sql, commandType, parameters));
        }

        public IDataReader ExecuteReader(string sql, CommandType commandType, params FakeParameter[] parameters)
        {
            return Connection.ExecuteReader(Command(sql, commandType, parameters));
        }

        public void BeginTransaction() { _transaction = Connection.BeginTransaction(); }

        public void CommitTransaction()
        {
            _transaction.Commit();
            _transaction = null;
        }

        public void RollbackTransaction()
        {
            _transaction.Rollback();
            _transaction = null;
        }

        public IQuery<T> Query<T>() where T : BaseEntity { return new Query<T>(this); }

        public IEnumerable<T> SqlQuery<T>(string sql, CommandType commandType = CommandType.Text, params FakeParameter[] parameters)
        {
            return Connection.Query<T>(Command(sql, commandType, parameters));
        }

        public void Insert<T>(T entity) where T : BaseEntity
        {
            EntityMapping map = EntityMapping.For(typeof(T));
            string sql = string.Format("INSERT INTO [{0}] ({1}) VALUES ({2})", map.TableName,
                string.Join(",", map.Columns.Select(c => "[" + c.ColumnName + "]")), string.Join(",", map.Columns.Select(c => "@" + c.PropertyName)));
            Connection.Execute(new CommandDefinition(sql, entity, _transaction, CommandTimeout));
        }

        public void Dispose()
        {
            _connection.Dispose();
        }
    }
}
