/*
 * Lets the user drag a signature image over a PDF preview, keeps it inside a fixed box, and
 * reports its clamped position and page quadrant to the view model. The constructor builds the
 * view model from the document settings and stores the file's orientation. On each Running pan
 * event, OnPanUpdated computes a candidate top-left position and tests it against a 240 by 338 box
 * for vertical files or a 230 by 163 box for horizontal ones. It then moves the image and writes
 * PositionX, PositionY and PDFQuadrant. On Completed, the new translation is recorded so the next
 * pan starts from it.
 */
using System;
using IxteNo.Model.DigitalSignatureDocuments;
using IxteNo.Model.Enum;
using IxteNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace IxteNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PDFPreviewPage : ContentPage
    {
        /// <summary>
        /// Receives the quadrant and clamped position computed in OnPanUpdated, and also serves as
        /// the page's binding context.
        /// </summary>
        private PDFPreviewPageViewModel PDFPreviewPageViewModel { get; set; }
        /// <summary>
        /// Candidate top-left position for the current Running event, computed before any bounds
        /// test; it is not itself clamped.
        /// </summary>
        private double newPositionX = 0;
        private double newPositionY = 0;
        /// <summary>
        /// Base translation used on non-Android platforms, updated only when a pan completes; both
        /// start at 0.
        /// </summary>
        private double x;
        private double y;
        /// <summary>
        /// Image size used in the bounds tests, reassigned at the start of every pan event.
        /// </summary>
        private double ImageWidth = 0;
        private double ImageHeight = 0;
        /// <summary>
        /// Copied once from the file info in the constructor; it chooses which box and quadrant
        /// split the pan handler uses.
        /// </summary>
        private IxteNo.Model.DigitalSignatureDocuments.Orientation _orientation;

        public PDFPreviewPage(DigitalSignatureDocumentsSettings digitalSignatureDocumentsSettings)
        {
            InitializeComponent();
            // On iOS the header is padded by the safe area insets plus 25 extra units at the top.
            if (Device.RuntimePlatform == "iOS")
            {
                Thickness safeInsets = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<iOS>());
                safeInsets.Top = (safeInsets.Top) + 25;
                headerStack.Padding = safeInsets;
            }
            // The view model gets the web view and settings before BindingContext is set, so
            // bindings first read an already populated model.
            PDFPreviewPageViewModel = new PDFPreviewPageViewModel(this, Navigation, digitalSignatureDocumentsSettings.FileInfo);
            PDFPreviewPageViewModel.PDFWebView = PDFWebView;
            PDFPreviewPageViewModel.DigitalSignatureDocumentsSettings = digitalSignatureDocumentsSettings;
            _orientation = digitalSignatureDocumentsSettings.FileInfo.Orientation;
            BindingContext = PDFPreviewPageViewModel;
        }


        public void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            bool isAndroid = Device.RuntimePlatform == "Android" ? true : false;

            // Android keeps a 67.5 by 35 image in both orientations; other platforms use 34 by 14
            // for horizontal files.
            if (isAndroid)
            {
                ImageWidth = 67.5;
                ImageHeight = 35;
            }
            else
            {
                ImageWidth = _orientation == Orientation.Vertical ? 67.5 : 34;
                ImageHeight = _orientation == Orientation.Vertical ? 35 : 14;
            }

            // Only Running and Completed do any work; Started and Canceled are ignored.
            switch (e.StatusType)
            {
                case GestureStatus.Started:
                    break;
                case GestureStatus.Running:

                    // Candidate equals base plus TotalX, the cumulative offset since the gesture
                    // began; on iOS with x=100 and TotalX=30, newPositionX is 130.
                    newPositionX = (Device.RuntimePlatform == "Android" ? ImageToDrag.TranslationX : x) + e.TotalX;
                    newPositionY = (Device.RuntimePlatform == "Android" ? ImageToDrag.TranslationY : y) + e.TotalY;

                    // Tests are strict, so an image touching a box edge counts as outside on that
                    // axis.
                    if (_orientation == Orientation.Vertical)
                    {
                        // Fully inside: for example, at 130,60 with width 67.5, the right edge is
                        // 197.5 < 240, so the image follows the finger on both axes.
                        if (newPositionX + ImageWidth < 240 && newPositionX > 0 && newPositionY + ImageHeight < 338 && newPositionY > 0)
                        {
                            ImageToDrag.TranslationX = (Device.RuntimePlatform == "Android" ? ImageToDrag.TranslationX : x) + e.TotalX;
                            ImageToDrag.TranslationY = (Device.RuntimePlatform == "Android" ? ImageToDrag.TranslationY : y) + e.TotalY;
                            // The quadrant is split at 120 and 169, half of each side. A position
                            // exactly on a dividing line matches no branch, and PDFQuadrant keeps
                            // its previous value.
                            if (newPositionX > 0 && newPositionX < 120 && newPositionY > 0 && newPositionY < 169)
                            {
                                PDFPreviewPageViewModel.PDFQuadrant = PDFQuadrant.TopLeft;
                            }
                            else if (newPositionX > 120 && newPositionX < 240 && newPositionY > 0 && newPositionY < 169)
                            {

                                PDFPreviewPageViewModel.PDFQuadrant = PDFQuadrant.TopRigth;
                            }
                            else if (newPositionX > 0 && newPositionX < 120 && newPositionY > 169 && newPositionY < 338)
                            {
                                PDFPreviewPageViewModel.PDFQuadrant = PDFQuadrant.BottomLeft;
                            }
                            else if (newPositionX > 120 && newPositionX < 240 && newPositionY > 169 && newPositionY < 338)
                            {
                                PDFPreviewPageViewModel.PDFQuadrant = PDFQuadrant.BottomRigth;
                            }
                            PDFPreviewPageViewModel.PositionX = newPositionX;
                            PDFPreviewPageViewModel.PositionY = newPositionY;
                        }
                        // Only X is out: X is clamped to 0 or 240 minus the width, and the image
                        // still follows the finger vertically. For example, a newPositionX of 200
                        // gives PositionX 172.5.
                        if ((newPositionX + ImageWidth >= 240 || newPositionX <= 0) && newPositionY + ImageHeight < 338 && newPositionY > 0)
                        {
                            if (newPositionX <= 0)
                            {
                                PDFPreviewPageViewModel.PositionX = 0;
                                PDFPreviewPageViewModel.PositionY = newPositionY;
                            }
                            else if (newPositionX + ImageWidth >= 240)
                            {
                                PDFPreviewPageViewModel.PositionX = 240 - ImageWidth;
                                PDFPreviewPageViewModel.PositionY = newPositionY;
                            }
                            ImageToDrag.TranslationY = (Device.RuntimePlatform == "Android" ? ImageToDrag.TranslationY : y) + e.TotalY;
                        }
                        else if (newPositionX + ImageWidth < 240 && newPositionX > 0 && (newPositionY + 35 >= 338 || newPositionY <= 0))
                        {
                            if (newPositionY <= 0)
                            {
                                PDFPreviewPageViewModel.PositionY = 0;
                                PDFPreviewPageViewModel.PositionX = newPositionX;
                            }
                            else if (newPositionY + 35 >= 338)
                            {
                                PDFPreviewPageViewModel.PositionY = 303;
                                PDFPreviewPageViewModel.PositionX = newPositionX;
                            }
                            ImageToDrag.TranslationX = (Device.RuntimePlatform == "Android" ? ImageToDrag.TranslationX : x) + e.TotalX;
                        }
                        // Both axes are out: none of the three blocks above moved the image in
                        // this event, and the position is snapped to the nearest corner.
                        if (newPositionX <= 0 && newPositionY <= 0)
                        {
                            PDFPreviewPageViewModel.PositionX = 0;
                            PDFPreviewPageViewModel.PositionY = 0;
                        }
                        else if (newPositionX + ImageWidth >= 240 && newPositionY <= 0)
                        {
                            PDFPreviewPageViewModel.PositionX = 240 - ImageWidth;
                            PDFPreviewPageViewModel.PositionY = 0;
                        }
                        else if (newPositionX <= 0 && (newPositionY + ImageHeight >= 338))
                        {
                            PDFPreviewPageViewModel.PositionX = 0;
                            PDFPreviewPageViewModel.PositionY = 338 - ImageHeight;
                        }
                        else if ((newPositionX + ImageWidth >= 240 && (newPositionY + ImageHeight >= 338)))
                        {
                            PDFPreviewPageViewModel.PositionX = 240 - ImageWidth;
                            PDFPreviewPageViewModel.PositionY = 338 - ImageHeight;
                        }

                    }
                    else if (_orientation == Orientation.Horizontal)
                    {
                        // The checks come in a different order than in the vertical branch, but
                        // the three cases exclude one another, so the outcome is the same. On iOS
                        // the right clamp is 230 - 34 = 196.
                        if ((newPositionX + ImageWidth >= 230 || newPositionX <= 0) && newPositionY + ImageHeight < 163 && newPositionY > 0)
                        {
                            if (newPositionX <= 0)
                            {
                                PDFPreviewPageViewModel.PositionX = 0;
                                PDFPreviewPageViewModel.PositionY = newPositionY;
                            }
                            else if (newPositionX + ImageWidth >= 230)
                            {
                                PDFPreviewPageViewModel.PositionX = 230 - ImageWidth;
                                PDFPreviewPageViewModel.PositionY = newPositionY;
                            }
                            ImageToDrag.TranslationY = (Device.RuntimePlatform == "Android" ? ImageToDrag.TranslationY : y) + e.TotalY;
                        }
                        else if (newPositionX + ImageWidth < 230 && newPositionX > 0 && (newPositionY + ImageHeight >= 163 || newPositionY <= 0))
                        {
                            if (newPositionY <= 0)
                            {
                                PDFPreviewPageViewModel.PositionY = 0;
                                PDFPreviewPageViewModel.PositionX = newPositionX;
                            }
                            else if (newPositionY + ImageHeight >= 163)
                            {
                                PDFPreviewPageViewModel.PositionY = 163 - ImageHeight;
                                PDFPreviewPageViewModel.PositionX = newPositionX;
                            }
                            ImageToDrag.TranslationX = (Device.RuntimePlatform == "Android" ? ImageToDrag.TranslationX : x) + e.TotalX;
                        }
                        // Both axes are out: the position snaps to a corner, and the image does
                        // not move in this event.
                        if (newPositionX <= 0 && newPositionY <= 0)
                        {
                            PDFPreviewPageViewModel.PositionX = 0;
                            PDFPreviewPageViewModel.PositionY = 0;
                        }
                        else if (newPositionX + ImageWidth >= 230 && newPositionY <= 0)
                        {
                            PDFPreviewPageViewModel.PositionX = 230 - ImageWidth;
                            PDFPreviewPageViewModel.PositionY = 0;
                        }
                        else if (newPositionX <= 0 && (newPositionY + ImageHeight >= 163))
                        {
                            PDFPreviewPageViewModel.PositionX = 0;
                            PDFPreviewPageViewModel.PositionY = 163 - ImageHeight;
                        }
                        else if ((newPositionX + ImageWidth >= 230 && (newPositionY + ImageHeight >= 163)))
                        {
                            PDFPreviewPageViewModel.PositionX = 230 - ImageWidth;
                            PDFPreviewPageViewModel.PositionY = 163 - ImageHeight;
                        }

                        // Fully inside the 230 by 163 box: the image moves on both axes, and the
                        // raw candidate becomes the reported position.
                        if (newPositionX + ImageWidth < 230 && newPositionX > 0 && newPositionY + ImageHeight < 163 && newPositionY > 0)
                        {
                            ImageToDrag.TranslationX = (Device.RuntimePlatform == "Android" ? ImageToDrag.TranslationX : x) + e.TotalX;
                            ImageToDrag.TranslationY = (Device.RuntimePlatform == "Android" ? ImageToDrag.TranslationY : y) + e.TotalY;
                            // The split is at 115 and 81. Y between 81 and 81.5 counts as bottom,
                            // and Y exactly 81 matches no branch, so the previous quadrant stays.
                            if (newPositionX > 0 && newPositionX < 115 && newPositionY > 0 && newPositionY < 81)
                            {
                                PDFPreviewPageViewModel.PDFQuadrant = PDFQuadrant.TopLeft;
                            }
                            else if (newPositionX > 115 && newPositionX < 230 && newPositionY > 0 && newPositionY < 81)
                            {

                                PDFPreviewPageViewModel.PDFQuadrant = PDFQuadrant.TopRigth;
                            }
                            else if (newPositionX > 0 && newPositionX < 115 && newPositionY > 81 && newPositionY < 163)
                            {
                                PDFPreviewPageViewModel.PDFQuadrant = PDFQuadrant.BottomLeft;
                            }
                            else if (newPositionX > 115 && newPositionX < 230 && newPositionY > 81 && newPositionY < 163)
                            {
                                PDFPreviewPageViewModel.PDFQuadrant = PDFQuadrant.BottomRigth;
                            }
                            PDFPreviewPageViewModel.PositionX = newPositionX;
                            PDFPreviewPageViewModel.PositionY = newPositionY;
                        }
                    }
                    break;
                // At the end of a pan, the two platforms keep the dragged offset in different
                // ways.
                case GestureStatus.Completed:

                    if (Device.RuntimePlatform == "Android")
                    {
                        // On Android the full cumulative offset is added onto the current
                        // translation.
                        ImageToDrag.TranslationX += e.TotalX;
                        ImageToDrag.TranslationY += e.TotalY;
                    }
                    else
                    {
                        // On other platforms the current translation becomes the base that the
                        // next pan's Running events add TotalX and TotalY to.
                        x = ImageToDrag.TranslationX;
                        y = ImageToDrag.TranslationY;
                    }
                    break;
                // x and y are not updated here, so after a cancelled pan the next pan is computed
                // from the base saved at the last Completed.
                case GestureStatus.Canceled:
                    break;
                default:
                    // Any status outside the four handled values raises
                    // ArgumentOutOfRangeException.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
