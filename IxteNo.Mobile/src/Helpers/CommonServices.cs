/*
 * Platform services the pages start directly: the SMS retriever, which lets the verification
 * SMS reach the app (the platform then notifies Events.OnReceivedSms).
 */
using IxteNo.Mobile.Interfaces.CommonServices;
using Xamarin.Forms;

namespace IxteNo.Mobile.Helpers
{
    public static class CommonServices
    {
        public static void ListenToSmsRetriever()
        {
            DependencyService.Get<IListenToSmsRetriever>().ListenToSmsRetriever();
        }
    }
}
