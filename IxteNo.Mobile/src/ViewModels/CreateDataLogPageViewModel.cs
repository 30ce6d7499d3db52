/*
 * Drives the contacts step of the digital mobile key sign-up, where the user confirms a mobile
 * number with country code and may add an email. The constructor sets the default country code,
 * then fills the screen texts and restores both contacts from the stored JoinToCMDData record, so
 * saved values override the defaults. On next, Navigate checks the number and any non-empty email,
 * writes both back into the existing record and opens the platform's service activation page.
 * IsBusy and the busy popup bracket this work so repeated taps are ignored.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using IxteNo.Common.Constants;
using IxteNo.Data.Components.Repository;
using IxteNo.Model.JoinToCMDEntity;
using IxteNo.Mobile.Helpers;
using IxteNo.Mobile.Views;
using IxteNo.Mobile.Views.IOS;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    public class CreateDataLogPageViewModel : BaseViewModel
    {
        private string _info { get; set; }
        public string Info
        {
            get { return _info; }
            set
            {
                _info = value;
                OnPropertyChanged("Info");
            }
        }

        private List<string> _countryCodeList { get; set; }
        public List<string> CountryCodeList
        {
            get { return _countryCodeList; }
            set
            {
                _countryCodeList = value;
                OnPropertyChanged("CountryCodeList");
            }
        }

        private string _countryCode { get; set; }
        public string CountryCode
        {
            get { return _countryCode; }
            set
            {
                _countryCode = value;
                OnPropertyChanged("CountryCode");
            }
        }

        private string _mobileNumberField { get; set; }
        public string MobileNumberField
        {
            get { return _mobileNumberField; }
            set
            {
                _mobileNumberField = value;
                OnPropertyChanged("MobileNumberField");
            }
        }

        private string _mobileNumber { get; set; }
        public string MobileNumber
        {
            get { return _mobileNumber; }
            set
            {
                _mobileNumber = value;
                OnPropertyChanged("MobileNumber");
            }
        }

        private string _emailField { get; set; }
        public string EmailField
        {
            get { return _emailField; }
            set
            {
                _emailField = value;
                OnPropertyChanged("EmailField");
            }
        }

        private string _email { get; set; }
        public string Email
        {
            get { return _email; }
            set
            {
                _email = value;
                OnPropertyChanged("Email");
            }
        }

        /// <summary>
        /// Holds the contact data gathered across the sign-up steps; this screen reads and updates
        /// the record but never inserts one.
        /// </summary>
        readonly JoinToCMDDataRepository _joinToCMDDataRepository = new JoinToCMDDataRepository();

        /// <summary>
        /// PopularCountryCodeList must run before LayoutBuilderProperties, because the restore step
        /// overwrites the default "+351" with the stored country code.
        /// </summary>
        public CreateDataLogPageViewModel(Page page, INavigation navigation)
        {
            Navigation = navigation;
            Page = page;
            PopularCountryCodeList();
            LayoutBuilderProperties();
            CancelButtonCommand = new Command(CancelTaskAndNavigate);
            NextButtonCommand = new Command(Navigate);
        }

        private void LayoutBuilderProperties()
        {
            BoxViewColor = "#E6E7E8";
            TextColor = "#000000";
            TitleColor = "#3c5dbc";
            TextColorSecondOption = "#FFFFFF";
            CancelButtonBackgroundColor = "#E6E7E8";
            NextButtonTextColor = "#FFFFFF";
            CancelButtonTextColor = "#3c5dbc";
            RequiredFieldSymbolColor = "#E14A55";
            BorderColor = "#3c5dbc";

            IsSubHeaderAvailable = true;
            HeaderTitle = "CHAVE MÓVEL DIGITAL";
            Title = "Registo Chave Móvel Digital";
            SubTitle = "ASSOCIAR CONTACTOS";
            Info = "Indique os contactos que pretende associar ao seu registo CMD.";

            RequiredFieldSymbol = "*";
            MobileNumberField = "Número de Telemóvel";
            EmailField = "Email";

            NextButtonTitle = "SEGUINTE";
            CancelButtonTitle = "SAIR";

            // Each stored contact is restored only if it is non-empty. The number is stored as
            // "code number", so "+351 912345678" splits into CountryCode "+351" and MobileNumber
            // "912345678". Any other number of parts leaves the defaults in place.
            if (_joinToCMDDataRepository.HasAny())
            {
                JoinToCMDData joinToCMDData = _joinToCMDDataRepository.Get();
                if (!string.IsNullOrEmpty(joinToCMDData.Email))
                {
                    Email = joinToCMDData.Email;
                }
                if (!string.IsNullOrEmpty(joinToCMDData.MobileNumber))
                {
                    string[] mobileNumberSplitted = joinToCMDData.MobileNumber.Split(' ');
                    if (mobileNumberSplitted != null && mobileNumberSplitted.Length == 2)
                    {
                        CountryCode = mobileNumberSplitted[0];
                        MobileNumber = mobileNumberSplitted[1];
                    }
                }
            }
        }

        private void PopularCountryCodeList()
        {
            CountryCode = "+351";
            CountryCodeList = new List<string> { "+351", "+55", "+93", "+358", "+355", "+213" };
        }

        /// <summary>
        /// Same rule as the mobile-number step. For "+351" the number needs exactly 9 characters
        /// and a listed prefix, so "931234567" passes and "941234567" fails; other country codes
        /// are accepted unchecked.
        /// </summary>
        private bool ValidateMobileNumber()
        {
            if (CountryCode == "+351")
            {
                if (MobileNumber.Length == 9)
                {
                    List<string> listOfPrefix = new List<string> { "96", "91", "92", "93" };
                    foreach (var element in listOfPrefix)
                    {
                        if (MobileNumber.StartsWith(element))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Case-insensitive match of the whole string. It expects a local part of allowed
        /// characters in dot-separated segments, then an @, then one or more labels each ending in
        /// a dot, then a final label. Every label starts and ends with a letter or digit. Email
        /// must be non-null; Navigate calls this only when it is non-empty.
        /// </summary>
        private bool ValidateEmail()
        {
            string reg = @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z";
            return Regex.IsMatch(Email, reg, RegexOptions.IgnoreCase);
        }

        private async void Navigate()
        {
            if (!IsBusy)
            {
                IsBusy = true;
                await Navigation.PushPopupAsync(new BusyPopUpPage());

                if (!string.IsNullOrWhiteSpace(CountryCode) &&
                    !string.IsNullOrWhiteSpace(MobileNumber))
                {
                    if (!ValidateMobileNumber())
                    {
                        CloseSpinnerPopUp();
                        await Page.DisplayAlert("Informação", "Número de telemovel inválido.", "OK");
                        IsBusy = false;
                        return;
                    }

                    // The email is optional: an empty one skips validation and is saved as it is.
                    if (!string.IsNullOrEmpty(Email))
                    {
                        if (!ValidateEmail())
                        {
                            CloseSpinnerPopUp();
                            await Page.DisplayAlert("Informação", "Email inválido", "OK");
                            IsBusy = false;
                            return;
                        }
                    }

                    // The contacts are written back only into an existing record, joined as "code
                    // number" to match the restore step. When no record is stored, nothing is
                    // saved and navigation still goes ahead.
                    if (_joinToCMDDataRepository.HasAny())
                    {
                        JoinToCMDData joinToCMDDataDb = _joinToCMDDataRepository.Get();
                        joinToCMDDataDb.MobileNumber = CountryCode + " " + MobileNumber;
                        joinToCMDDataDb.Email = Email;
                        _joinToCMDDataRepository.Update(joinToCMDDataDb);
                    }

                    // The spinner is closed before the activation page for the current platform,
                    // chosen by IsAndroid or IsIOS, is pushed.
                    CloseSpinnerPopUp();
                    if (IsAndroid)
                    {
                        await Navigation.PushModalAsync(new ServiceActivationPage());
                    }
                    if (IsIOS)
                    {
                        await Navigation.PushModalAsync(new ServiceActivationPageIOS());
                    }
                }
                else
                {
                    CloseSpinnerPopUp();
                    await Page.DisplayAlert("Informação", "Para continuar necessita de preencher todos os campos.", "OK");
                }
                IsBusy = false;
            }
        }

        /// <summary>
        /// Opens a new home page modally, without saving anything entered on this screen.
        /// </summary>
        void CancelTaskAndNavigate()
        {
            Navigation.PushModalAsync(new HomePage());
        }
    }
}
