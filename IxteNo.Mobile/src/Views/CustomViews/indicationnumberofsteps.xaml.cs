/*
 * Displays a step indicator whose values come from a view model built from the current and maximum
 * step strings given to the constructor.
 */
using IxteNo.Mobile.ViewModels.CustomViewsViewModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views.CustomViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IndicationNumberOfSteps : ContentView
    {
        IndicationNumberOfStepsViewModel IndicationNumberOfStepsViewModel { get; set; }
        public IndicationNumberOfSteps(string currentNumberOfSteps, string maxNumberOfSteps)
        {
            InitializeComponent();
            IndicationNumberOfStepsViewModel = new IndicationNumberOfStepsViewModel(currentNumberOfSteps, maxNumberOfSteps);
            // Bindings in the loaded XAML resolve against this view model.
            BindingContext = IndicationNumberOfStepsViewModel;
        }
    }
}
