using System;
using System.Collections.Concurrent;
using global::AutoMapper;

namespace EVMETOR.ESHOP5.AutoMapper
{
    /// <summary>
    /// 对象映射：同名属性复制
    /// </summary>
    public static class AutoMapperHelper
    {
        private static readonly ConcurrentDictionary<Tuple<Type, Type>, IMapper> _mappers = new ConcurrentDictionary<Tuple<Type, Type>, IMapper>();

        public static T MapTo<T>(object source)
        {
            return (T)Mapper(source.GetType(), typeof(T)).Map(source, source.GetType(), typeof(T));
        }

        public static TDest MapTo<TSource, TDest>(TSource source, TDest dest)
        {
            return (TDest)Mapper(source.GetType(), dest.GetType()).Map(source, dest, source.GetType(), dest.GetType());
        }

        private static IMapper Mapper(Type source, Type dest)
        {
            return _mappers.GetOrAdd(Tuple.Create(source, dest), k => new MapperConfiguration(c => c.CreateMap(k.Item1, k.Item2)).CreateMapper());
        }
    }
}
