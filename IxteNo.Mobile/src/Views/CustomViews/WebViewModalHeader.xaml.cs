/*
 * Header bar for a modal web view whose share and close icons run ShareCommand and CloseCommand
 * from the inherited binding context when tapped.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views.CustomViews
{
    /// <summary>
    /// Representa o componente de cabeçalho da WebView modal.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebViewModalHeader : ContentView
    {
        /// <summary>
        /// Inicializa uma nova instancia de <see cref="WebViewModalHeader"/>
        /// </summary>
        public WebViewModalHeader()
        {
            // Loads the XAML layout; without it the header has no icons and no tap bindings.
            InitializeComponent();
        }
    }
}
