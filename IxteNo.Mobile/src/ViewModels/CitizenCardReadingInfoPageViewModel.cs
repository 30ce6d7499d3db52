/*
 * Drives the citizen card capture screen. On construction it fetches service credentials and
 * stores them in the local NordaVan record, creates a remote user if none is stored, and
 * initialises the platform service when no NordaVan value is stored. It then guides the user
 * through photographing the front and back of the card. Android captures through a modal camera
 * page, waits on shared App flags and shows a preview with retake and OK; other platforms capture
 * with CrossMedia directly and skip the preview. ValidateDocument compresses the photos when
 * needed, sends them as base64 data URIs, polls up to 15 times for the outcome and routes to a
 * postal code page or to a result page carrying an ErrorType. Button commands and visibility flags
 * are swapped at each step, and the photo fields and file names set during capture are read later
 * by compression, validation and cancel.
 */
using IxteNo.Business.Management;
using IxteNo.Data.Components.Repository;
using IxteNo.Model.NordaVanEntity;
using IxteNo.Model.NordaVanService.CreateUserService;
using IxteNo.Model.NordaVanService.SystemCredentialsService;
using IxteNo.Model.NordaVanService.ValidateDocumentService;
using IxteNo.Model.JoinToCMDEntity;
using IxteNo.Model.Service;
using IxteNo.Mobile.Interfaces;
using IxteNo.Mobile.Views;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using System;
using System.Threading.Tasks;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;
using IxteNo.Model.Enum;
using IxteNo.Common.Interfaces;
using IxteNo.Mobile.Views.IOS;

namespace IxteNo.Mobile.ViewModels
{
    /// <summary>
    /// Holds the state of the card reading screen. Each bindable property raises its change
    /// notification with a literal name string, so renaming a property means updating that string
    /// too.
    /// </summary>
    public class CitizenCardReadingInfoPageViewModel : BaseViewModel
    {
        private string _infoPart1 { get; set; }

        public string InfoPart1
        {
            get => _infoPart1;
            set { _infoPart1 = value; OnPropertyChanged("InfoPart1"); }
        }

        private string _infoPart2 { get; set; }

        public string InfoPart2
        {
            get => _infoPart2;
            set { _infoPart2 = value; OnPropertyChanged("InfoPart2"); }
        }

        private string _infoPart3 { get; set; }

        public string InfoPart3
        {
            get => _infoPart3;
            set { _infoPart3 = value; OnPropertyChanged("InfoPart3"); }
        }

        private string _subInfoPart1 { get; set; }

        public string SubInfoPart1
        {
            get => _subInfoPart1;
            set { _subInfoPart1 = value; OnPropertyChanged("SubInfoPart1"); }
        }

        private string _subInfoPart2 { get; set; }

        public string SubInfoPart2
        {
            get => _subInfoPart2;
            set { _subInfoPart2 = value; OnPropertyChanged("SubInfoPart2"); }
        }

        private string _imageSource { get; set; }

        public string ImageSource
        {
            get => _imageSource;
            set { _imageSource = value; OnPropertyChanged("ImageSource"); }
        }

        /// <summary>
        /// The instruction view starts shown and the preview hidden. Every place that changes these
        /// two flags sets them together, so one view is shown at a time.
        /// </summary>
        private bool _isMainPageVisible { get; set; } = true;

        public bool IsMainPageVisible
        {
            get => _isMainPageVisible;
            set { _isMainPageVisible = value; OnPropertyChanged("IsMainPageVisible"); }
        }

        private bool _isCameraPreviewVisible { get; set; } = false;

        public bool IsCameraPreviewVisible
        {
            get => _isCameraPreviewVisible;
            set { _isCameraPreviewVisible = value; OnPropertyChanged("IsCameraPreviewVisible"); }
        }

        /// <summary>
        /// True while the front side is being asked for. LayoutBuilderProperties and
        /// ShowInfoForFrontOfCard set it to true, and ShowInfoForBackOfCard sets it to false.
        /// </summary>
        private bool _isFrontCard { get; set; } = false;

        public bool IsFrontCard
        {
            get => _isFrontCard;
            set { _isFrontCard = value; OnPropertyChanged("IsFrontCard"); }
        }

        private string _cameraPreviewTitle { get; set; }

        public string CameraPreviewTitle
        {
            get => _cameraPreviewTitle;
            set { _cameraPreviewTitle = value; OnPropertyChanged("CameraPreviewTitle"); }
        }

        /// <summary>
        /// Image of the latest Android capture shown in the preview, loaded from the photo's album
        /// path.
        /// </summary>
        private ImageSource _cameraPreviewImageSource { get; set; }

        public ImageSource CameraPreviewImageSource
        {
            get => _cameraPreviewImageSource;
            set { _cameraPreviewImageSource = value; OnPropertyChanged("CameraPreviewImageSource"); }
        }

        private string _cardImageSource { get; set; }

        public string CardImageSource
        {
            get => _cardImageSource;
            set { _cardImageSource = value; OnPropertyChanged("CardImageSource"); }
        }

        private bool _isButtonEnabled { get; set; }

        public bool IsButtonEnabled
        {
            get { return _isButtonEnabled; }
            set { _isButtonEnabled = value; OnPropertyChanged("IsButtonEnabled"); }
        }

        /// <summary>
        /// The business layer handles the credential fetch, user creation, document validation and
        /// polling. The repository holds the stored NordaVan record that is read and updated
        /// throughout.
        /// </summary>
        private readonly NordaVanBc _nordaVanBc = new NordaVanBc();
        private readonly NordaVanRepository _nordaVanRepository = new NordaVanRepository();

        /// <summary>
        /// Holds JoinToCMDData. ValidateDocument writes the photo folder into the existing record,
        /// if there is one.
        /// </summary>
        private readonly JoinToCMDDataRepository _joinToCMDDataRepository =
            new JoinToCMDDataRepository();

        /// <summary>
        /// Platform services resolved in the constructor through DependencyService. nordavanService
        /// provides the MAC address, init, file sizes, compression, base64 conversion and deletion.
        /// </summary>
        private INordavan nordavanService;
        private IPhotoOverlay photoOverlayService;

        /// <summary>
        /// frontPhoto keeps the front capture. documentPhoto holds the latest capture, so after the
        /// back photo is taken it points to the back image while frontPhoto still points to the
        /// front.
        /// </summary>
        private MediaFile frontPhoto;
        private MediaFile documentPhoto;

        /// <summary>
        /// File names of the captures. On Android they carry a timestamp and are joined to the
        /// app's pictures folder to build full paths. On other platforms the front name is fixed
        /// and is used to cut the folder out of the photo path.
        /// </summary>
        private string frontCCFilename = null;
        private string backCCFilename = null;

        /// <summary>
        /// Folder of the non-Android front capture: everything in its path before the first
        /// cc_front. Compressed copies are written here and the whole folder is emptied after
        /// validation.
        /// </summary>
        private string iosFolderPath;

        /// <summary>
        /// Order matters. CreateNordaVanUser stores the credentials before InitNordaVan reads the
        /// stored record, and the commands are set last for the first step.
        /// </summary>
        public CitizenCardReadingInfoPageViewModel(Page page, INavigation navigation)
        {
            this.Navigation = navigation;
            Page = page;

            nordavanService = DependencyService.Get<INordavan>();
            photoOverlayService = DependencyService.Get<IPhotoOverlay>();
            
            CreateNordaVanUser();
            InitNordaVan();

            LayoutBuilderProperties();

            // Start on the front-of-card step: Next opens the front capture, and Cancel removes
            // files and returns home. Later steps replace both commands.
            CancelButtonCommand = new Command(CancelTaskAndNavigate);
            NextButtonCommand = new Command(Navigate);
        }

        /// <summary>
        /// Runs the credential and user setup only when the device has internet. Offline, it closes
        /// the spinner and disables the button without contacting the service. InitNordaVan still
        /// runs afterwards from the constructor in both cases.
        /// </summary>
        private void CreateNordaVanUser()
        {
            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                ButtonIsEnabled = true;
                // A null credential result is passed on and handled inside NordaVanCreateUser,
                // which disables the button.
                var polygonCred = GetPolygonSystemCredentials();
                NordaVanCreateUser(polygonCred);
            }
            else
            {
                CloseSpinnerPopUp();
                ButtonIsEnabled = false;
            }
        }

        /// <summary>
        /// Fetches the credentials and upserts them into the stored NordaVan record: it updates the
        /// five credential fields if a record exists, otherwise it inserts a new one. Returns the
        /// response, or null after showing a generic alert and disabling the button when the fetch
        /// yields nothing.
        /// </summary>
        private SystemCredentialsResponse GetPolygonSystemCredentials()
        {
            var macAddress = nordavanService.GetMacAddress();
            var polygonSystemCredentials =  _nordaVanBc.GetPolygonSystemCredentials(ErrorAction);

            if (polygonSystemCredentials != null)
            {
                // Updating the fetched entity in place keeps its other fields, such as UserId and
                // CanSign, which a freshly built entity would not carry.
                if (_nordaVanRepository.HasAny())
                {
                    var entity = _nordaVanRepository.Get();
                    entity.XNordavanKey = polygonSystemCredentials.XNordavanKey;
                    entity.XNordavanSecret = polygonSystemCredentials.XNordavanSecret; 
                    entity.NordavanAuthPublicKey = polygonSystemCredentials.NordavanAuthPublicKey;
                    entity.NordavanAuthLivenessToken =
                        polygonSystemCredentials.NordavanAuthLivenessToken;
                    entity.NordavanServerAuthUrl = polygonSystemCredentials.NordavanServerAuthUrl;
                    _nordaVanRepository.Update(entity);
                    return polygonSystemCredentials;
                }
                else
                {
                    var entity = new NordaVan()
                    {
                        XNordavanKey = polygonSystemCredentials.XNordavanKey,
                        XNordavanSecret = polygonSystemCredentials.XNordavanSecret,
                        NordavanAuthPublicKey =
                            polygonSystemCredentials.NordavanAuthPublicKey,
                        NordavanAuthLivenessToken =
                            polygonSystemCredentials.NordavanAuthLivenessToken,
                        NordavanServerAuthUrl =
                            polygonSystemCredentials.NordavanServerAuthUrl
                    };

                    _nordaVanRepository.Insert(entity);
                    return polygonSystemCredentials;
                }
            }
            else
            {
                CloseSpinnerPopUp();
                // The alert is posted to the main thread, and the method returns null without
                // waiting for it.
                Device.BeginInvokeOnMainThread(() =>
                {
                    Page.DisplayAlert("Informação",
                        "Algo correu mal, por favor tente mais tarde ou contacte o suporte.", "Ok");
                });
                IsButtonEnabled = false;
                return null;
            }
        }

        /// <summary>
        /// Reads the stored record and, when its NordaVan value is blank, initialises the platform
        /// service with the stored key and secret. The outcome arrives later as a bool message
        /// rather than a return value. Without a stored record it shows an alert and stops.
        /// </summary>
        private void InitNordaVan()
        {
            NordaVan entity;

            if (_nordaVanRepository.HasAny())
            {
                entity = _nordaVanRepository.Get();
            }
            else
            {
                CloseSpinnerPopUp();
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Page.DisplayAlert("Informação",
                        "Algo correu mal, por favor tente mais tarde ou contacte o suporte.", "OK");
                    ButtonIsEnabled = false;
                });
                return;
            }

            if (string.IsNullOrWhiteSpace(entity.NordaVan))
            {
                nordavanService.Init(entity.XNordavanKey, entity.XNordavanSecret);

                // The handler unsubscribes first, so it reacts to a single result. The spinner is
                // closed whether the status is true or false, with an alert added when it is
                // false.
                MessagingCenter.Subscribe<object, bool>(this, "Init/Create Result", (sender, status) =>
                {
                    MessagingCenter.Unsubscribe<object, bool>(this, "Init/Create Result");

                    if (!status)
                    {
                        CloseSpinnerPopUp();
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Page.DisplayAlert("Informação",
                                "Algo correu mal, por favor tente mais tarde ou contacte o suporte.", "OK");
                        });
                    }
                    CloseSpinnerPopUp();
                });
            }
        }

        /// <summary>
        /// Creates the remote user once. If both UserId and ReferenceId are stored nothing happens;
        /// otherwise CreateUser is called with the device MAC address and the returned Id is stored
        /// as UserId.
        /// </summary>
        private void NordaVanCreateUser(SystemCredentialsResponse polygonSystemCredentials)
        {
            if (polygonSystemCredentials == null)
            {
                CloseSpinnerPopUp();
                ButtonIsEnabled = false;
            }
            else
            {
                var data = _nordaVanRepository.Get();

                if (data == null)
                {
                    CloseSpinnerPopUp();
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Page.DisplayAlert("Informação",
                            "Algo correu mal, por favor tente mais tarde ou contacte o suporte.", "OK");
                        ButtonIsEnabled = false;
                    });
                }
                else
                {
                    // Both ids must be present to skip. A stored UserId without a ReferenceId
                    // still leads to a new CreateUser call.
                    if (!string.IsNullOrWhiteSpace(data.UserId) && !string.IsNullOrWhiteSpace(data.ReferenceId))
                    {
                        return;
                    }

                    var macAddress = nordavanService.GetMacAddress();
                    var createUserResponse = _nordaVanBc.CreateUser(macAddress, ErrorAction);
                    // Success needs a non-null reply with Status true. The record is read again
                    // before it is updated.
                    if (createUserResponse != null && createUserResponse.Status)
                    {
                        data = _nordaVanRepository.Get();
                        data.UserId = createUserResponse.Data.Id;
                        _nordaVanRepository.Update(data);
                        CloseSpinnerPopUp();
                    }
                    else
                    {
                        CloseSpinnerPopUp();
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Page.DisplayAlert("Informação",
                                "Algo correu mal, por favor tente mais tarde ou contacte o suporte.", "OK");
                            ButtonIsEnabled = false;
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Next action of the front step and Retake action of the Android front preview. On iOS, a
        /// CameraEvents message with true is sent before capture starts.
        /// </summary>
        private async void Navigate()
        {
            if (Device.RuntimePlatform == "iOS")
            {
                MessagingCenter.Send<object, bool>(this, "CameraEvents", true);
            }

            TakeFrontPhotoOfDocument();
        }

        /// <summary>
        /// Counterpart of Navigate for the back side: Next on the back step and Retake in the
        /// Android back preview.
        /// </summary>
        private void NavigateBack()
        {
            if (Device.RuntimePlatform == "iOS")
            {
                MessagingCenter.Send<object, bool>(this, "CameraEvents", true);
            }

            TakeBackPhotoOfDocument();
        }

        /// <summary>
        /// Removes the captured files and returns to HomePage. Android deletes by file name in the
        /// app's pictures folder. iOS deletes each existing photo and its compressed copy, whose
        /// path is built by removing the file name from the photo path and appending the compressed
        /// name. Other platforms delete nothing here.
        /// </summary>
        private void CancelTaskAndNavigate()
        {
            if (Device.RuntimePlatform == "Android")
            {
                nordavanService.DeletePhoto("/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/" + frontCCFilename);
                nordavanService.DeletePhoto("/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/" + backCCFilename);
            }
            else if (Device.RuntimePlatform == "iOS")
            {
                if (frontPhoto != null)
                {
                    nordavanService.DeletePhoto(frontPhoto.Path);
                    if (!string.IsNullOrEmpty(frontCCFilename))
                    {
                        nordavanService.DeletePhoto(frontPhoto.Path.Replace(frontCCFilename, "") + "Compressedcc_front.jpg");
                    }
                }

                if (documentPhoto != null)
                {
                    nordavanService.DeletePhoto(documentPhoto.Path);
                    if (!string.IsNullOrEmpty(backCCFilename))
                    {
                        nordavanService.DeletePhoto(documentPhoto.Path.Replace(backCCFilename, "") + "Compressedcc_back.jpg");
                    }
                }
            }

            // Not awaited: the modal push starts and the method returns.
            Navigation.PushModalAsync(new HomePage());
        }

        /// <summary>
        /// Sets up the front step: colours as hex strings, header and titles, and the instruction
        /// sentence split over InfoPart1 to InfoPart3, of which only InfoPart1 changes between the
        /// front and back steps. ImageSource and CardImageSource name image resources; the card
        /// image is swapped for the back in ShowInfoForBackOfCard.
        /// </summary>
        private void LayoutBuilderProperties()
        {
            IsFrontCard = true;
            BoxViewColor = "#E6E7E8";
            TextColor = "#000000";
            TitleColor = "#3c5dbc";
            TextColorSecondOption = "#FFFFFF";
            NextButtonTextColor = "#FFFFFF";
            CancelButtonTextColor = "#3c5dbc";
            IsSubHeaderAvailable = true;
            HeaderTitle = "CHAVE MÓVEL DIGITAL";
            Title = "Registo Chave Móvel Digital";
            SubTitle = "LEITURA CARTÃO DE CIDADÃO";
            InfoPart1 = "Posicione a frente do seu ";
            InfoPart2 = "Cartão de Cidadão ";
            InfoPart3 = "no enquadramento e pressione seguinte.";
            SubInfoPart1 = "Nota: ";
            SubInfoPart2 = "Deverá ser feita a leitura da frente e de seguida do verso do Cartão de Cidadão.";
            NextButtonTitle = "SEGUINTE";
            CancelButtonTitle = "SAIR";
            CameraPreviewTitle = "Pré-Visualização da Foto";
            ImageSource = "readingCC";
            CardImageSource = "ccfrente";
        }

        /// <summary>
        /// Takes the front photo. Android pushes CameraTestPage, waits on App.TakingFrontPhoto and
        /// then shows a preview with Retake and OK. Other platforms capture with CrossMedia and go
        /// straight to the back step.
        /// </summary>
        private async void TakeFrontPhotoOfDocument()
        {
            if(Device.RuntimePlatform == "Android"){
                // These shared flags mark which side is being taken. TakingFrontPhoto becoming
                // false is what ends the wait below.
                App.TakingBackPhoto = false;
                App.TakingFrontPhoto = true;

                // Timestamped name, cc_front_ followed by yyyyMMddTHHmmss and .jpg, so captures
                // taken in different seconds get different files.
                frontCCFilename = "cc_front_" + DateTime.Now.ToString("yyyyMMddTHHmmss") + ".jpg";

                // Full quality on Android. ValidateDocument shrinks the images only if together
                // they exceed 2 MB or a size cannot be read.
                StoreCameraMediaOptions storage = new StoreCameraMediaOptions
                {
                    RotateImage = true,
                    CompressionQuality = 100,
                    DefaultCamera = CameraDevice.Rear,
                    SaveToAlbum = IsAndroid,
                    Directory = "autenticacao.Gov",
                    Name = frontCCFilename
                };

                await Navigation.PushModalAsync(new CameraTestPage(storage, "Front"));

                // Checks once per second for up to 300 checks, about five minutes. If the flag is
                // still set after that, the capture is treated as abandoned.
                int waitPeriod = 300;
                while (App.TakingFrontPhoto)
                {
                    if(waitPeriod <= 0)
                        break;
                    
                    waitPeriod--;
                    await Task.Delay(1000);
                }

                // Timed out: close the camera page, ask for the photo and stay on the front step.
                if(App.TakingFrontPhoto){
                    await Navigation.PopModalAsync(true);
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Page.DisplayAlert("Informação",
                            "Para continuar necessita de tirar fotografia do cartão de cidadão.", "OK");
                    });
                    CloseSpinnerPopUp();
                    return;
                }else{
                    IFileService fileService = DependencyService.Get<IFileService>();
                    // Wraps the saved file in a MediaFile whose path and album path both come from
                    // the file service; the stream factories reopen the file on demand. frontPhoto
                    // refers to the same object, so it keeps the front capture when documentPhoto
                    // is later replaced by the back.
                    documentPhoto = new MediaFile(fileService.GetPictureLocation(frontCCFilename, "autenticacao.Gov"),
                    () => fileService.GetPictureStream(frontCCFilename, "autenticacao.Gov"),
                    () => fileService.GetPictureStream(frontCCFilename, "autenticacao.Gov"),
                    fileService.GetPictureLocation(frontCCFilename, "autenticacao.Gov"));
                    frontPhoto = this.documentPhoto;

                    // The flag can clear without a file having been written, so the file's
                    // existence is checked before the preview is shown.
                    if (!fileService.FileExists(frontCCFilename, "autenticacao.Gov")){
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Page.DisplayAlert("Informação",
                                "Para continuar necessita de tirar fotografia do cartão de cidadão.", "OK");
                        });
                        CloseSpinnerPopUp();
                        return;
                    }

                    // Shows the preview and repurposes the buttons: Retake runs Navigate again,
                    // and OK moves to the back step.
                    IsMainPageVisible = false;
                    IsCameraPreviewVisible = true;

                    CameraPreviewImageSource = Xamarin.Forms.ImageSource.FromFile(documentPhoto.AlbumPath);
                    CancelButtonTitle = "Repetir";
                    NextButtonTitle = "OK";
                    CancelButtonCommand = new Command(Navigate);
                    NextButtonCommand = new Command(ShowInfoForBackOfCard);
                }
            }else{
                // Non-Android path. The busy popup pushed here is closed on each early exit below
                // and after a successful capture.
                await Navigation.PushPopupAsync(new BusyPopUpPage());

                await CrossMedia.Current.Initialize();

                // Initialize must finish before these capability checks are read.
                if (!CrossMedia.Current.IsTakePhotoSupported || !CrossMedia.Current.IsCameraAvailable)
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Page.DisplayAlert("Informação",
                            "Para utilizar esta funcionalidade necessita de um dispositivo com câmera", "OK");
                    });
                    CloseSpinnerPopUp();
                    return;
                }

                // Fixed name here. It is later used to cut the folder out of the photo path and to
                // strip the name when PhotoPath is stored.
                frontCCFilename = "cc_front";

                // Quality 70 rather than 100. On iOS these photos are always run through
                // CompressImage before validation.
                StoreCameraMediaOptions storage = new StoreCameraMediaOptions
                {
                    RotateImage = true,
                    CompressionQuality = 70,
                    DefaultCamera = CameraDevice.Rear,
                    SaveToAlbum = IsAndroid,
                    Directory = "autenticacao.Gov",
                    Name = frontCCFilename
                };

                // The overlay provider gets true for the front side and false for the back.
                if (Device.RuntimePlatform == "iOS")
                {
                    storage.OverlayViewProvider = photoOverlayService.GetImageOverlayAsync(true);
                }

                documentPhoto = await CrossMedia.Current.TakePhotoAsync(storage);

                // Null means no photo came back, for example when the camera was dismissed.
                if (documentPhoto == null)
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Page.DisplayAlert("Informação",
                            "Para continuar necessita de tirar fotografia do cartão de cidadão.", "OK");
                    });
                    CloseSpinnerPopUp();
                    return;
                }
                frontPhoto = documentPhoto;

                // Takes everything before the first cc_front in the path; for example,
                // a/b/cc_front.jpg gives a/b/. Compression output and the final cleanup use this
                // folder.
                iosFolderPath = frontPhoto.Path.Split(new[] { "cc_front" }, StringSplitOptions.None)[0];
                CloseSpinnerPopUp();

                // No preview on this path: the capture leads straight to the back step.
                ShowInfoForBackOfCard();
            }
        }

        /// <summary>
        /// Switches the instruction view to the back of the card: Next now captures the back,
        /// Cancel leaves, and the card image changes.
        /// </summary>
        private void ShowInfoForBackOfCard()
        {
            IsFrontCard = false;
            InfoPart1 = "Posicione o verso do seu ";
            NextButtonCommand = new Command(NavigateBack);
            CancelButtonCommand = new Command(CancelTaskAndNavigate);
            NextButtonTitle = "SEGUINTE";
            CancelButtonTitle = "SAIR";
            CardImageSource = "ccverso";

            IsMainPageVisible = true;
            IsCameraPreviewVisible = false;
        }

        /// <summary>
        /// Resets to the first step. It is called after failed validations so the user starts again
        /// with the front.
        /// </summary>
        private void ShowInfoForFrontOfCard()
        {
            IsFrontCard = true;
            InfoPart1 = "Posicione a frente do seu ";
            NextButtonCommand = new Command(Navigate);
            CancelButtonCommand = new Command(CancelTaskAndNavigate);
            NextButtonTitle = "SEGUINTE";
            CancelButtonTitle = "SAIR";
            CardImageSource = "ccfrente";

            IsMainPageVisible = true;
            IsCameraPreviewVisible = false;
        }

        /// <summary>
        /// Takes the back photo. Android mirrors the front flow with TakingBackPhoto and a preview
        /// whose OK starts ValidateDocument. Other platforms capture with CrossMedia and validate
        /// at once.
        /// </summary>
        private async void TakeBackPhotoOfDocument()
        {
            if(Device.RuntimePlatform == "Android"){
                backCCFilename = "cc_back_" + DateTime.Now.ToString("yyyyMMddTHHmmss");
                
                StoreCameraMediaOptions storage = new StoreCameraMediaOptions
                {
                    RotateImage = true,
                    CompressionQuality = 100,
                    DefaultCamera = CameraDevice.Rear,
                    SaveToAlbum = IsAndroid,
                    Directory = "autenticacao.Gov",
                    Name = backCCFilename
                };

                // The flags are set before the camera page is pushed, so the wait loop starts with
                // TakingBackPhoto true.
                App.TakingBackPhoto = true;
                App.TakingFrontPhoto = false;
                await Navigation.PushModalAsync(new CameraTestPage(storage, "Back"));

                // Same limit of 300 one-second checks as the front capture.
                int waitPeriod = 300;
                while (App.TakingBackPhoto)
                {
                    if(waitPeriod <= 0)
                        break;
                    waitPeriod--;
                    await Task.Delay(1000);
                }

                // On timeout the back file is deleted before leaving; the front photo is kept.
                if(App.TakingBackPhoto){
                    nordavanService.DeletePhoto("/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/" + backCCFilename);
                    await Navigation.PopModalAsync(true);
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Page.DisplayAlert("Informação",
                            "Para continuar necessita de tirar fotografia do cartão de cidadão.", "OK");
                    });
                    CloseSpinnerPopUp();
                    return;
                }else{
                    IFileService fileService = DependencyService.Get<IFileService>();
                    // documentPhoto now refers to the back image, while frontPhoto still holds the
                    // front.
                    documentPhoto = new MediaFile(fileService.GetPictureLocation(backCCFilename, "autenticacao.Gov"),
                    () => fileService.GetPictureStream(backCCFilename, "autenticacao.Gov"),
                    () => fileService.GetPictureStream(backCCFilename, "autenticacao.Gov"),
                    fileService.GetPictureLocation(backCCFilename, "autenticacao.Gov"));

                    if (!fileService.FileExists(backCCFilename, "autenticacao.Gov")){
                        Device.BeginInvokeOnMainThread(async () =>
                        {
                            await Page.DisplayAlert("Informação",
                                "Para continuar necessita de tirar fotografia do cartão de cidadão.", "OK");
                        });
                        CloseSpinnerPopUp();
                        return;
                    }

                    IsMainPageVisible = false;
                    IsCameraPreviewVisible = true;

                    CameraPreviewImageSource = Xamarin.Forms.ImageSource.FromFile(documentPhoto.AlbumPath);
                    CancelButtonTitle = "Repetir";
                    NextButtonTitle = "OK";
                    // Retake reruns the back capture, and OK starts validation.
                    CancelButtonCommand = new Command(NavigateBack);
                    NextButtonCommand = new Command(ValidateDocument);
                }
            }else{
                // Non-Android back capture. No busy popup is pushed on this path.
                backCCFilename = "cc_back_" + DateTime.Now.ToString("yyyyMMddTHHmmss");
                
                StoreCameraMediaOptions storage = new StoreCameraMediaOptions
                {
                    RotateImage = true,
                    CompressionQuality = 70,
                    DefaultCamera = CameraDevice.Rear,
                    SaveToAlbum = IsAndroid,
                    Directory = "autenticacao.Gov",
                    Name = backCCFilename
                };

                
                if(Device.RuntimePlatform == "iOS")
                {
                    storage.OverlayViewProvider = photoOverlayService.GetImageOverlayAsync(false);
                }

                documentPhoto = await CrossMedia.Current.TakePhotoAsync(storage);

                if (documentPhoto == null)
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Page.DisplayAlert("Informação",
                            "Para continuar necessita de tirar fotografia do verso do cartão de cidadão.", "OK");
                    });
                    CloseSpinnerPopUp();
                    return;
                }
                // No preview here: validation starts right after the back photo is taken.
                ValidateDocument();
            }
        }

        /// <summary>
        /// Validates both photos with the service. It records the photo folder, shrinks the images
        /// where needed, sends them as base64 JPEG data URIs on a worker thread and deletes the
        /// local files. It then reads the immediate reply and, if accepted with code 200, polls for
        /// the final outcome. Each outcome pushes either a postal code page or
        /// CitizenCardReadingSuccessPage with an ErrorType, and most failures also reset the screen
        /// to the front step.
        /// </summary>
        private async void ValidateDocument()
        {
            await Navigation.PushPopupAsync(new BusyPopUpPage());

            var join2cmdData = new JoinToCMDData();

            // PhotoPath is written only when a JoinToCMDData record already exists. It is the
            // front photo path with the file name removed: Android uses AlbumPath and iOS uses
            // Path.
            if (_joinToCMDDataRepository.HasAny())
            {
                join2cmdData = _joinToCMDDataRepository.Get();
                if (Device.RuntimePlatform == "Android")
                {
                    join2cmdData.PhotoPath = this.frontPhoto.AlbumPath.Replace(frontCCFilename, "");
                }
                else if (Device.RuntimePlatform == "iOS")
                {
                    join2cmdData.PhotoPath = this.frontPhoto.Path.Replace(frontCCFilename, "");
                }
                _joinToCMDDataRepository.Update(join2cmdData);
            }

            bool imageWasCompressed = false;

            // Android compresses only when the two originals together exceed 2 MB or a size cannot
            // be read. iOS always compresses, and other platforms skip both branches.
            if (Device.RuntimePlatform == "Android")
            {
                string frontFilePath = "/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/" + frontCCFilename;
                string backFilePath = "/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/" + backCCFilename;
                
                bool checkImageSize = CheckImageSize(frontFilePath, backFilePath);

                if (!checkImageSize)
                {
                    CompressImage("android");
                    imageWasCompressed = true;
                }
            }
            else if (Device.RuntimePlatform == "iOS")
            {
                CompressImage("ios");
            }

            // Starts as an empty response. On Android the catch sets it to null when the upload
            // throws.
            ValidateDocumentResponse validateDocResponse = new ValidateDocumentResponse();

            // Prefix that turns the base64 text into a JPEG data URI.
            string image64 = "data:image/jpeg;base64,";

            // File reads, encoding and the upload run on a worker thread. validateDocResponse is
            // assigned inside and read after the await.
            await Task.Run(async () =>
            {
                if (Device.RuntimePlatform == "Android")
                {
                    string frontFile = string.Empty;
                    string backFile = string.Empty;
                    
                    // The compressed copies exist only when CompressImage ran above.
                    if (imageWasCompressed)
                    {
                        CheckImageSize("/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/Compressedcc_front.jpg", "/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/Compressedcc_back.jpg");
                        frontFile = nordavanService.ConvertImageIntoBase64(
                            "/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/Compressedcc_front.jpg");
                        backFile = nordavanService.ConvertImageIntoBase64(
                            "/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/Compressedcc_back.jpg");
                    }
                    else
                    {
                        frontFile = nordavanService.ConvertImageIntoBase64(
                            "/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/" + frontCCFilename);
                        backFile = nordavanService.ConvertImageIntoBase64(
                            "/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/" + backCCFilename);
                    }
                    

                    // Any exception from the upload becomes a null response, which later shows
                    // LocalOrTimeOut. The finally block removes the originals and the compressed
                    // copies whether or not the call succeeded.
                    try
                    {
                        validateDocResponse = await _nordaVanBc.ValidateDocument(
                            image64 + frontFile,
                            image64 + backFile,
                            ErrorAction);
                        
                    }
                    catch (Exception e)
                    {
                        validateDocResponse = null;
                    }
                    finally
                    {
                        // remove all photos from disk
                        nordavanService.DeletePhoto("/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/Compressedcc_front.jpg");
                        nordavanService.DeletePhoto("/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/Compressedcc_back.jpg");
                        nordavanService.DeletePhoto("/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/" + frontCCFilename);
                        nordavanService.DeletePhoto("/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/" + backCCFilename);
                    }
                }
                else if (Device.RuntimePlatform == "iOS")
                {
                    // Reads the compressed copies whose names CompressImage's iOS branch passed to
                    // ImageCompression.
                    string front = nordavanService.ConvertImageIntoBase64(iosFolderPath + "Compressedcc_front");
                    string back = nordavanService.ConvertImageIntoBase64(iosFolderPath + "Compressedcc_back");

                    validateDocResponse = await _nordaVanBc.ValidateDocument(
                        image64 + front,
                        image64 + back,
                        ErrorAction);

                    // After the call, the back MediaFile is disposed and the capture folder is
                    // emptied.
                    documentPhoto.Dispose();

                    nordavanService.DeleteAllFiles(iosFolderPath);
                }
            });
            // A null response, from an exception or an empty result, goes to the final else and
            // shows LocalOrTimeOut.
            if (validateDocResponse != null)
            {
                // Copies Code, Message and Status into the polling response type that
                // CitizenCardReadingSuccessPage takes.
                GetValidatedocumentResponsePoolingResponse validateDocResponseAsPooling = new GetValidatedocumentResponsePoolingResponse
                {
                    Code = validateDocResponse.Code,
                    Message = validateDocResponse.Message,
                    Status = validateDocResponse.Status
                };

                // The blocked-user and token-limit errors are checked before Status, so they apply
                // whatever Status says.
                if (validateDocResponse.ApiErrorType == ApiErrorType.BlockedUser)
                {
                    await Navigation.PushModalAsync(new CitizenCardReadingSuccessPage(validateDocResponseAsPooling, null, ErrorType.BlockedUser), true);
                    return;
                }
                else if (validateDocResponse.ApiErrorType == ApiErrorType.ExceedLivenessTokenAmount)
                {
                    await Navigation.PushModalAsync(new CitizenCardReadingSuccessPage(validateDocResponseAsPooling, null, ErrorType.ExceedLivenessTokenAmount), true);
                    return;
                }
                
                // A rejected first reply is shown as ExceedLivenessAttempts, and the screen
                // returns to the front step.
                if (!validateDocResponse.Status)
                {
                    CloseSpinnerPopUp();
                    validateDocResponse = new ValidateDocumentResponse
                    {
                        Status = false
                    };
                    await Navigation.PushModalAsync(new CitizenCardReadingSuccessPage(validateDocResponseAsPooling, null, ErrorType.ExceedLivenessAttempts), true);
                    ShowInfoForFrontOfCard();
                    return;
                }

                // Only Status true with code 200 starts polling. Status true with any other code
                // ends in the else branch with ExceedLivenessAttempts.
                if (validateDocResponse.Status && validateDocResponse.Code == "200")
                {
                    GetValidatedocumentResponsePoolingResponse validateDocResponsePooling;
                    bool isLastRequest = false;

                    // Up to 15 polls about 2 seconds apart, so roughly 28 seconds of waiting plus
                    // request time. The 15th poll (i == 14) is flagged to the service as the last
                    // request.
                    for (int i = 0; i < 15; i++)
                    {
                        validateDocResponsePooling = null;
                        if(i == 14)
                        {
                            isLastRequest = true;
                        }

                        validateDocResponsePooling = await _nordaVanBc.GetValidateDocumentPoolingResponse(isLastRequest, ErrorAction);
                        if (validateDocResponsePooling != null)
                        {
                            // These two errors stop polling at once, as they do on the first
                            // reply.
                            if (validateDocResponsePooling.ApiErrorType == ApiErrorType.BlockedUser || validateDocResponsePooling.ApiErrorType == ApiErrorType.ExceedLivenessTokenAmount)
                            {
                                CloseSpinnerPopUp();
                                await Navigation.PushModalAsync(new CitizenCardReadingSuccessPage(validateDocResponsePooling, null, validateDocResponsePooling.ApiErrorType == ApiErrorType.BlockedUser ? ErrorType.BlockedUser : ErrorType.ExceedLivenessTokenAmount), true);
                                return;
                            }

                            // Code 201 is treated as a reason to retry after 2 seconds. On the
                            // 15th poll it gives up with LocalOrTimeOut instead.
                            if (validateDocResponsePooling.Code == "201")
                            {
                                if(i == 14){
                                    CloseSpinnerPopUp();
                                    validateDocResponsePooling = new GetValidatedocumentResponsePoolingResponse
                                    {
                                        Status = false
                                    };
                                    await Navigation.PushModalAsync(new CitizenCardReadingSuccessPage(validateDocResponsePooling, null, ErrorType.LocalOrTimeOut), true);
                                    ShowInfoForFrontOfCard();
                                    return;
                                }
                                await Task.Delay(2000);
                                continue;
                            }

                            // Final outcomes: any Status true reply, an expired card, a failed
                            // field check or code 104. The sub-branches are tried in order, and a
                            // Status true reply with any other message falls through to the
                            // generic ExceedLivenessAttempts at the end.
                            if (validateDocResponsePooling.Status || validateDocResponsePooling.Message == "EXPIRED_CC_CARD" || validateDocResponsePooling.Message == "PROCESSED_FIELDS_VALIDATION_FAILED" || validateDocResponsePooling.Code == "104")
                            {
                                // CanSign is saved from every Status true reply, before the
                                // message is examined.
                                if (validateDocResponsePooling.Status && _nordaVanRepository.HasAny())
                                {
                                    var nordaVan = _nordaVanRepository.Get();
                                    nordaVan.CanSign = validateDocResponsePooling.CanSign;
                                    _nordaVanRepository.Update(nordaVan);
                                }

                                // Navigation is posted to the main thread and the loop breaks
                                // without waiting for it. Android and iOS push different postal
                                // code pages.
                                if (validateDocResponsePooling.Status && validateDocResponsePooling.Message == "DOCUMENT_VALIDATED_WITH_SUCCESS")
                                {
                                    Device.BeginInvokeOnMainThread(async () =>
                                    {
                                        CloseSpinnerPopUp();
                                        
                                        if(IsAndroid)
                                        {
                                            await Navigation.PushModalAsync(
                                                new PostalCodePage(validateDocResponsePooling), true);
                                        }
                                        if(IsIOS){
                                            await Navigation.PushModalAsync(
                                                new PostalCodePageIOS(validateDocResponsePooling), true);
                                        }
                                    });
                                    break;
                                }
                                else if (!validateDocResponsePooling.Status && validateDocResponsePooling.Message == "EXPIRED_CC_CARD")
                                {
                                    Device.BeginInvokeOnMainThread(async () =>
                                    {
                                        CloseSpinnerPopUp();
                                        await Navigation.PushModalAsync(
                                            new CitizenCardReadingSuccessPage(validateDocResponsePooling, null,ErrorType.CardExpired), true);
                                    });
                                    break;
                                }
                                else if(!validateDocResponsePooling.Status && validateDocResponsePooling.Message == "PROCESSED_FIELDS_VALIDATION_FAILED")
                                {
                                    Device.BeginInvokeOnMainThread(async () =>
                                    {
                                        CloseSpinnerPopUp();
                                        await Navigation.PushModalAsync(
                                            new CitizenCardReadingSuccessPage(validateDocResponsePooling, null, ErrorType.DataMismatch), true);
                                    });
                                    break;
                                }
                                else if (!validateDocResponsePooling.Status && validateDocResponsePooling.Code != null && validateDocResponsePooling.Code == "104")
                                {
                                    // A failed reply with code 104 is shown as CardDateExpired.
                                    // Unlike the branches above, this one navigates directly
                                    // instead of posting to the main thread.
                                    CloseSpinnerPopUp();
                                    await Navigation.PushModalAsync(
                                        new CitizenCardReadingSuccessPage(validateDocResponsePooling,
                                            null, ErrorType.CardDateExpired), true);
                                    break;
                                }
                                // Reached when no sub-branch matched, for example Status true with
                                // a message other than the success one.
                                Device.BeginInvokeOnMainThread(async () =>
                                {
                                    CloseSpinnerPopUp();
                                    validateDocResponsePooling = new GetValidatedocumentResponsePoolingResponse
                                    {
                                        Status = false
                                    };
                                    await Navigation.PushModalAsync(
                                        new CitizenCardReadingSuccessPage(validateDocResponsePooling, null, ErrorType.ExceedLivenessAttempts), true);
                                    ShowInfoForFrontOfCard();
                                });
                                break;
                            }

                            // A failed reply with no Nic ends polling: ERROR_UNAUTHORIZED maps to
                            // UnauthorizedUser, anything else to ExceedLivenessAttempts with a
                            // reset to the front step. A failed reply that has a Nic and matches
                            // nothing above is polled again; if that happens on the 15th poll, the
                            // loop ends with no page pushed.
                            if (!validateDocResponsePooling.Status && validateDocResponsePooling.Nic == null)
                            {

                                if (validateDocResponsePooling.Message == "ERROR_UNAUTHORIZED")
                                {
                                    CloseSpinnerPopUp();
                                    await Navigation.PushModalAsync(
                                        new CitizenCardReadingSuccessPage(validateDocResponsePooling,
                                            null, ErrorType.UnauthorizedUser), true);
                                    return;
                                }

                                CloseSpinnerPopUp();
                                validateDocResponsePooling = new GetValidatedocumentResponsePoolingResponse
                                {
                                    Status = false
                                };
                                await Navigation.PushModalAsync(
                                    new CitizenCardReadingSuccessPage(validateDocResponsePooling, null, ErrorType.ExceedLivenessAttempts), true);
                                ShowInfoForFrontOfCard();
                                return;
                            }
                        }
                        else
                        {
                            // A null reply is retried. On the 15th poll it ends with
                            // LocalOrTimeOut.
                            if(i == 14){
                                CloseSpinnerPopUp();
                                validateDocResponsePooling = new GetValidatedocumentResponsePoolingResponse
                                {
                                    Status = false
                                };
                                await Navigation.PushModalAsync(
                                    new CitizenCardReadingSuccessPage(validateDocResponsePooling, null, ErrorType.LocalOrTimeOut), true);
                                ShowInfoForFrontOfCard();
                                return;
                            }
                        }
                        // Pause between polls. The 201 branch has its own delay and skips this
                        // one.
                        await Task.Delay(2000);
                    }
                }
                else
                {
                    CloseSpinnerPopUp();
                    GetValidatedocumentResponsePoolingResponse validateDocResponsePooling = new GetValidatedocumentResponsePoolingResponse
                    {
                        Status = false
                    };
                    await Navigation.PushModalAsync(
                        new CitizenCardReadingSuccessPage(validateDocResponsePooling, null, ErrorType.ExceedLivenessAttempts), true);
                    ShowInfoForFrontOfCard();
                    return;
                }
            }
            else
            {
                CloseSpinnerPopUp();
                GetValidatedocumentResponsePoolingResponse validateDocResponseAux = new GetValidatedocumentResponsePoolingResponse
                {
                    Status = false
                };
                await Navigation.PushModalAsync(
                    new CitizenCardReadingSuccessPage(validateDocResponseAux, null, ErrorType.LocalOrTimeOut), true);
                ShowInfoForFrontOfCard();
            }
        }

        /// <summary>
        /// Returns true only when both sizes are known and together come to at most 2 MB. For
        /// example, 1.2 + 0.7 = 1.9 gives true, and 1.5 + 0.8 = 2.3 gives false. A size of -1 from
        /// GetFileInfo counts as unknown and also gives false.
        /// </summary>
        private bool CheckImageSize(string frontFilePath, string backFilePath)
        {
            double frontFileSize = nordavanService.GetFileInfo(frontFilePath, "MB");
            double backFileSize = nordavanService.GetFileInfo(backFilePath, "MB");
            
            if (frontFileSize == -1 || backFileSize == -1)
            {
                return false; // inconclusive, so we call this method
            }

            double totalFileSize = frontFileSize + backFileSize;
            if (totalFileSize > 2)
            {
                return false;
            }
            else return true;
        }
        
        /// <summary>
        /// Fallback quality from the original size in MB: 100 divided by the size, capped at 20 and
        /// truncated to an int. For 2.5 MB, 40 is capped to 20; 8 MB gives 12.5, truncated to 12;
        /// 50 MB gives 2. Any size up to 5 MB yields 20, and zero or negative sizes such as -1
        /// return 20 without dividing.
        /// </summary>
        private int CalculateImageQuality(double imageSize)
        {
            if (imageSize <= 0)
            {
                return 20;
            }

            double compressionRatio = Math.Min(1 / imageSize * 100, 20);

            return (int) compressionRatio;
        }

        /// <summary>
        /// Writes compressed copies of both photos, trying quality 80, 60, 40 and 20 in turn and
        /// stopping at the first pass where the two copies together are under 2 MB. If no pass gets
        /// there, both are compressed once more with a quality from CalculateImageQuality on the
        /// original sizes. The so argument selects the path scheme: android uses the pictures
        /// folder and .jpg names, ios uses the photo paths and iosFolderPath.
        /// </summary>
        private void CompressImage(string so)
        {
            int percentage = 80;
            double beforeFrontSize = -1;
            double beforeBackSize = -1;
            double afterFrontSize = -1;
            double afterBackSize = -1;
            string destinationFrontPath = "";
            string destinationBackPath = "";

            if (so == "android")
            {
                destinationFrontPath = "/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/Compressedcc_front.jpg";
                destinationBackPath = "/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/Compressedcc_back.jpg";
                beforeFrontSize =  nordavanService.GetFileInfo("/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/" + frontCCFilename, "MB");
                beforeBackSize = nordavanService.GetFileInfo("/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/" + backCCFilename, "MB");
                
            }
            else if (so == "ios")
            {
                beforeFrontSize = nordavanService.GetFileInfo(frontPhoto.Path, "MB");
                beforeBackSize = nordavanService.GetFileInfo(documentPhoto.Path, "MB");
            }

            // Example: copies of 1.6 + 0.9 MB at quality 80 sum to 2.5, so 60 is tried; if that
            // gives 1.1 + 0.6 = 1.7, the method stops there. A size of -1 still counts in the sum,
            // so two unreadable sizes give -2 and end the loop.
            while (percentage >= 20)
            {
                if (so == "android")
                {
                    nordavanService.ImageCompression("/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/" + frontCCFilename, "/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/", "Compressedcc_front.jpg", percentage);
                    nordavanService.ImageCompression("/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/" + backCCFilename, "/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/", "Compressedcc_back.jpg", percentage);
                    afterFrontSize = nordavanService.GetFileInfo(destinationFrontPath, "MB");
                    afterBackSize = nordavanService.GetFileInfo(destinationBackPath, "MB");
                }
                else if (so == "ios")
                {
                    nordavanService.ImageCompression(frontPhoto.Path, iosFolderPath, "Compressedcc_front", percentage);
                    nordavanService.ImageCompression(documentPhoto.Path, iosFolderPath, "Compressedcc_back", percentage);
                    afterFrontSize = nordavanService.GetFileInfo(iosFolderPath + "Compressedcc_front", "MB");
                    afterBackSize = nordavanService.GetFileInfo(iosFolderPath + "Compressedcc_back", "MB");
                }

                double afterTotalSize = afterFrontSize + afterBackSize;

                if (afterTotalSize < 2)
                {
                    return;
                }

                percentage -= 20;
            }

            // Reached only when even quality 20 left 2 MB or more. The sizes measured before
            // compression set the final quality, which is at most 20.
            if (so == "android")
            {
                nordavanService.ImageCompression("/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/" + frontCCFilename, "/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/", "Compressedcc_front.jpg", CalculateImageQuality(beforeFrontSize));
                nordavanService.ImageCompression("/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/" + backCCFilename, "/storage/emulated/0/Android/data/pt.ixteno/files/Pictures/autenticacao.Gov/", "Compressedcc_back.jpg", CalculateImageQuality(beforeBackSize));
            }
            else if (so == "ios")
            {
                nordavanService.ImageCompression(frontPhoto.Path, iosFolderPath, "Compressedcc_front", CalculateImageQuality(beforeFrontSize));
                nordavanService.ImageCompression(documentPhoto.Path, iosFolderPath, "Compressedcc_back", CalculateImageQuality(beforeBackSize));    
            }
        }

        /// <summary>
        /// Error callback overload taking a Result. It only closes the spinner.
        /// </summary>
        private async void ErrorAction(Result result)
        {
            CloseSpinnerPopUp();
        }

        /// <summary>
        /// Error callback overload taking a message. It disables the button and shows the message
        /// in an alert.
        /// </summary>
        private async void ErrorAction(string message)
        {
            IsButtonEnabled = false;
            await Page.DisplayAlert("Informação", message, "OK");
        }
    }
}
