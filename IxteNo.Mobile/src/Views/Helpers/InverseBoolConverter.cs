namespace IxteNo.Mobile.Views.Helpers
{
    /// <summary>
    /// The inverting converter as the XAML writes it, {helpers:InverseBoolConverter}.
    /// </summary>
    public class InverseBoolConverter : InverseBooleanConverter
    {
    }
}
