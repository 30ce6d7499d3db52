/*
 * Page with its navigation bar hidden that, as soon as it is constructed, asks for a success popup
 * to be pushed above it; each page instance also creates its own authorization and session
 * business objects.
 */
using IxteNo.Business.Management;
using IxteNo.Common.Enumerators;
using IxteNo.Data.Entities;
using IxteNo.Mobile.Behaviors;
using IxteNo.Mobile.Resources.i18n;
using IxteNo.Mobile.ViewModels;
using IxteNo.Mobile.ViewModels.Utils;
using IxteNo.Model.Management;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using static IxteNo.Mobile.Views.TransparentPopupGeneric;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using Plugin.Fingerprint;
using Plugin.DeviceInfo;
using IxteNo.Mobile.CustomRenderer;
using IxteNo.Mobile.Resources.About;
using IxteNo.Mobile.Views.Documents;

namespace IxteNo.Mobile.Views
{
    public class TesteHomePage : ContentPage
    {
        private readonly AuthorizationServiceBc _authorizationServiceBc = new AuthorizationServiceBc();
        private readonly SessionBc _sessionBc = new SessionBc();

        public TesteHomePage()
        {
            NavigationPage.SetHasNavigationBar(this, false);
            // The returned task is not awaited, so the constructor finishes while the popup push
            // is still pending.
            Navigation.PushPopupAsync(new TransparentPopupSuccessPage("Aceitou a autorização com sucesso"));
        }
    }
}
