/*
 * Works out a view's position by adding up its own X and Y and those of each ancestor up to the
 * App. When the page appears, it takes that position and the size of the FrameDrop element, along
 * with the bounds and requested size of the outer Screen layout.
 */
using IxteNo.Business;
using IxteNo.Common;
using IxteNo.Model;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DragTest : ContentPage {

        public DragTest() {
            InitializeComponent();

        }

        protected override void OnAppearing() {

            // These values hold what X, Y, Width and Height are at the moment the page appears.
            var screeen = GetScreenCoordinates(FrameDrop);
            var width = FrameDrop.Width;
            var height = FrameDrop.Height;

            var boundsScreen = Screen.Bounds;
            var hR = Screen.HeightRequest;
            var wR = Screen.WidthRequest;

        }

        /// <summary>
        /// Each X and Y is an offset from the element's parent, so adding them up the chain gives a
        /// position relative to the root. For example, FrameDrop at 50,50 inside Screen at 0,0
        /// inside a page at 0,0 gives (50,50).
        /// </summary>
        public (double X, double Y) GetScreenCoordinates(VisualElement view) {
            var absoluteX = view.X;
            var absoluteY = view.Y;
            // A view whose direct parent is the App has no ancestors to add, so its own X and Y
            // are returned.
            if(view.Parent.GetType()!= typeof(App)) {
                var parent = (VisualElement)view.Parent;
                while (parent != null) {
                    absoluteX += parent.X;
                    absoluteY += parent.Y;
                    // The walk stops at the element whose parent is the App, so the App is never
                    // cast or added.
                    if (parent.Parent.GetType() == typeof(App))
                        parent = null;
                    else
                        parent = (VisualElement)parent.Parent;
                }
            }
            return (absoluteX, absoluteY);
        }
    }
}
