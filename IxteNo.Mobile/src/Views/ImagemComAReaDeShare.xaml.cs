/*
 * Lets a user drag this view with a pan gesture and shows live readings in its labels. The XAML
 * routes the Frame's pan events to OnPanUpdated. On each Running update, it writes the readings
 * and then moves the view only if it stays inside a 200-unit box. On Completed, it adds the
 * gesture's total offset.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using IxteNo.Business;
using IxteNo.Common;
using IxteNo.Data.ConnectionService;
using System.Globalization;
using IxteNo.Mobile.Views.Helpers;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImageForDrag : ContentView
    {
        public ImageForDrag()
        {
            InitializeComponent();
        }
        public void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            this.StatusLabel.Text = e.StatusType.ToString();
            var origin = this.GetScreenCoordinates();
            switch (e.StatusType)
            {
                case GestureStatus.Running:
                    TotalXLabel.Text = Math.Round(this.TranslationX, 1).ToString(CultureInfo.InvariantCulture);
                    TotalYLabel.Text = Math.Round(this.TranslationY, 1).ToString(CultureInfo.InvariantCulture);
                    // Adds half the width and height to the translated position from
                    // GetScreenCoordinates.
                    ViewXLabel.Text = Math.Round(origin.Item1 + this.TranslationX + this.Width / 2.0, 1).ToString(CultureInfo.InvariantCulture);
                    ViewYLabel.Text = Math.Round(origin.Item2 + this.TranslationY + this.Height / 2.0, 1).ToString(CultureInfo.InvariantCulture);
                    WidthScreenLabel.Text = DeviceDisplay.MainDisplayInfo.Width.ToString();
                    HeightScreenLabel.Text = DeviceDisplay.MainDisplayInfo.Height.ToString();
                    DensityLabel.Text = DeviceDisplay.MainDisplayInfo.Density.ToString();
                    // Accepts a move only if the new left/top is at least 0 and the right/bottom
                    // is under 200. For example, on Android with Width 20 and TranslationX 50, TotalX 120
                    // gives 190 and moves, but TotalX 140 gives 210 and the view stays put.
                    // On Android TotalX is added to the current translation; elsewhere it
                    // replaces it.
                    var newX = (Device.RuntimePlatform == "Android" ? this.TranslationX : 0) + e.TotalX;
                    var newY = (Device.RuntimePlatform == "Android" ? this.TranslationY : 0) + e.TotalY;
                    if ((newX + this.Width < 200) &&
                        (newX >= 0) && (newY + this.Height < 200) && (newY >= 0))
                    {
                        this.TranslationX = newX;
                        this.TranslationY = newY;
                    }
                    break;
                case GestureStatus.Completed:
                    // This step has no bounds check, so the final position can fall outside the
                    // 200 box.
                    this.TranslationX += e.TotalX;
                    this.TranslationY += e.TotalY;
                    break;
                case GestureStatus.Started:
                case GestureStatus.Canceled:
                    break;
                default:
                    // Any status other than the four handled ones throws.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
