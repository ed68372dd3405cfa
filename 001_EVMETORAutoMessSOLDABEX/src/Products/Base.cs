namespace EVMETOR.AutoMess_SOLDABEX.Products
{
    /// <summary>
    /// A product whose notices the window sends through its own routine rather than the shared
    /// sections of SendMessageToCustomer.
    /// </summary>
    public abstract class Base
    {
        public abstract void StartSendMessage();

        public abstract void StartSendMessageOfDecisionMaker();
    }
}
