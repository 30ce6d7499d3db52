/*
 * Connects the camera view to saving its photo through two static events that the camera side
 * raises via OnClicked and OnPhotoCaptured. Each constructor that takes options replaces the
 * shared handlers with ones that capture that page and its options, so only the most recently
 * built page reacts. A click pushes the busy popup. A captured photo is saved under the options'
 * name and directory; the card-face constructor then also calls ClearAppFlag and closes both the
 * camera page and the popup.
 */
using IxteNo.Common.Interfaces;
using IxteNo.Mobile.ViewModels;
using Plugin.Media.Abstractions;
using Rg.Plugins.Popup.Extensions;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CameraTestPage : ContentPage
    {
        public static event EventHandler<byte[]> PhotoCapturedEvent;
        public static event EventHandler Clicked;
        
        private CameraTestPageViewModel CameraTestPageViewModel { get; set; }
        public CameraTestPage()
        {
            InitializeComponent();
            CameraTestPageViewModel = new CameraTestPageViewModel();
        }
        public CameraTestPage(StoreCameraMediaOptions options)
        {
            InitializeComponent();
            CameraTestPageViewModel = new CameraTestPageViewModel(options);
            this.BindingContext = CameraTestPageViewModel;
            // This is plain assignment, not +=, so any handler from an earlier page is replaced.
            Clicked = delegate (object sender, EventArgs source)
            {
                this.Navigation.PushPopupAsync(new BusyPopUpPage());
            };

            PhotoCapturedEvent = delegate (object sender, byte[] source)
            {
                DependencyService.Get<IFileService>().SavePicture(options.Name, source, options.Directory);
            };
        }
        public CameraTestPage(StoreCameraMediaOptions options, string cardFace)
        {
            InitializeComponent();
            CameraTestPageViewModel = new CameraTestPageViewModel(options, cardFace); 
            this.BindingContext = CameraTestPageViewModel;
            Clicked = delegate (object sender, EventArgs source)
            {
                this.Navigation.PushPopupAsync(new BusyPopUpPage());
            };

            PhotoCapturedEvent = delegate (object sender, byte[] source)
            {
                DependencyService.Get<IFileService>().SavePicture(options.Name, source, options.Directory);
                CameraTestPageViewModel.ClearAppFlag();
                this.Navigation.PopModalAsync(true);
                this.Navigation.PopPopupAsync(true);

            };

        }
        public static void OnClicked()
        {
            // The sender is a throwaway page from the parameterless constructor, which leaves the
            // static handlers untouched. The handler uses the page it captured, not this sender.
            Clicked?.Invoke(new CameraTestPage(), null);
        }
        public static void OnPhotoCaptured(byte[] src)
        {
            PhotoCapturedEvent?.Invoke(new CameraTestPage(), src);
        }
    }
}
