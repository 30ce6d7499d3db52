using IxteNo.Mobile.Converters;

namespace IxteNo.Mobile.Views.Helpers
{
    /// <summary>
    /// The inverting converter under the name the pages use (the logic is BooleanConverterForAuthenticationSpinner's).
    /// </summary>
    public class InverseBooleanConverter : BooleanConverterForAuthenticationSpinner
    {
    }
}
