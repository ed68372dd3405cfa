using EVMETOR.AutoMess_SOLDABEX.BLL.ProductBLL;
using EVMETOR.AutoMess_SOLDABEX.Model;

namespace EVMETOR.AutoMess_SOLDABEX.Products
{
    /// <summary>
    /// eWeight5 in the window: its notices and its decision-maker report are those of the
    /// service's eweight5 plug-in, run once per tick of the window's timers.
    /// </summary>
    public class eWeight5 : Base
    {
        private readonly ProductEweight5 product = new ProductEweight5(new ProductDataInfo
        {
            ProductName = GlobalVar.AppName,
            AppName = GlobalVar.AppName,
            AppCode = GlobalVar.AppCode,
            Product = "eweight5",
            ExampleName = GlobalVar.ServerName,
            DBName = GlobalVar.DataBase,
            Account = GlobalVar.DbLogin,
            Password = GlobalVar.DbPassword,
            SendType = GlobalVar.SendType,
            OnlySendWx = GlobalVar.OnlySendWx
        });

        public override void StartSendMessage()
        {
            foreach (TimeDel notice in product.GetNoticeTimeDels())
            {
                notice.methodDel(this, null);
            }
        }

        public override void StartSendMessageOfDecisionMaker()
        {
            product.SendMessageToDecisionMaker(this, null);
        }
    }
}
