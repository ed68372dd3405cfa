using System.Linq;
using System.Linq.Expressions;

namespace EVMETOR.ESHOP5.Common
{
    /// <summary>
    /// 排序：按属性名升序或降序
    /// </summary>
    public class SortExpression
    {
        public string orderBy { get; set; }
        public bool asc { get; set; }
    }

    public static class SortExpressionExtensions
    {
        public static IQueryable<T> OrderBy<T>(this IQueryable<T> source, string property) { return Sort(source, property, "OrderBy"); }
        public static IQueryable<T> OrderByDescending<T>(this IQueryable<T> source, string property) { return Sort(source, property, "OrderByDescending"); }

        private static IQueryable<T> Sort<T>(IQueryable<T> source, string property, string method)
        {
            ParameterExpression p = Expression.Parameter(typeof(T), "e");
            MemberExpression member = Expression.Property(p, property);
            return source.Provider.CreateQuery<T>(Expression.Call(typeof(Queryable), method, new[] { typeof(T), member.Type },
                source.Expression, Expression.Quote(Expression.Lambda(member, p))));
        }
    }
}
