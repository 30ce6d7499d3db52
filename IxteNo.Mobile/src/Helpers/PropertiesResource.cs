/*
 * Font sizes of the authorization lists and details, smaller on narrow screens (under 360
 * device-independent units wide) so the texts keep to one line.
 */
using Xamarin.Essentials;

namespace IxteNo.Mobile.Helpers
{
    public static class PropertiesResource
    {
        private static bool IsSmallScreen
        {
            get
            {
                var display = DeviceDisplay.MainDisplayInfo;
                return display.Density > 0 && display.Width / display.Density < 360;
            }
        }

        public static double DeviceLabelFontSize()
        {
            return IsSmallScreen ? 13 : 15;
        }

        public static double AuthorizationDetailLabelFontSize()
        {
            return IsSmallScreen ? 12 : 13;
        }

        public static double ServiceProviderLabelFontSize()
        {
            return IsSmallScreen ? 14 : 16;
        }
    }
}
