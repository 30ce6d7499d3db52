/*
 * Tracks which NavigationFlow the app is in while it moves between modal pages. Every navigation
 * helper stores its flow argument in one static field and then calls Xamarin.Forms INavigation.
 * GetCurrentFlow returns whatever flow was stored last.
 */
using IxteNo.Model.DigitalSignatureDocuments;
using Xamarin.Forms;

namespace IxteNo.Mobile.Controls
{
    public static class NavigationControl
    {
        /// <summary>
        /// There is one value for the whole app, so the most recent call from any page wins.
        /// </summary>
        private static NavigationFlow _navigationFlow;

        public static async void PushModalAsync(INavigation navigation, Page page, NavigationFlow navigationFlow)
        {
            // The flow is set before the await, so it can be read as soon as the method returns,
            // even while the push animation is still running.
            _navigationFlow = navigationFlow;
            await navigation.PushModalAsync(page, true);
        }

        public static async void PushModalAsyncAndPopModalAsync(INavigation navigation, Page page, NavigationFlow navigationFlow)
        {
            _navigationFlow = navigationFlow;
            // The top modal is popped first, so the new page takes its place instead of stacking
            // on top of it.
            await navigation.PopModalAsync();
            await navigation.PushModalAsync(page, true);
        }

        public static async void PopModalAsync(INavigation navigation, NavigationFlow navigationFlow)
        {
            _navigationFlow = navigationFlow;
            await navigation.PopModalAsync(true);
        }

        public static void RemovePage(INavigation navigation, Page page, NavigationFlow navigationFlow)
        {
            _navigationFlow = navigationFlow;
            navigation.RemovePage(page);
        }

        public static NavigationFlow GetCurrentFlow()
        {
            return _navigationFlow;
        }

        public static NavigationFlow SetCurrentFlow(NavigationFlow navigationFlow)
        {
            // Returns the assigned flow so a caller can set it and use it in one expression.
            return _navigationFlow = navigationFlow;
        }
    }
}
