namespace EVMETOR.AutoMess_SOLDABEX.BLL
{
    /// <summary>
    /// The notice jobs of the service's BaseSendMessageService. The plug-ins call the class
    /// itself, so no member is called through this interface.
    /// </summary>
    public interface IBaseSendMessageService
    {
    }
}
