/*
 * Code-behind for the three home-screen buttons, whose Tapped handlers are wired in the XAML. Each
 * handler builds a new side-menu page with a fresh MasterPage menu and its target page as detail,
 * then shows it modally. The first two push it directly; the signature handler goes through
 * NavigationControl with a FromMenu flow value.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views.CustomViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HomePageButtons : ContentView
    {
        public HomePageButtons()
        {
            // Builds the XAML tree and hooks up the Tapped handlers, so it must run before the
            // view is used.
            InitializeComponent();
        }

        private void AuthorizationsTapped(object sender, System.EventArgs e)
        {
            // The detail is wrapped in a NavigationPage so that the target page can push further
            // pages. IsPresented false opens with the menu hidden, and gestures let the user swipe
            // it open.
            var mdp = new MasterDetailPage
            {
                Master = new MasterPage(),
                Detail = new NavigationPage(new PendingAuthorizationsPage(true)),
                IsPresented = false,
                IsGestureEnabled = true
            };
            // The push is not awaited, so the handler returns before the modal page appears.
            Navigation.PushModalAsync(mdp);
        }

        private void QRCodeTapped(object sender, System.EventArgs e)
        {
            var mdp = new MasterDetailPage
            {
                Master = new MasterPage(),
                Detail = new NavigationPage(new QrCodeReaderPage()),
                IsPresented = false,
                IsGestureEnabled = true
            };
            Navigation.PushModalAsync(mdp);
        }

        private void DigitalSignatureTapped(object sender, System.EventArgs e)
        {
            var mdp = new MasterDetailPage
            {
                Master = new MasterPage(),
                Detail = new NavigationPage(new DigitalSignatureOwnDocumentsPage()),
                IsPresented = false,
                IsGestureEnabled = true
            };
            // Unlike the other two buttons, this push passes FromMenu along with the page.
            Controls.NavigationControl.PushModalAsync(Navigation, mdp, Model.DigitalSignatureDocuments.NavigationFlow.FromMenu);
        }
    }
}
