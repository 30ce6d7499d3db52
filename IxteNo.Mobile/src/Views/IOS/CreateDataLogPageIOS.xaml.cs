using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views.IOS
{
    /// <summary>
    /// Criar Data Log Personal Page - IOS
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateDataLogPageIOS : ContentPage
    {
        //Data Log View Model
        CreateDataLogPageViewModel CreateDataLogPageViewModel { get; set; }

        /// <summary>
        /// Construtor
        /// </summary>
        public CreateDataLogPageIOS()
        {
            InitializeComponent();

            CreateDataLogPageViewModel = new CreateDataLogPageViewModel(this, Navigation);

            //Meter a informação do Xaml associada a esta View ser o view model respetivo
            BindingContext = CreateDataLogPageViewModel;

            //Ajustar o header à safe area
            if (Device.RuntimePlatform == Device.iOS)
            {
                var safeInsets = On<Xamarin.Forms.PlatformConfiguration.iOS>().SafeAreaInsets();
                safeInsets.Top += 25;
                headerStack.Padding = safeInsets;
            }
        }
        /// <summary>
        /// Inabilitar botão voltar
        /// </summary>
        /// <returns></returns>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}
