/*
 * Root page that hides the navigation bar and shows MasterPage as the side menu, with the offline
 * code page as detail.
 */
using Xamarin.Forms;

namespace IxteNo.Mobile.Views
{
    public class MasterDetail : MasterDetailPage
    {
        MasterPage masterPage;
        public MasterDetail()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            masterPage = new MasterPage();
            Master = masterPage;
            Detail = new NavigationPage(new OtpCodeOfflinePage());
        }
    }
}
