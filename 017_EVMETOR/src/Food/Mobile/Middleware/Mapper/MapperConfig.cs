using System.Collections.Generic;
using EVMETOR.Food.Mobile.Middleware.Entities;
using EVMETOR.Food.Mobile.Middleware.Models;

namespace EVMETOR.Food.Mobile.Middleware.Mapper
{
    /// <summary>
    /// 促销实体到页面模型的映射，服务启动时注册
    /// </summary>
    public static class MapperConfig
    {
        public static void Register()
        {
            AutoMapper.Mapper.Initialize(cfg =>
            {
                cfg.CreateMap<Promotion, PromotionModel>();
                cfg.CreateMap<TPromotion, PromotionModel>();
                cfg.CreateMap<PromotionType, PromotionType>();
                cfg.CreateMap<TPromotionType, PromotionTypeModel>();
                cfg.CreateMap<PromotionPro, PromotionProModel>();
                cfg.CreateMap<TPromotionPro, PromotionProModel>();
            });
        }
    }
}
