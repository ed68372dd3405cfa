using System;
using System.Data.Entity;
using System.Linq;
using System.Reflection;

namespace EVMETOR.ESHOP5.Common.Attributes
{
    /// <summary>
    /// decimal 列的精度与小数位，如 [Precision(16, 4)]
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class Precision : Attribute
    {
        public Precision(byte precision, byte scale)
        {
            Value = precision;
            Scale = scale;
        }

        public byte Value { get; private set; }
        public byte Scale { get; private set; }

        /// <summary>
        /// 把实体属性上的 Precision 特性应用到模型
        /// </summary>
        public static void ConfigureModelBuilder(DbModelBuilder modelBuilder)
        {
            modelBuilder.Properties<decimal>().Where(p => p.IsDefined(typeof(Precision), true))
                .Configure(c => { Precision a = c.ClrPropertyInfo.GetCustomAttribute<Precision>(true); c.HasPrecision(a.Value, a.Scale); });
        }
    }
}
