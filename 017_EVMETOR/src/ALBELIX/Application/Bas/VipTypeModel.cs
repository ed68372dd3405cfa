/*
 * Holds two string values, an id and a name, each exposed through a public property that reads and
 * writes its own private backing field with no checks.
 */
using EVMETOR.ESHOP5.Domain;
using EVMETOR.ESHOP5.Entity;
using System.Linq.Expressions;

namespace EVMETOR.ALBELIX.Application.Bas
{
    public class VipTypeModel
    {
        /// <summary>
        /// 获取或设置 会员主键
        /// </summary>
        private string _id;

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 获取或设置 员姓名
        /// </summary>
        private string _name;

        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
