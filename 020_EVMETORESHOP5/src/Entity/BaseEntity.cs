using System;

namespace EVMETOR.ESHOP5.Entity
{
    /// <summary>
    /// Base of the repository's entity types.
    /// </summary>
    [Serializable]
    public abstract class BaseEntity
    {
    }

    /// <summary>
    /// Names the table of a DbSet: its short name, its sheet-number code and its module prefix.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DbTableAttribute : Attribute
    {
        public DbTableAttribute(string name, string code, string prefix)
        {
            Name = name;
            Code = code;
            Prefix = prefix;
        }

        public string Name { get; private set; }
        public string Code { get; private set; }
        public string Prefix { get; private set; }
    }
}
