/*
 * Thin wrapper that passes a Vipupdate model and a sale_man existence check to one VipUpDateDal
 * instance and returns its results unchanged.
 */
using EVMETOR.ISHOP4.DAL.Vip;


namespace EVMETOR.ISHOP4.BLL.Vip
{
    public class VipUpDateBll
    {
        VipUpDateDal _sio = new VipUpDateDal();

        public int UpdItems(EVMETOR.ISHOP4.MODEL.Vip.Vipupdate model)
        {
            return _sio.UpdItems(model);
        }

        //检查是否存在当前营业员
        public bool ExistSaleMan(string sale_man)
        {
            return _sio.ExistSaleMan(sale_man);
        }
    }

}
