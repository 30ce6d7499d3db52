/*
 * Code-behind that only loads the compiled header layout; it sets no BindingContext, so its
 * bindings use the parent page's inherited context.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views.CustomViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Header : ContentView
    {
        public Header ()
        {
            // Builds the XAML children; named elements don't exist until this call returns.
            InitializeComponent ();
        }
    }
}
