/*
 * Inverts a boolean for bindings, so a true source value hides the spinner and false shows it.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace IxteNo.Mobile.Converters
{
    public class BooleanConverterForAuthenticationSpinner : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast throws if value is null or not a bool.
            return !(bool)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ConvertBack returns the value unchanged.
            return (bool)value;
        }
    }
}
