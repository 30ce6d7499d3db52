/*
 * The signature details: visible or not (radio buttons 1-2), the document's orientation when the
 * file did not tell it (3-4), the page (5 first, 6 last, 7 the one chosen in the preview), and the
 * reason and location. The next button keeps them in the signature settings and opens the
 * authentication with the signature PIN.
 */
using IxteNo.Mobile.Controls;
using IxteNo.Mobile.Views;
using IxteNo.Model.DigitalSignatureDocuments;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    /// <summary>
    /// Holds seven radio buttons in three exclusive groups and writes each choice straight into the
    /// signature settings, so the settings must be assigned, which loads them, before any button is
    /// checked.
    /// </summary>
    public class DigitalSignatureDocumentSettingsPageViewModel : BaseViewModel
    {
        #region Properties
        /// <summary>
        /// Button numbers by group: visibility 1-2, orientation 3-4, page 5-7; each number belongs
        /// to exactly one group.
        /// </summary>
        private static readonly int[][] RadioButtonGroups = { new[] { 1, 2 }, new[] { 3, 4 }, new[] { 5, 6, 7 } };
        /// <summary>
        /// Indexed by button number 1 to 7; index 0 is unused.
        /// </summary>
        private readonly bool[] _radioButtonIsChecked = new bool[8];
        /// <summary>
        /// The page chosen in the preview, kept so that button 7 can restore it after 5 or 6 has
        /// overwritten PageToSign.
        /// </summary>
        private int _chosenPage;

        private DigitalSignatureDocumentsSettings _digitalSignatureDocumentsSettings;
        /// <summary>
        /// Assigning runs LoadSettings, which reads the new value at once, so a null value fails
        /// there.
        /// </summary>
        public DigitalSignatureDocumentsSettings DigitalSignatureDocumentsSettings
        {
            get { return _digitalSignatureDocumentsSettings; }
            set
            {
                _digitalSignatureDocumentsSettings = value;
                LoadSettings();
            }
        }

        /// <summary>
        /// Setting false only clears that flag; only true unchecks the rest of the group and
        /// updates the settings.
        /// </summary>
        public bool RadioButton1IsChecked { get => _radioButtonIsChecked[1]; set => CheckRadioButton(1, value); }
        public bool RadioButton2IsChecked { get => _radioButtonIsChecked[2]; set => CheckRadioButton(2, value); }
        public bool RadioButton3IsChecked { get => _radioButtonIsChecked[3]; set => CheckRadioButton(3, value); }
        public bool RadioButton4IsChecked { get => _radioButtonIsChecked[4]; set => CheckRadioButton(4, value); }
        public bool RadioButton5IsChecked { get => _radioButtonIsChecked[5]; set => CheckRadioButton(5, value); }
        public bool RadioButton6IsChecked { get => _radioButtonIsChecked[6]; set => CheckRadioButton(6, value); }
        public bool RadioButton7IsChecked { get => _radioButtonIsChecked[7]; set => CheckRadioButton(7, value); }

        /// <summary>
        /// True when the file's orientation is neither vertical nor horizontal, so the user must
        /// pick one.
        /// </summary>
        public bool IsDocumentOrientationSettingsVisible { get; private set; }
        public bool IsOthersSettingsVisible => true;
        /// <summary>
        /// The orientation row collapses to height 0 when the file already gives its orientation.
        /// </summary>
        public GridLength FourthRowSize => new GridLength(IsDocumentOrientationSettingsVisible ? 150 : 0);
        public GridLength FifthRowSize => new GridLength(420);

        private string _reason { get; set; }
        public string Reason
        {
            get { return _reason; }
            set
            {
                _reason = value;
                OnPropertyChanged("Reason");
            }
        }

        private string _location { get; set; }
        public string Location
        {
            get { return _location; }
            set
            {
                _location = value;
                OnPropertyChanged("Location");
            }
        }
        #endregion

        public DigitalSignatureDocumentSettingsPageViewModel(Page page, INavigation navigation)
        {
            Page = page;
            Navigation = navigation;

            LayoutBuilderProperties();

            CancelButtonCommand = new Command(() => NavigationControl.PopModalAsync(Navigation, NavigationFlow.DigitalSignature));
            NextButtonCommand = new Command(Navigate);
        }

        /// <summary>
        /// Checks one button per group from the settings; each check also writes the same value
        /// back into the settings.
        /// </summary>
        private void LoadSettings()
        {
            var settings = DigitalSignatureDocumentsSettings;
            _chosenPage = settings.PageToSign;
            IsDocumentOrientationSettingsVisible = settings.FileInfo.Orientation != Orientation.Vertical && settings.FileInfo.Orientation != Orientation.Horizontal;
            OnPropertyChanged("IsDocumentOrientationSettingsVisible");
            OnPropertyChanged("FourthRowSize");

            CheckRadioButton(settings.IsVisible ? 1 : 2, true);
            if (!IsDocumentOrientationSettingsVisible)
            {
                // When the orientation is unknown, no button of 3-4 is checked and the user must
                // choose.
                CheckRadioButton(settings.FileInfo.Orientation == Orientation.Vertical ? 3 : 4, true);
            }
            // Page 1 gives 5, the last page gives 6, any other page 7; e.g. PageToSign 4 of 10
            // pages checks 7, which writes 4 back, and a 1-page file gives 5.
            CheckRadioButton(_chosenPage == 1 ? 5 : _chosenPage == settings.FileInfo.NumberOfPages ? 6 : 7, true);
            Reason = settings.Reason;
            Location = settings.Location;
        }

        /// <summary>Checks one radio button of its group, unchecks the others and keeps the choice in the settings.</summary>
        private void CheckRadioButton(int number, bool isChecked)
        {
            _radioButtonIsChecked[number] = isChecked;
            if (isChecked)
            {
                // Finds the group that holds the number and sets each member to whether it is that
                // number, raising a change for each so the bound buttons refresh.
                foreach (var group in RadioButtonGroups)
                {
                    if (System.Array.IndexOf(group, number) < 0)
                    {
                        continue;
                    }
                    foreach (var other in group)
                    {
                        _radioButtonIsChecked[other] = other == number;
                        OnPropertyChanged("RadioButton" + other + "IsChecked");
                    }
                }

                // The settings change only on checking; unchecking leaves them as they were.
                var settings = DigitalSignatureDocumentsSettings;
                switch (number)
                {
                    case 1:
                    case 2:
                        settings.IsVisible = number == 1;
                        break;
                    case 3:
                    case 4:
                        // The choice goes into both the settings and the file info, so the file
                        // info no longer reads as unknown afterwards.
                        settings.Orientation = settings.FileInfo.Orientation = number == 3 ? Orientation.Vertical : Orientation.Horizontal;
                        break;
                    case 5:
                        settings.PageToSign = 1;
                        break;
                    case 6:
                        // The last page is the file's page count.
                        settings.PageToSign = settings.FileInfo.NumberOfPages;
                        break;
                    case 7:
                        settings.PageToSign = _chosenPage;
                        break;
                }
            }
        }

        /// <summary>
        /// Reason and location are copied only here; the radio choices are already in the settings.
        /// </summary>
        private void Navigate()
        {
            DigitalSignatureDocumentsSettings.Reason = Reason;
            DigitalSignatureDocumentsSettings.Location = Location;
            NavigationControl.PushModalAsync(Navigation, new DigitalSignatureAuthenticationPage(DigitalSignatureDocumentsSettings), NavigationFlow.DigitalSignature);
        }

        private void LayoutBuilderProperties()
        {
            NavigationPage.SetHasNavigationBar(Page, false);
            NextButtonTextColor = "#FFFFFF";
            CancelButtonTextColor = "#3c5dbc";
            CancelButtonBackgroundColor = "#E6E7E8";
            IsSubHeaderAvailable = true;
            HeaderTitle = "Assinatura Digital";
            NextButtonTitle = "SEGUINTE";
            CancelButtonTitle = "VOLTAR";
            ButtonIsEnabled = true;
        }
    }
}
