using System;

namespace EVMETOR.Core.Data
{
    /// <summary>
    /// 实体基类
    /// </summary>
    [Serializable]
    public abstract class BaseEntity
    {
    }
}
