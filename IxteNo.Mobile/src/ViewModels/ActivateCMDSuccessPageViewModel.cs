/*
 * View model for the page that reports whether the "Chave Móvel Digital" activation succeeded,
 * with a button that continues into registration. The constructor stores the navigation, sets the
 * fixed colours and texts through LayoutBuilderProperties, then wires the two commands. The
 * outcome-dependent texts and icon are filled only when PageAppearingCommand runs, based on
 * IsAccountCompletedSuccessfully. NextButtonCommand replaces nothing; it pushes a new
 * master-detail root modally on the stored navigation.
 */
using System;
using Xamarin.Forms;
using IxteNo.Mobile.Views;
using MasterPageView = IxteNo.Mobile.Views.MasterPage;
using RegistrationNavigation = IxteNo.Mobile.Views.Registration;

namespace IxteNo.Mobile.ViewModels
{
    public class ActivateCMDSuccessPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Plain auto-property with no change notification, read only by PageAppearing. It must be
        /// set before the appearing command runs; changing it later does not update the bound texts
        /// until the page appears again.
        /// </summary>
        public bool IsAccountCompletedSuccessfully { get; set; }
        
        /// <summary>
        /// The backing values are private auto-properties, not fields. Each public wrapper raises
        /// OnPropertyChanged on every set, even when the value is unchanged.
        /// </summary>
        string _infoPart1 { get; set; }
        /// <summary>
        /// InfoPart1 to InfoPart3 form one sentence when joined, so their trailing spaces matter.
        /// For example, "A sua " + "Chave Móvel Digital " + "foi ativada com sucesso!".
        /// </summary>
        public string InfoPart1
        {
            get { return _infoPart1; }
            set
            {
                _infoPart1 = value;
                OnPropertyChanged(nameof(InfoPart1));
            }
        }

        string _infoPart2 { get; set; }
        public string InfoPart2
        {
            get { return _infoPart2; }
            set
            {
                _infoPart2 = value;
                OnPropertyChanged(nameof(InfoPart2));
            }
        }

        string _infoPart3 { get; set; }
        public string InfoPart3
        {
            get { return _infoPart3; }
            set
            {
                _infoPart3 = value;
                OnPropertyChanged(nameof(InfoPart3));
            }
        }

        
        string _subInfoPart1 { get; set; }
        public string SubInfoPart1
        {
            get { return _subInfoPart1; }
            set
            {
                _subInfoPart1 = value;
                OnPropertyChanged(nameof(SubInfoPart1));
            }
        }

        string _subInfoPart2 { get; set; }
        public string SubInfoPart2
        {
            get { return _subInfoPart2; }
            set
            {
                _subInfoPart2 = value;
                OnPropertyChanged(nameof(SubInfoPart2));
            }
        }

        string _address { get; set; }
        public string Address
        {
            get { return _address; }
            set
            {
                _address = value;
                OnPropertyChanged(nameof(Address));
            }
        }

        /// <summary>
        /// Holds an image name string rather than an image object. PageAppearing sets it to
        /// "checked" or "alert".
        /// </summary>
        string _isAccountCompletedSuccessfullyImage { get; set; }
        public string IsAccountCompletedSuccessfullyImage
        {
            get { return _isAccountCompletedSuccessfullyImage; }
            set
            {
                _isAccountCompletedSuccessfullyImage = value;
                OnPropertyChanged(nameof(IsAccountCompletedSuccessfullyImage));
            }
        }

        /// <summary>
        /// True only on the success path of PageAppearing.
        /// </summary>
        bool _isVisible { get; set; }
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }

        /// <summary>
        /// Until PageAppearingCommand executes, the InfoPart values, the image name and IsVisible
        /// keep their defaults, because the constructor does not set them.
        /// </summary>
        public ActivateCMDSuccessPageViewModel(INavigation navigation)
        {
            Navigation = navigation;

            LayoutBuilderProperties();

            PageAppearingCommand = new Command(PageAppearing);
            NextButtonCommand = new Command(Navigate);
        }

        /// <summary>
        /// The registration page is wrapped in a NavigationPage so it gets its own navigation stack
        /// inside the detail area. The menu starts hidden, and the swipe gesture is off.
        /// PushModalAsync is not awaited, so this method returns before the push completes.
        /// </summary>
        void Navigate()
        {
            var rootPage = new MasterDetailPage()
            {
                Master = new MasterPageView(),
                Detail = new NavigationPage(new RegistrationNavigation()),
                IsPresented = false,
                IsGestureEnabled = false,
            };

            Navigation.PushModalAsync(rootPage);
        }

        /// <summary>
        /// Both branches assign all five values. Running again after the flag changes therefore
        /// fully overwrites the earlier outcome.
        /// </summary>
        void PageAppearing()
        {
            if (IsAccountCompletedSuccessfully)
            {
                IsAccountCompletedSuccessfullyImage = "checked";
                InfoPart1 = "A sua ";
                InfoPart2 = "Chave Móvel Digital ";
                InfoPart3 = "foi ativada com sucesso!";
                IsVisible = true;
            }
            else
            {
                IsAccountCompletedSuccessfullyImage = "alert";
                InfoPart1 = "A sua ";
                InfoPart2 = "Chave Móvel Digital ";
                InfoPart3 = "não foi ativada com sucesso!";
                IsVisible = false;
            } 
        }

        /// <summary>
        /// Runs once from the constructor. NewLine comes from Environment.NewLine, so the
        /// platform's own line break is used.
        /// </summary>
        void LayoutBuilderProperties()
        {
            BackgroundColorSecondOption = "#FFFFFF";
            BoxViewColor = "#E6E7E8";
            TextColor = "#000000";
            TitleColor = "#3c5dbc";
            TextColorSecondOption = "#FFFFFF";
            NewLine = Environment.NewLine;
            HeaderTitle = "CHAVE MÓVEL DIGITAL";
            Title = "Registo Chave Móvel Digital";
            SubTitle = "CÓDIGO SMS DE SEGURANÇA ACEITE";
            SubInfoPart1 = "NOTA: ";
            SubInfoPart2 = "Será enviado para a sua morada, a carta com o seu PIN temporário.";
            Address = "Rua Exemplo, Nº. 1 1º. esquerdo, 0000-000 Localidade.";
            NextButtonTitle = "COMEÇAR A USAR CMD";
        }
    }
}
