/*
 * Reads and writes the settings records keyed by VIP type, score type and item class, and
 * implements ICommBll. Every method passes its arguments unchanged to one RMVipSetDal held in _dal
 * and returns that call's result as it is. Any checking, transaction or error handling therefore
 * happens in the data layer. No order of calls is required, and each instance builds its own data
 * object when it is constructed.
 */
using System.Collections;
using System.Data;
using EVMETOR.Common;
using EVMETOR.ISHOP4.MODEL;
using EVMETOR.ISHOP4.DAL;
namespace EVMETOR.ISHOP4.BLL
{
    public class RMVipSetBll : ICommBll
    {
        /// <summary>
        /// Created once per business object by the field initializer and used by every method;
        /// nothing else in this class holds state.
        /// </summary>
        private RMVipSetDal _dal = new RMVipSetDal();

        #region ICommBll 成员

        /// <summary>
        /// The three strings together form the lookup key, and Delete(string, string, string) takes
        /// the same triple in the same order.
        /// </summary>
        public bool Exists(string vip_type, string jf_type, string vip_item_cls)
        {
            return _dal.Exists(vip_type, jf_type, vip_item_cls);
        }

        public bool Exists(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Exists(objModel);

        }

        public int Insert(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Insert(objModel);
        }

        public int Update(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Update(objModel);
        }

        public int Delete(string vip_type, string jf_type, string vip_item_cls)
        {
            return _dal.Delete(vip_type, jf_type, vip_item_cls);
        }

        public int Delete(EVMETOR.Common.ICommModel objModel)
        {
            return _dal.Delete(objModel);
        }

        /// <summary>
        /// Unfiltered read; GetVipSetList narrows by type and score type instead.
        /// </summary>
        public DataTable Select()
        {
            return _dal.Select();
        }

        /// <summary>
        /// 获取设置表的信息
        /// </summary>
        /// <param name="type"></param>
        /// <param name="jf"></param>
        /// <returns></returns>
        public DataTable GetVipSetList(string type, string jf)
        {
            return _dal.GetVipSetList(type, jf);

        }

        /// <summary>
        /// 获取积分设置
        /// </summary>
        /// <param name="type"></param>
        /// <param name="var_id"></param>
        /// <returns></returns>
        public DataTable GetScoreRule(string type, string var_id)
        {
            return _dal.GetScoreRule(type, var_id);
        }

        /// <summary>
        /// 修改积分设置
        /// </summary>
        /// <param name="viptype"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        public bool UpdateScoreRule(string viptype, Hashtable table)
        {
            // The Hashtable is passed through as given, and nothing here inspects its keys or
            // values.
            return _dal.UpdateScoreRule(viptype, table);
        }

        /// <summary>
        /// 增加vip设置
        /// </summary>
        /// <param name="model"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public int InsertVipSet(t_rm_vip_set model, int flag)
        {
            // flag is forwarded untouched; its meaning is decided in the data layer.
            return _dal.InsertVipSet(model, flag);
        }

        /// <summary>
        /// 删除VIP设置
        /// </summary>
        /// <param name="type"></param>
        /// <param name="jf"></param>
        /// <param name="itemno"></param>
        /// <returns></returns>
        public bool DelVipSet(string type, string jf, string itemno)
        {
            // Delete returns an int, but this method reports its outcome as a bool from the data
            // layer.
            return _dal.DelVipSet(type, jf, itemno);
        }

        public DataTable GetVipGiveSetInfo(string cardType, string giveType)
        {
            return _dal.GetVipGiveSetInfo(cardType, giveType);
        }

        public void SaveVipGiveSet(string cardType, string giveType, string giveFlag, string giveVal, string operID)
        {
            // Returns nothing, so a failure can reach the caller only as an exception from the
            // data layer.
            _dal.SaveVipGiveSet(cardType, giveType, giveFlag, giveVal, operID);
        }

        public void SaveCopyVipSet(string fromCardType, string toCardType)
        {
            // Argument order matters: the first card type is the source of the copy and the second
            // is the target.
            _dal.SaveCopyVipSet(fromCardType, toCardType);
        }
        #endregion
    }
}
