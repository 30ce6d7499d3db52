using Xamarin.Forms;

namespace IxteNo.Mobile.CustomRenderer
{
    /// <summary>
    /// A ring that fills as Progress goes from 0 to 1 (the code's time left); the platform renderer draws it.
    /// </summary>
    public class CircularProgressControl : View
    {
        public static readonly BindableProperty ProgressProperty = BindableProperty.Create(nameof(Progress), typeof(double), typeof(CircularProgressControl), 0.0);

        public double Progress
        {
            get { return (double)GetValue(ProgressProperty); }
            set { SetValue(ProgressProperty, value); }
        }
    }
}
