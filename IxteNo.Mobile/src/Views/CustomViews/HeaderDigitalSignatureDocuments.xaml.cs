/*
 * Header view whose constructor only loads the compiled markup; ModalTitle and CloseModalCommand
 * bind to whatever BindingContext the parent passes down.
 */
using Xamarin.Forms.Xaml;
namespace IxteNo.Mobile.Views.CustomViews {
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class HeaderDigitalSignatureDocuments : global::Xamarin.Forms.ContentView {
        
        public HeaderDigitalSignatureDocuments() {
            // Without this call the label and close image are never created.
            InitializeComponent();
        }
    }
}
