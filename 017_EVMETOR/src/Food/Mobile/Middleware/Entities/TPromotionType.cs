/*
 * Holds one pairing of a promotion number with a type number, using the same two string properties
 * as PromotionType.
 */
using System;
using EVMETOR.Core.Data;
using EVMETOR.Core.Data.Mapping;

namespace EVMETOR.Food.Mobile.Middleware.Entities
{
    [Serializable]
    public class TPromotionType : BaseEntity
    {
        public virtual string Promotionno { get; set; }
        public virtual string Typeno { get; set; }

        public TPromotionType()
        { 
        }
    }
}
