/*
 * Entity Framework 6 data context that stages entity inserts, updates and deletes in its change
 * tracker, commits them through Save, and builds filtered, ordered and paged queries. The
 * constructor reads the static ConnectString once. It uses _abConnectString when
 * WebHelper.GetConType() reports EnumConType.Insurance and that string is set; otherwise it uses
 * the default string with a timeout appended. Because _abConnectString is static, SetAbStr or
 * ABStrConnection must run before a context is constructed to affect it. Remove, Update and
 * UpdateProperties attach detached instances after detaching any tracked entity that Equals them.
 * Nothing reaches the database until Save is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Linq;
using System.Linq.Expressions;
using EVMETOR.Common;
using EVMETOR.ESHOP5.Common;
using EVMETOR.ESHOP5.Entity;
using System.Data.SqlClient;

namespace EVMETOR.ESHOP5.Infrastructure.Repositories
{
    public partial class EvmetorRepository : EvmetorDbContext
    {
        /// <summary>
        /// 连接字符串
        /// 如果是险资，返回险资的连接字符串
        /// </summary>
        private static string ConnectString
        {
            get
            {
                // The alternate string wins only for the Insurance connection type and only when
                // it is non-empty; in every other case the default string below is returned.
                if (WebHelper.GetConType() == EnumConType.Insurance)
                {
                    if (!string.IsNullOrEmpty(_abConnectString))
                        return _abConnectString;
                }

                // The static default field is rewritten in place, so the appended timeout persists
                // for every later context. The Contains check is what stops each later read from
                // appending it again.
                if (!_defaultConnectString.Contains("Connect Timeout"))
                {
                    // Substring(Length - 1) takes the last character, so the default string must
                    // be non-empty. For example, "a=b;" gets the timeout appended directly, while
                    // "a=b" gets ";" inserted first.
                    if (_defaultConnectString.Substring(_defaultConnectString.Length - 1) == ";")
                    {
                        _defaultConnectString += _defaultConnetTimeout;
                    }
                    else
                    {
                        _defaultConnectString += ";" + _defaultConnetTimeout;
                    }
                }
                return _defaultConnectString;
            }
        }

        public EvmetorRepository()
        {
            // The connection string must be assigned here, before the context opens a connection
            // or runs any query.
            Database.Connection.ConnectionString = ConnectString;
            // Entity Framework's CommandTimeout is in seconds, so commands may run for up to ten
            // minutes.
            this.Database.CommandTimeout = 600;
        }

        /// <summary>
        /// Writes the same static field as ABStrConnection. Only contexts constructed afterwards
        /// pick up the new value.
        /// </summary>
        public static void SetAbStr(string str)
        {
            _abConnectString = str;
        }

        public static string ABStrConnection
        {
            get { return _abConnectString;}
            set { _abConnectString = value; }
        }

        public virtual int Save()
        {
            try
            {
                return SaveChanges();
            }
            catch (DbEntityValidationException e)
            {
                // Flattens every entity's errors into one text: the entity type name and state
                // first, then each property name and message. The rethrown exception carries only
                // this text, not the original error collections.
                var exceptionMessage = string.Empty;
                foreach (var eve in e.EntityValidationErrors)
                {
                    exceptionMessage += string.Format(Message.DbEntityValidationError,
                       eve.Entry.Entity.GetType().Name, eve.Entry.State);
                    foreach (var ve in eve.ValidationErrors)
                    {
                        exceptionMessage += string.Format(Message.DbEntityValidationErrorMessage, ve.PropertyName, ve.ErrorMessage);
                    }
                }
                // An exception thrown inside this catch is not caught by the sibling catch below,
                // so validation failures are not unwrapped further.
                throw new DbEntityValidationException(exceptionMessage);
            }
            catch (Exception ex)
            {
                // Entity Framework usually nests the provider error two levels deep, so up to two
                // InnerException levels are peeled off and the innermost one is thrown.
                if (ex.InnerException != null)
                {
                    if (ex.InnerException.InnerException != null)
                    {
                        if (ex.InnerException.InnerException is SqlException)
                        {
                            // SQL Server error 8152 is "string or binary data would be truncated".
                            // It is replaced by a message saying a value exceeds its column
                            // length.
                            if (((SqlException)ex.InnerException.InnerException).Number == 8152)
                            {
                                throw new Exception(Message.LargerMaxLengthString);
                            }
                        }
                        // Any other two-level inner exception is thrown as is, whether or not it
                        // is a SqlException.
                        throw ex.InnerException.InnerException;
                    }
                    else
                        throw ex.InnerException;
                }
                throw ex;
            }
        }

        /// <summary>
        /// 移除实体
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="entity"></param>
        public virtual void Remove<TEntity>(TEntity entity) where TEntity : BaseEntity
        {
            DbSet<TEntity> dbSet = Set<TEntity>();

            IEnumerable<DbEntityEntry<TEntity>> dbEntityEntrys = ChangeTracker.Entries<TEntity>();
            // If this exact instance is already tracked, Remove is enough to mark it for deletion.
            if (dbEntityEntrys.Any(e => ReferenceEquals(e.Entity, entity)))
            {
                dbSet.Remove(entity);
            }
            else
            {
                // A different tracked instance that Equals this one would clash with the attach
                // below, so it is detached first and its pending changes are dropped.
                DbEntityEntry<TEntity> old = dbEntityEntrys.FirstOrDefault(e => e.Entity.Equals(entity));
                if (old != null)
                {
                    Entry(old.Entity).State = EntityState.Detached;
                }
                // Attaching and then setting Deleted lets Save issue a DELETE for an entity that
                // was never loaded by this context.
                dbSet.Attach(entity);
                Entry(entity).State = EntityState.Deleted;
            }
        }


        /// <summary>
        /// 移除实体
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="entities"></param>
        public virtual void Remove<TEntity>(List<TEntity> entities) where TEntity : BaseEntity
        {
            // Each entity goes through the single-entity Remove, so the same detach-and-attach
            // rules apply to every item; a null list throws.
            entities.ForEach(e => Remove(e));
        }

        /// <summary>
        /// 添加实体
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="entity"></param>
        public virtual void Add<TEntity>(TEntity entity) where TEntity : BaseEntity
        {
            DbSet<TEntity> dbSet = Set<TEntity>();
            // Only marks the entity Added; the INSERT happens on Save.
            dbSet.Add(entity);
        }

        /// <summary>
        /// 添加实体
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="entities"></param>
        public virtual void Add<TEntity>(List<TEntity> entities) where TEntity : BaseEntity
        {
            DbSet<TEntity> dbSet = Set<TEntity>();
            // AddRange marks every entity in the list Added in one call.
            dbSet.AddRange(entities);
        }

        /// <summary>
        /// 修改实体
        /// </summary>
        /// <param name="entity"></param>
        public virtual void Update<TEntity>(TEntity entity) where TEntity : BaseEntity
        {
            DbSet<TEntity> dbSet = Set<TEntity>();

            IEnumerable<DbEntityEntry<TEntity>> dbEntityEntrys = ChangeTracker.Entries<TEntity>();
            // An instance already tracked is left alone, because the change tracker detects its
            // changed properties at Save. Only a detached instance is attached and marked wholly
            // Modified, which writes every column.
            if (!dbEntityEntrys.Any(e => ReferenceEquals(e.Entity, entity)))
            {
                // Evicts a tracked entity that Equals the incoming one so the attach does not fail
                // on a duplicate.
                DbEntityEntry<TEntity> old = dbEntityEntrys.FirstOrDefault(e => e.Entity.Equals(entity));
                if (old != null)
                {
                    Entry(old.Entity).State = EntityState.Detached;
                }
                dbSet.Attach(entity);
                Entry(entity).State = EntityState.Modified;
            }
        }

        /// <summary>
        /// 修改实体部分属性
        /// </summary>
        /// <param name="entity"></param>
        public virtual void UpdateProperties<TEntity>(TEntity entity, List<Expression<Func<TEntity, object>>> updateProps) where TEntity : BaseEntity
        {
            DbSet<TEntity> dbSet = Set<TEntity>();

            IEnumerable<DbEntityEntry<TEntity>> dbEntityEntrys = ChangeTracker.Entries<TEntity>();
            // Attach leaves the entity Unchanged, so which columns get written is decided below.
            if (!dbEntityEntrys.Any(e => ReferenceEquals(e.Entity, entity)))
            {
                DbEntityEntry<TEntity> old = dbEntityEntrys.FirstOrDefault(e => e.Entity.Equals(entity));
                if (old != null)
                {
                    Entry(old.Entity).State = EntityState.Detached;
                }
                dbSet.Attach(entity);
            }


            //只更新指定的字段，未指定时更新整个实体
            if (updateProps != null && updateProps.Count > 0)
            {
                foreach (var prop in updateProps)
                {
                    // Flagging a property modified moves the entry to Modified with only these
                    // columns in the UPDATE. If the instance was already tracked, its other
                    // detected changes are saved too.
                    this.Entry<TEntity>(entity).Property<object>(prop).IsModified = true;
                }
            }
            else
            {
                // With a null or empty property list, the whole entity is marked Modified and
                // every column is written.
                Entry(entity).State = EntityState.Modified;
            } 
        }

        //////////////////////////////////////////////////////////////////////////////////////////////////////
        /////////////////////////////////////////////批量操作////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// 修改实体
        /// </summary>
        /// <param name="entities"></param>
        public virtual void Update<TEntity>(List<TEntity> entities) where TEntity : BaseEntity
        {
            // Applies the single-entity Update rules to each item in turn.
            entities.ForEach(e => Update(e));
        }

        /// <summary>
        /// 修改实体部分属性
        /// </summary>
        /// <param name="entities"></param>
        public virtual void UpdateProperties<TEntity>(List<TEntity> entities, List<Expression<Func<TEntity, object>>> updateProps) where TEntity : BaseEntity
        {
            // The same property list is applied to every entity, so each entity writes the same
            // set of columns.
            entities.ForEach(e => UpdateProperties(e, updateProps));
        }

        //////////////////////////////////////////////////////////////////////////////////////////////////////
        /////////////////////////////////////////////查询///////////////////////////////////////////////////
        //////////////////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// 单表查询，列表
        /// </summary>
        /// <typeparam name="TEntity">实体类型</typeparam>
        /// <param name="lstExpWhere">表达式列表</param>
        /// <param name="expOrderBy">排序</param>
        /// <param name="pageIndex">当前页数，若设置不分页，该参数必须为null</param>
        /// <param name="pageSize">每页记录数，若设置不分页，该参数必须为null</param>
        /// <param name="total">总记录数</param>
        public virtual IQueryable<TEntity> Query<TEntity>(List<Expression<Func<TEntity, bool>>> lstExpWhere, SortExpression expOrderBy, int? pageIndex, int? pageSize, out int total) where TEntity : BaseEntity
        {
            IQueryable<TEntity> queryable = Set<TEntity>().AsQueryable();
            total = 0;

            if (lstExpWhere != null)
            {
                // Null expressions are dropped, so a list containing only nulls means no filter.
                lstExpWhere = lstExpWhere.Where(w => w != null).ToList();
                foreach (var v in lstExpWhere)
                {
                    queryable = queryable.Where(v);
                }
            }

            if (pageIndex != null && pageSize != null)
            {
                // The count runs immediately against the database, after filtering but before
                // ordering and paging, so it reports every matching row. It stays 0 when paging is
                // off.
                total = queryable.Count();
            }

            if (expOrderBy != null)
            {
                // The asc flag carried in the SortExpression chooses the direction; when
                // expOrderBy is null, the query keeps its natural order.
                if (expOrderBy.asc)
                    queryable = queryable.OrderBy(expOrderBy.orderBy);
                else
                    queryable = queryable.OrderByDescending(expOrderBy.orderBy);
            }

            if (pageIndex != null && pageSize != null)
            {
                // pageIndex is 1-based: pageIndex 3 with pageSize 20 skips 40 rows and takes 20.
                // Entity Framework only supports Skip on ordered input, so paging needs an order
                // expression.
                queryable = queryable.Skip<TEntity>(pageSize.Value * (pageIndex.Value - 1)).Take<TEntity>(pageSize.Value);
            }
            return queryable;
        }

        /// <summary>
        /// 单表查询，列表
        /// </summary>
        /// <typeparam name="TEntity">实体类型</typeparam>
        /// <param name="lstExpWhere">表达式列表</param>
        /// <param name="expOrderBy">排序</param>
        /// <param name="pageIndex">当前页数，若设置不分页，该参数必须为null</param>
        /// <param name="pageSize">每页记录数，若设置不分页，该参数必须为null</param>
        /// <param name="total">总记录数</param>
        public virtual IQueryable<TEntity> Query<TEntity, TProperty>(List<Expression<Func<TEntity, bool>>> lstExpWhere, Expression<Func<TEntity, TProperty>> expOrderBy, bool asc, int? pageIndex, int? pageSize, out int total) where TEntity : BaseEntity
        {
            // Same pipeline as the SortExpression overload, but the key selector and direction are
            // passed separately.
            IQueryable<TEntity> queryable = Set<TEntity>().AsQueryable();
            total = 0;

            if (lstExpWhere != null)
            {
                lstExpWhere = lstExpWhere.Where(w => w != null).ToList();
                foreach (var v in lstExpWhere)
                {
                    queryable = queryable.Where(v);
                }
            }

            if (pageIndex != null && pageSize != null)
            {
                // Counts all matching rows before paging; this executes a query at once, while the
                // returned query stays deferred.
                total = queryable.Count();
            }

            if (expOrderBy != null)
            {
                if (asc)
                    queryable = queryable.OrderBy(expOrderBy);
                else
                    queryable = queryable.OrderByDescending(expOrderBy);
            }

            if (pageIndex != null && pageSize != null)
            {
                // For example, pageIndex 1 with pageSize 10 skips 0 and takes 10.
                queryable = queryable.Skip<TEntity>(pageSize.Value * (pageIndex.Value - 1)).Take<TEntity>(pageSize.Value);
            }
            return queryable;
        }

        //不带总数
        public virtual IQueryable<TEntity> Query<TEntity, TProperty>(List<Expression<Func<TEntity, bool>>> lstExpWhere, Expression<Func<TEntity, TProperty>> expOrderBy, bool asc) where TEntity : BaseEntity
        {
            int total;
            // Passing null page values turns off both counting and paging; the total is discarded.
            var queryable = Query(lstExpWhere, expOrderBy, asc, null, null, out total);
            return queryable;
        }

        /// <summary>
        /// 单表查询，列表
        /// </summary>
        /// <typeparam name="TEntity">实体类型</typeparam>
        /// <param name="expWhere">表达式</param>
        /// <param name="expOrderBy">排序</param>
        /// <param name="pageIndex">当前页数，若设置不分页，该参数必须为null</param>
        /// <param name="pageSize">每页记录数，若设置不分页，该参数必须为null</param>
        /// <param name="total">总记录数</param>
        public virtual IQueryable<TEntity> Query<TEntity, TProperty>(Expression<Func<TEntity, bool>> expWhere, Expression<Func<TEntity, TProperty>> expOrderBy, bool asc, int? pageIndex, int? pageSize, out int total) where TEntity : BaseEntity
        {
            List<Expression<Func<TEntity, bool>>> lstExpWhere = new List<Expression<Func<TEntity, bool>>>();
            // A null expWhere is removed by the list overload, so it means no filter.
            lstExpWhere.Add(expWhere);
            var queryable = Query(lstExpWhere, expOrderBy, asc, pageIndex, pageSize, out total);
            return queryable;
        }
        public virtual IQueryable<TEntity> Query<TEntity, TProperty>(Expression<Func<TEntity, bool>> expWhere, Expression<Func<TEntity, TProperty>> expOrderBy, bool asc) where TEntity : BaseEntity
        {
            List<Expression<Func<TEntity, bool>>> lstExpWhere = new List<Expression<Func<TEntity, bool>>>();
            lstExpWhere.Add(expWhere);
            int total;
            // The unpaged query is returned without executing, so callers can still compose it
            // before enumeration.
            var queryable = Query(lstExpWhere, expOrderBy, asc, null, null, out total);
            return queryable;
        }


        /// <summary>
        /// 读未提交查询
        /// </summary>
        public virtual List<TModel> QueryReadUncommitted<TModel>(string sql, params SqlParameter[] parameters)
        {
            // ReadUncommitted lets the query see rows that other transactions have not committed
            // yet and avoids waiting on their locks.
            using (var dbTransaction = Database.BeginTransaction(IsolationLevel.ReadUncommitted))
            {
                try
                {
                    // ToList runs the raw SQL inside the transaction, so the rows are materialized
                    // before Commit. Each SqlParameter is passed through to the command.
                    var query = Database.SqlQuery<TModel>(sql, parameters).ToList();
                    dbTransaction.Commit();
                    return query;
                }
                catch (Exception ex)
                {
                    // Rolls back before rethrowing the failure; leaving the using block then
                    // disposes the transaction.
                    dbTransaction.Rollback();
                    throw ex;
                }
            }
        }
    }
}
