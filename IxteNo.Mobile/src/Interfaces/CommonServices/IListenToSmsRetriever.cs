/*
 * Contract for starting the platform SMS retriever, resolved through DependencyService.
 */
namespace IxteNo.Mobile.Interfaces.CommonServices
{
    public interface IListenToSmsRetriever
    {
        void ListenToSmsRetriever();
    }
}
