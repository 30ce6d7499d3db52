/*
 * The result of a postal code that was not confirmed: the card was read, but the registry did not
 * accept the postal code typed for its address. The page says so and takes the postal code again;
 * next validates it as the postal-code step does, and a code rejected again is told in an alert
 * on this page. Cancel leaves the registration for the home page.
 */
using System.Threading.Tasks;
using IxteNo.Model.NordaVanService.ValidateDocumentService;
using Xamarin.Forms;

namespace IxteNo.Mobile.ViewModels
{
    public class PostalCodeSuccessPageViewModel : PostalCodePageViewModel
    {
        #region Properties
        /// <summary>
        /// The card's reading result, handed on to the next page once the postal code is accepted.
        /// </summary>
        public new ValidateDocumentResponse ValidateDocResponse
        {
            get { return base.ValidateDocResponse; }
            set { base.ValidateDocResponse = value as GetValidatedocumentResponsePoolingResponse; }
        }

        private string _imageSource { get; set; }
        public string ImageSource
        {
            get { return _imageSource; }
            set
            {
                _imageSource = value;
                OnPropertyChanged(nameof(ImageSource));
            }
        }

        private string _subTitleColor { get; set; }
        public string SubTitleColor
        {
            get { return _subTitleColor; }
            set
            {
                _subTitleColor = value;
                OnPropertyChanged(nameof(SubTitleColor));
            }
        }

        private string _subInfoPart1 { get; set; }
        public string SubInfoPart1
        {
            get { return _subInfoPart1; }
            set
            {
                _subInfoPart1 = value;
                OnPropertyChanged(nameof(SubInfoPart1));
            }
        }
        #endregion

        public PostalCodeSuccessPageViewModel(Page page, INavigation navigation) : base(page, navigation)
        {
            ImageSource = "alert";
            SubTitleColor = "#E14A55";
            SubTitleInfo = "Código postal não confirmado";
            InfoPart1 = "O ";
            InfoPart2 = "código postal ";
            InfoPart3 = "indicado não corresponde à morada associada ao seu Cartão de Cidadão.";
            SubInfoPart1 = "Confirme o código postal e tente novamente.";
            NextButtonTitle = "TENTAR NOVAMENTE";
        }

        protected override Task PostalCodeRejected(string message)
        {
            return Page.DisplayAlert("Informação", message ?? "O código postal indicado não foi confirmado.", "OK");
        }
    }
}
