/*
 * Extends the shared message-sending contract with one parameterless job, VipStoredExpireWarn.
 */
namespace EVMETOR.AutoMess_SOLDABEX.BusinessService.Brinoria
{
    public interface ISendMessageService : IBaseSendMessageService
    {
        void VipStoredExpireWarn();
    }
}
