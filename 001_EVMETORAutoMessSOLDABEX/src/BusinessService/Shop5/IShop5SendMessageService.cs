/*
 * Declares a single parameterless sending job, independent of IBaseSendMessageService.
 */
using EVMETOR.AutoMess_SOLDABEX.DAL;
using System.Data.SqlClient;
namespace EVMETOR.AutoMess_SOLDABEX.BusinessService.Shop5
{
    public interface IShop5SendMessageService
    {
        void ToDecisionMakerSendMessage();
    }
}
