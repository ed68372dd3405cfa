using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace EVMETOR.Core.Data.Mapping
{
    /// <summary>
    /// 实体与表的映射：表名与各属性的列名。映射类在首次用到其实体时由实体所在程序集中找到并创建。
    /// </summary>
    public abstract class EntityMapping
    {
        private static readonly ConcurrentDictionary<Type, EntityMapping> _mappings = new ConcurrentDictionary<Type, EntityMapping>();

        public string TableName { get; protected set; }
        public List<PropertyMapping> Columns { get; } = new List<PropertyMapping>();

        protected void Register(Type entityType) { _mappings[entityType] = this; }

        /// <summary>实体的映射；没有映射类时表名为类名，列名为属性名</summary>
        public static EntityMapping For(Type entityType)
        {
            EntityMapping mapping;
            if (_mappings.TryGetValue(entityType, out mapping))
                return mapping;
            Type mapType = entityType.Assembly.GetTypes().FirstOrDefault(t => !t.IsAbstract && t.BaseType != null && t.BaseType.IsGenericType
                && t.BaseType.GetGenericTypeDefinition() == typeof(EntityMappingConfiguration<>) && t.BaseType.GetGenericArguments()[0] == entityType);
            if (mapType != null)
                Activator.CreateInstance(mapType);
            return _mappings.GetOrAdd(entityType, t => new DefaultMapping(t));
        }

        private class DefaultMapping : EntityMapping
        {
            public DefaultMapping(Type t)
            {
                TableName = t.Name;
                Columns.AddRange(t.GetProperties().Select(p => new PropertyMapping(p.Name) { ColumnName = p.Name }));
            }
        }
    }

    public class PropertyMapping
    {
        private readonly Action<PropertyMapping> _add;

        public PropertyMapping(string propertyName, Action<PropertyMapping> add = null)
        {
            PropertyName = propertyName;
            _add = add;
        }

        public string PropertyName { get; private set; }
        public string ColumnName { get; set; }
        public int MaxLength { get; private set; }
        public bool IsPrimaryKey { get; private set; }
        public bool IsRequired { get; private set; }

        public PropertyMapping HasColumnName(string name) { ColumnName = name; return this; }
        public PropertyMapping HasMaxLength(int length) { MaxLength = length; return this; }
        public PropertyMapping HasPrimaryKey() { IsPrimaryKey = true; IsRequired = true; return this; }
        public PropertyMapping HasRequired(bool isRequired = true) { IsRequired = isRequired; return this; }
        public void AddToEntityMapping() { _add(this); }
    }

    public abstract class EntityMappingConfiguration<T> : EntityMapping where T : BaseEntity
    {
        protected void Table(string name) { TableName = name; }

        protected PropertyMapping Property<TProperty>(Expression<Func<T, TProperty>> property)
        {
            string name = ((MemberExpression)property.Body).Member.Name;
            return new PropertyMapping(name, Columns.Add) { ColumnName = name };
        }

        protected void AddToEntityMapping() { Register(typeof(T)); }
    }
}
