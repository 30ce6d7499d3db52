using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views.CustomViews
{
    /// <summary>
    /// Responsável pelo desenho do componente de indicação de passos.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IndicationNumberOfSteps : ContentView
    {}
}
