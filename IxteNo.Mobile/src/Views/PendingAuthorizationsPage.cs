/*
 * Shows the user's authorizations in two tabs, Pending and History. Both tabs draw on the same
 * service list, filtered by information type, reply deadline and status codes. OnAppearing
 * rebuilds the whole page through LayoutBuilder, which raises the Clicked event of the tab picked
 * by the constructor flag, so that tab's data loads before the layout is returned. Each tab
 * handler fetches through GetAuthorizationsList, clears the shared _stackListView, fills its own
 * ListView with either a queue of matching authorizations or a single error row, and switches
 * which underline BoxView is visible. Tapping an authorization marks it read when needed and opens
 * its management page modally, while tapping an error row repeats the load. Service callbacks that
 * report code 401 delete stored credentials and all session data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxteNo.Business.Management;
using IxteNo.Model.AuthorizationEntity;
using IxteNo.Model.Service;
using IxteNo.Mobile.CustomRenderer;
using IxteNo.Mobile.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.PlatformConfiguration;
using ListView = Xamarin.Forms.ListView;
using MasterDetailPage = Xamarin.Forms.MasterDetailPage;
using NavigationPage = Xamarin.Forms.NavigationPage;
using VisualElement = Xamarin.Forms.VisualElement;

namespace IxteNo.Mobile.Views
{
    /// <summary>
    /// Must be hosted in a NavigationPage that is the Detail of a MasterDetailPage, because the
    /// hamburger tap handler reaches the MasterDetailPage through Parent.Parent and casts it.
    /// </summary>
    public class PendingAuthorizationsPage : ContentPage
    {
        /// <summary>
        /// Supplies the session whose JsonWebToken is sent when an unread authorization is marked
        /// as read.
        /// </summary>
        private readonly SessionBc             _sessionBc              = new SessionBc();
        /// <summary>
        /// Used by GetAuthorizationsList, which runs on every tab press and every time the page
        /// appears, so the list is fetched again each time.
        /// </summary>
        private readonly AuthorizationServiceBc _authorizationServiceBc = new AuthorizationServiceBc();
        /// <summary>
        /// One container for whichever list is current. The tab handlers clear its children before
        /// adding their ListView, so switching tabs replaces the visible list instead of stacking
        /// lists.
        /// </summary>
        private          StackLayout           _stackListView          = new StackLayout();

        /// <summary>
        /// Created once and reused across tab switches and page appearances. ItemsSource and
        /// ItemTemplate are therefore reassigned on every load rather than set once.
        /// </summary>
        private ListView         _pendingListView           = new ListView();
        /// <summary>
        /// RecycleElement reuses cells that scroll off screen with a new binding context instead of
        /// building a new cell each time.
        /// </summary>
        private ListView         _historyListView           = new ListView(ListViewCachingStrategy.RecycleElement);
        private Label            _lblConsumerIdentity       = new Label();
        private BoxView          _pendingSeparationLine     = new BoxView();
        private BoxView          _historySeparationLine     = new BoxView();
        /// <summary>
        /// Set in the constructor. It only decides which tab LayoutBuilder activates first; after
        /// that the user's tab presses take over.
        /// </summary>
        private bool             _isPendingAuthorization    = false;
        /// <summary>
        /// Records which ListViews already carry the tap-to-open handler. Loads run repeatedly, and
        /// without this check each load would add another subscription, so one tap would push the
        /// management page once per subscription.
        /// </summary>
        private readonly HashSet<ListView> _listViewsWithClickBehavior = new HashSet<ListView>();
        /// <summary>
        /// Kept in a field so the Pending error row's retry handler can be unsubscribed before a
        /// new one is added. It is also removed once a later load succeeds.
        /// </summary>
        private EventHandler<SelectedItemChangedEventArgs> _pendingRetryHandler;
        
        
        /// <summary>
        /// Hides the navigation bar because the page draws its own header. The flag is stored for
        /// LayoutBuilder to choose the starting tab.
        /// </summary>
        public PendingAuthorizationsPage(bool IsPendingAuthorization)
        {
            NavigationPage.SetHasNavigationBar(this, false);
            _isPendingAuthorization = IsPendingAuthorization;
        }

        /// <summary>
        /// Replaces Content on every appearance, so returning from a pushed page shows freshly
        /// fetched data.
        /// </summary>
        protected override void OnAppearing()
        {
            
            // Catches any exception raised while building. This includes one from the first tab's
            // load, because that load runs inside LayoutBuilder through SendClicked. Later tab
            // presses do not run inside this try.
            try
            {
                Content = LayoutBuilder();
            }
            catch (Exception)
            {
                // Fallback path: wraps the Registration page in a new master-detail shell, with
                // the menu closed and the swipe gesture off, and shows it modally.
                var masterPage = new MasterDetailPage()
                {
                    Master           = new MasterPage(),
                    Detail           = new NavigationPage(new Registration()),
                    IsPresented      =false,
                    IsGestureEnabled = false
                };
                // The push is not awaited, so OnAppearing returns while the modal page is still
                // opening.
                Navigation.PushModalAsync(masterPage);
            }
        }
        
       

        /// <summary>
        /// Builds the header, title, the two tab buttons with their underlines and the list area.
        /// It then triggers the chosen tab, so _stackListView already holds a list or an error row
        /// when the layout is returned.
        /// </summary>
        public View LayoutBuilder()
        {
            var header = new AppHeader();
            
            
            // Tapping the menu icon opens the side pane. The double Parent hop reaches the
            // MasterDetailPage only when this page is the root of a NavigationPage used as Detail;
            // any other hosting makes the cast throw when tapped.
            var hamburgerTapRecognizer = new TapGestureRecognizer();
            hamburgerTapRecognizer.Tapped += (s,e) =>
            {
                var parentPage = (MasterDetailPage) Parent.Parent;
                parentPage.IsPresented = true; 
            };
            
            // Attached to the header's own menu view, so only taps on that view open the master
            // pane.
            header.hamburguerMenu.GestureRecognizers.Add(hamburgerTapRecognizer);            
            
            // The two boolean arguments are passed as they stand. The returned view, not header
            // itself, is what goes into the page layout.
            var header2 = header.EldeVanHeader(true, false);
            
            //Title
            var title = header.PageTitle("Autorizações", false);
            
            // Both tab buttons share one look; the selected tab is shown only by the visible
            // underline below it.
            var btnPending = new FlatButton
            {
                Text = "Pendentes",
                FontSize = 14,
                TextColor = Color.FromHex("#000000"),
                FontAttributes = FontAttributes.Bold,
                BackgroundColor = Color.FromHex("#FFFFFF"),
                BorderColor = Color.FromHex("#E6E7E8"),
                BorderWidth = 1,
                BorderRadius = 1
            };
            
            // Assigned to the field before SendClicked runs below, so the handler toggles these
            // new BoxViews and not the ones from a previous build. Starts visible.
            _pendingSeparationLine = new BoxView
            {
                HeightRequest = 6,
                BackgroundColor = Color.FromHex("#3c5dbc"),
                IsVisible = true,
                Margin = new Thickness(0,0,0,0)
            };

            var btnAuthorizationsHistory = new FlatButton
            {
                Text = "Histórico",
                FontSize = 14,
                TextColor = Color.FromHex("#000000"),
                FontAttributes = FontAttributes.Bold,
                BackgroundColor = Color.FromHex("#FFFFFF"),
                BorderColor = Color.FromHex("#E6E7E8"),
                BorderWidth = 1,
                BorderRadius = 1
            };
            
            // Starts hidden. Each tab handler shows its own underline and hides the other, so
            // exactly one is visible after a load.
            _historySeparationLine = new BoxView
            {
                HeightRequest = 6,
                BackgroundColor = Color.FromHex("#3c5dbc"),
                IsVisible = false
            };
            
            // The subscriptions must come before SendClicked. Otherwise raising Clicked would run
            // no handler, and the list area would stay empty on first display.
            btnPending.Clicked            += PendingAuthorizationsButton;
            btnAuthorizationsHistory.Clicked += HistoryOfAuthorizationsButton;

            // SendClicked raises Clicked from code, running the same handler a user tap would,
            // with the button as sender. Example: constructed with true, the Pending handler runs
            // and the pending underline stays visible.
            if (_isPendingAuthorization)
            {
                btnPending.SendClicked();
            }
            else
            {
                btnAuthorizationsHistory.SendClicked();
            }

            // Zero spacing and padding keep each underline directly under its button.
            var grid = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0
            };

            // Two equal star columns give each tab half the width.
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            // The row heights are star shares of 0.8, 0.2 and 9, out of 10 units in total. With
            // 500 units of height, the buttons get 40, the underline 10 and the list 450.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.8, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.2, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(9, GridUnitType.Star) });
            
            
            // The Pending tab sits in column 0 and History in column 1, each with its underline in
            // row 1 directly beneath it.
            grid.Children.Add(new StackLayout { Children = { btnPending } }, 0, 0);
            grid.Children.Add(new StackLayout { Children = { _pendingSeparationLine } }, 0, 1);
            grid.Children.Add(new StackLayout { Children = { btnAuthorizationsHistory } }, 1, 0);
            grid.Children.Add(new StackLayout { Children = { _historySeparationLine } }, 1, 1);
            // The list container spans both columns (0 to 2) in row 2, so the list takes the full
            // width under both tabs.
            grid.Children.Add(new StackLayout { Children = { _stackListView } }, 0, 2, 2, 3);
            
            //StackLayout
            var stackLayout = new StackLayout
            {
                Spacing         = 0,
                BackgroundColor = Color.FromHex("#3c5dbc"),
                Padding         = 0,
                Margin          = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation     = StackOrientation.Vertical,
                Children        =
                { 
                    header2,
                    title,
                    new StackLayout{
                        BackgroundColor = Color.FromHex("#F4F5F8"),
                        Children =
                        {
                            grid
                        }
                    }
                }
            };
            
            // On iOS the padding follows the safe-area insets, with 20 extra at the top. For
            // example, a top inset of 44 becomes 64. The Thickness is a value copy, so it only
            // takes effect once assigned to Padding.
            if (Device.RuntimePlatform == Device.iOS)
            {
                var safeArea = this.On<iOS>().SafeAreaInsets();
                safeArea.Top           += 20;
                stackLayout.Padding    =  safeArea;
            }
            
            return stackLayout;
        }

        /// <summary>
        /// Fills _historyListView with pending authorizations and appends it to _stackListView,
        /// keeping any children already there. It uses its own filter, in which only phone
        /// authorizations are treated apart.
        /// </summary>
        private StackLayout PendingLayoutBuilder()
        {
            // A null result here means the fetch failed, and it leads to an empty queue rather
            // than a message row.
            var authorizationList = GetAuthorizationsList();

            Queue<Authorization> authorizationQueue = new Queue<Authorization>();
            
            if (authorizationList != null)
            {
                foreach (var authorization in authorizationList)
                {
                    // Authorizations with a null request collection are skipped. One with an empty
                    // collection never enters the inner loop, so it is left out as well.
                    if (authorization.AuthorizationRequests == null)
                        continue;

                    // Each branch breaks after the first matching request, so an authorization is
                    // queued at most once even when several of its requests qualify.
                    foreach (var authorizationRequest in authorization.AuthorizationRequests)
                    {
                        // A phone authorization needs a known, unexpired deadline, PENDING status
                        // and a PROCESSING request. Any other type needs PENDING status and a
                        // PROCESSING, ACCEPTED or REFUSED request, with either an unexpired
                        // deadline or no deadline at all. A deadline known to be expired excludes
                        // every type.
                        if (authorization.InformationType.Code == "PHONE_AUTHENT" && (authorization.IsReplyDeadlineExpired.HasValue && !authorization.IsReplyDeadlineExpired.Value) && (authorization.AuthorizationStatus.Code == "PENDING" && (authorizationRequest.RequestStatus.Code == "PROCESSING")))
                        {
                            // Is not processed - telephone auth
                            authorizationQueue.Enqueue(authorization);
                            break;
                        }
                        else if(authorization.InformationType.Code != "PHONE_AUTHENT"  && ((authorization.IsReplyDeadlineExpired.HasValue && !authorization.IsReplyDeadlineExpired.Value) && authorization.AuthorizationStatus.Code == "PENDING" && (authorizationRequest.RequestStatus.Code == "PROCESSING" || authorizationRequest.RequestStatus.Code == "ACCEPTED" || authorizationRequest.RequestStatus.Code == "REFUSED"))) 
                        {
                            // Pending offline auth and unanswered or accepted online
                            authorizationQueue.Enqueue(authorization);
                            break;
                        }
                        else if (authorization.InformationType.Code != "PHONE_AUTHENT" && (!authorization.IsReplyDeadlineExpired.HasValue && authorization.AuthorizationStatus.Code == "PENDING") && (authorizationRequest.RequestStatus.Code == "PROCESSING" || authorizationRequest.RequestStatus.Code == "ACCEPTED" || authorizationRequest.RequestStatus.Code == "REFUSED"))
                        {
                            // Offline auth without reply deadline that is still pending
                            authorizationQueue.Enqueue(authorization);
                            break;
                        }
                    }
                }
            }

            // A queue keeps the service's order of authorizations.
            _historyListView.ItemsSource         = authorizationQueue;
            _historyListView.HasUnevenRows       = true;
            _historyListView.VerticalOptions     = LayoutOptions.FillAndExpand;
            _historyListView.BackgroundColor     = Color.Transparent;
            _historyListView.SeparatorVisibility = SeparatorVisibility.None;
            // The cell template is run for each row the list creates. Under RecycleElement, rows
            // are rebound rather than rebuilt.
            _historyListView.ItemTemplate        = new DataTemplate(() =>
            {
                var frame = new Frame
                {
                    CornerRadius = 15,
                    HeightRequest = 100,
                    IsClippedToBounds = true,
                    HasShadow = false,
                    Margin = new Thickness(0,5,0,5)
                };

                // The card colour comes from the bound authorization, so expired ones can look
                // different.
                frame.SetBinding(Frame.BackgroundColorProperty, "ExpiredAuthorizationCardColor");

                var frameNotification = new Frame
                {
                    WidthRequest = 20,
                    HeightRequest = 20,
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Center,
                    CornerRadius = 10,
                    Margin = 0,
                    Padding = 0,
                    BackgroundColor = Color.FromHex("#3c5dbc")
                };
                
                // The small round dot is visible while IsReadByOwner is false, through the
                // inverting converter. It works as an unread marker.
                frameNotification.SetBinding(IsVisibleProperty, new Binding("IsReadByOwner", converter: new Helpers.InverseBooleanConverter()));

                    var consumerName = new Label
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        LineBreakMode   = LineBreakMode.TailTruncation
                    };
                    
                    var separatorLine = new BoxView
                    {
                        HeightRequest = 1,
                        BackgroundColor = Color.FromHex("#F4F4F6")
                    };

                    // The name binds through the nested path Consumer.Entity.Description, and the
                    // text colour is also taken from the item.
                    consumerName.SetBinding(Label.TextProperty, "Consumer.Entity.Description");
                    consumerName.SetBinding(Label.TextColorProperty, "TitleColorForPendingAuthorizations");


                    var informationType = new Label
                    {
                        TextColor = Color.FromHex("#E14A55"),
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        LineBreakMode   = LineBreakMode.TailTruncation
                    };

                    var endingDate = new Label
                    {
                        TextColor = Color.FromHex("#E14A55"),
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.End
                    };

                
                    informationType.SetBinding(Label.TextProperty, "InformationType.Description");
                    // The format string shows the date as two-digit day, two-digit month and
                    // four-digit year, separated by slashes.
                    endingDate.SetBinding(Label.TextProperty, "ConvertDate", stringFormat: "{0:dd/MM/yyyy}");

                    var grid = new Grid
                    {
                        RowSpacing = 0,
                        ColumnSpacing = 0,
                        Padding = 0
                    };

                    grid.ColumnDefinitions.Add(new ColumnDefinition());
                    grid.ColumnDefinitions.Add(new ColumnDefinition());
                    grid.RowDefinitions.Add(new RowDefinition());
                    grid.RowDefinitions.Add(new RowDefinition());
                    grid.RowDefinitions.Add(new RowDefinition());

                    // Row 0 holds the name with the unread dot to its right, row 1 a separator
                    // spanning both columns, and row 2 the information type with the date on the
                    // right.
                    grid.Children.Add(new StackLayout { Children = { consumerName } }, 0, 0);
                    grid.Children.Add(new StackLayout { Children = { frameNotification } }, 1, 0);
                    grid.Children.Add(new StackLayout { Children = { separatorLine } }, 0, 2, 1, 2);
                    grid.Children.Add(new StackLayout { Children = { informationType } }, 0, 2);
                    grid.Children.Add(new StackLayout { Children = { endingDate } }, 1, 2);

                frame.Content = grid;

                return new ViewCell { View = frame };
            });

            _historyListView.VerticalOptions = LayoutOptions.FillAndExpand;

            //Stack that contains information that will be retrieved from the webservice in Listview format
            _stackListView.VerticalOptions   = LayoutOptions.FillAndExpand;
            _stackListView.HorizontalOptions = LayoutOptions.FillAndExpand;
            _stackListView.Padding           = new Thickness(20, 20, 20, 20);

            _stackListView.Children.Add(_historyListView);

            // Wires the open-on-tap handler. The set makes repeated calls for the same ListView do
            // nothing.
            ClickOnListViewBehavior(_historyListView);

            return _stackListView;
        }
        
        /// <summary>
        /// Adds one ItemSelected handler per ListView. HashSet.Add returns false for a list that is
        /// already wired, which causes the early return.
        /// </summary>
        private void ClickOnListViewBehavior(ListView listView)
        {
            if (!_listViewsWithClickBehavior.Add(listView))
                return;
            listView.ItemSelected += (o, e) =>
            {
                // Error rows hold Result objects, so this type test lets only authorizations open
                // the management page. The null selection set at the end of the handler also fails
                // the test, so clearing the selection does nothing more.
                if (e.SelectedItem is Model.AuthorizationEntity.Authorization)
                {
                    var authorization = e.SelectedItem as Model.AuthorizationEntity.Authorization;
                    // Only an item whose IsReadByOwner equals false is reported as read. The call
                    // sends the stored session token and the authorization number, and passes
                    // failures to UnauthorizedAction.
                    if (authorization.IsReadByOwner == false)
                    {
                        var session = _sessionBc.Get();

                        var authorizationService = new AuthorizationServiceBc().MarkAsReadAuthorization(session.JsonWebToken, authorization.AuthorizationNumber, UnauthorizedAction);
                    }
                    // The management page is wrapped in its own master-detail shell, with the menu
                    // closed and gestures on.
                    var manageSecretPage = new MasterDetailPage()
                    {
                        Master = new MasterPage(),
                        Detail = new NavigationPage(new ManageAuthorizationsPage(authorization)),
                        IsPresented = false,
                        IsGestureEnabled = true
                    };
                    // Pushed on the application's main page rather than on this page's Navigation,
                    // so it covers the current shell.
                    global::Xamarin.Forms.Application.Current.MainPage.Navigation.PushModalAsync(manageSecretPage);
                    
                    // Clearing the selection lets the same row be tapped again, because
                    // ItemSelected fires only when the selection changes.
                    listView.SelectedItem = null;
                }
            };
        }
        
        /// <summary>
        /// Pending tab handler. Shows the pending underline, fetches the list, and displays either
        /// a retry row or the filtered pending authorizations.
        /// </summary>
        protected void PendingAuthorizationsButton(object sender, EventArgs e)
        {
            // Removes whatever list the other tab, or an earlier load, left in the shared
            // container.
            _stackListView.Children.Clear();
            _pendingSeparationLine.IsVisible = true;
            _historySeparationLine.IsVisible = false;
            var authorizationList = GetAuthorizationsList();

            // Null means the service returned nothing or a result code other than SUCCESS.
            if (authorizationList == null)
            {
                // A single Result carrying a message becomes the only row, so the failure appears
                // inside the list area. Its empty Code is not read by the template.
                var result = new List<Result>
                {
                    new Result
                    {
                        Code    = "",
                        Message = "Não foi possível recolher as Autorizações pendentes", 
                    }
                };
                _pendingListView.ItemsSource         = result;
                _pendingListView.HasUnevenRows       = true;
                _pendingListView.VerticalOptions     = LayoutOptions.FillAndExpand;
                _pendingListView.BackgroundColor     = Color.Transparent;
                _pendingListView.SeparatorVisibility = SeparatorVisibility.None;
                // The error template binds only the message, with word wrap so a long message
                // stays fully visible within the card.
                _pendingListView.ItemTemplate        = new DataTemplate(() =>
                {
                    var frame = new Frame
                    {
                        CornerRadius = 15,
                        HeightRequest = 100,
                        IsClippedToBounds = true,
                        HasShadow = false,
                        Margin = new Thickness(0,5,0,5)
                    };

                    frame.SetBinding(Frame.BackgroundColorProperty, "ExpiredAuthorizationCardColor");

                    var errorText = new Label
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        LineBreakMode   = LineBreakMode.WordWrap
                    };
                    
                    var separatorLine = new BoxView
                    {
                        HeightRequest = 1,
                        BackgroundColor = Color.FromHex("#F4F4F6")
                    };
                    
                    errorText.SetBinding(Label.TextProperty, "Message");
                    errorText.SetBinding(Label.TextColorProperty, "TitleColorForPendingAuthorizations");
                    

                    var grid = new Grid
                    {
                        RowSpacing = 0,
                        ColumnSpacing = 0,
                        Padding = 0
                    };

                    grid.ColumnDefinitions.Add(new ColumnDefinition());
                    grid.RowDefinitions.Add(new RowDefinition());
                    grid.RowDefinitions.Add(new RowDefinition());

                    grid.Children.Add(new StackLayout { Children = { errorText } }, 0, 0);
                    grid.Children.Add(new StackLayout { Children = { separatorLine } }, 0, 1, 1, 2);

                    frame.Content = grid;

                    return new ViewCell { View = frame };
                });
                _pendingListView.VerticalOptions = LayoutOptions.FillAndExpand;
                

                //Stack that contains information that will be retrieved from the webservice in Listview format
                _stackListView.VerticalOptions   = LayoutOptions.FillAndExpand;
                _stackListView.HorizontalOptions = LayoutOptions.FillAndExpand;
                _stackListView.Padding           = new Thickness(20, 20, 20, 20);

                _stackListView.Children.Add(_pendingListView);
                
                // Unsubscribes the previous retry handler first; removing a null delegate is
                // allowed in C#. Without this, every failed load would add another handler, and a
                // single tap would reload several times.
                _pendingListView.ItemSelected -= _pendingRetryHandler;
                // Tapping the error row clears the selection and calls this handler again with the
                // original sender and arguments, retrying the whole fetch and rebuild.
                _pendingRetryHandler = (o, evt) =>
                {
                    _pendingListView.SelectedItem = null;
                    PendingAuthorizationsButton(sender, e);
                };
                _pendingListView.ItemSelected += _pendingRetryHandler;
            }
            else
            {
                Queue<Authorization> authorizationQueue = new Queue<Authorization>();
                
                // Same at-most-once pattern as the other filters: the outer loop visits each
                // authorization, and the inner loop stops at the first qualifying request.
                foreach (var authorization in authorizationList)
                {
                    if (authorization.AuthorizationRequests == null)
                        continue;

                    foreach (var authorizationRequest in authorization.AuthorizationRequests)
                    {
                        // Phone and QR authorizations qualify with a known, unexpired deadline and
                        // PENDING status. Their request status is not checked, but at least one
                        // request must exist for the loop body to run. Example: QR, unexpired,
                        // PENDING, with requests [UNANSWERED], is queued on the first request.
                        if ((authorization.InformationType.Code == "PHONE_AUTHENT" || authorization.InformationType.Code == "QR_AUTHENT") && (authorization.IsReplyDeadlineExpired.HasValue && !authorization.IsReplyDeadlineExpired.Value) && authorization.AuthorizationStatus.Code == "PENDING")
                        {
                            // Pending telephone or QR code auth
                            authorizationQueue.Enqueue(authorization);
                            break;
                        }
                        else if(authorization.InformationType.Code != "PHONE_AUTHENT" && authorization.InformationType.Code != "QR_AUTHENT" && ((authorization.IsReplyDeadlineExpired.HasValue && !authorization.IsReplyDeadlineExpired.Value) && authorization.AuthorizationStatus.Code == "PENDING" && (authorizationRequest.RequestStatus.Code == "PROCESSING" || authorizationRequest.RequestStatus.Code == "ACCEPTED" || authorizationRequest.RequestStatus.Code == "REFUSED"))) 
                        {
                            // Pending offline auth and unanswered or accepted online
                            authorizationQueue.Enqueue(authorization);
                            break;
                        }
                        else if (authorization.InformationType.Code != "PHONE_AUTHENT" && authorization.InformationType.Code != "QR_AUTHENT" && (!authorization.IsReplyDeadlineExpired.HasValue && authorization.AuthorizationStatus.Code == "PENDING") && (authorizationRequest.RequestStatus.Code == "PROCESSING" || authorizationRequest.RequestStatus.Code == "ACCEPTED" || authorizationRequest.RequestStatus.Code == "REFUSED"))
                        {
                            // Offline auth without reply deadline that is still pending
                            authorizationQueue.Enqueue(authorization);
                            // Other types need PENDING status, a deadline that is unexpired or
                            // absent, and a PROCESSING, ACCEPTED or REFUSED request. Example: no
                            // deadline, PENDING, with requests [UNANSWERED, ACCEPTED], fails on
                            // the first request and is queued on the second.
                            break;
                        }
                    }
                }
                // A successful but empty result gives an empty list with no message row.
                _pendingListView.ItemsSource         = authorizationQueue;
                _pendingListView.HasUnevenRows       = true;
                _pendingListView.VerticalOptions     = LayoutOptions.FillAndExpand;
                _pendingListView.BackgroundColor     = Color.Transparent;
                _pendingListView.SeparatorVisibility = SeparatorVisibility.None;
                _pendingListView.ItemTemplate        = new DataTemplate(() =>
                {
                    var frame = new Frame
                    {
                        CornerRadius = 15,
                        HeightRequest = 100,
                        IsClippedToBounds = true,
                        HasShadow = false,
                        Margin = new Thickness(0,5,0,5)
                    };

                    frame.SetBinding(Frame.BackgroundColorProperty, "ExpiredAuthorizationCardColor");

                    var consumerName = new Label
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        LineBreakMode   = LineBreakMode.TailTruncation
                    };
                    // The font size comes from a device-dependent helper and is set after
                    // construction.
                    consumerName.FontSize = PropertiesResource.DeviceLabelFontSize();

                    var separatorLine = new BoxView
                    {
                        HeightRequest = 1,
                        BackgroundColor = Color.FromHex("#F4F4F6")
                    };

                    consumerName.SetBinding(Label.TextProperty, "Consumer.Entity.Description");
                    consumerName.SetBinding(Label.TextColorProperty, "TitleColorForPendingAuthorizations");


                    var frameNotification = new Frame
                    {
                        WidthRequest = 20,
                        HeightRequest = 20,
                        HorizontalOptions = LayoutOptions.End,
                        VerticalOptions = LayoutOptions.Center,
                        CornerRadius = 10,
                        Margin = 0,
                        Padding = 0,
                        BackgroundColor = Color.FromHex("#3c5dbc")
                    };
                    
                    frameNotification.SetBinding(IsVisibleProperty, new Binding("IsReadByOwner", converter: new Helpers.InverseBooleanConverter()));

                    var informationType = new Label
                    {
                        TextColor = Color.FromHex("#E14A55"),
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        LineBreakMode   = LineBreakMode.TailTruncation
                    };
                    informationType.FontSize = PropertiesResource.DeviceLabelFontSize();
                    informationType.SetBinding(Label.TextProperty, "InformationType.Description");
                    
                    // The half-scaled QR icon is visible only when the item's IsQrAuthentication
                    // is true.
                    var authImage = new Image
                    {
                        Scale = 0.5,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.End,
                        Source = "qrCode.png"
                    };
                    
                    authImage.SetBinding(VisualElement.IsVisibleProperty, "IsQrAuthentication");
                    
                    var endingDate = new Label
                    {
                        TextColor = Color.FromHex("#E14A55"),
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.End
                    };
                    endingDate.SetBinding(Label.TextProperty, "Validity");
                    endingDate.SetBinding(Label.TextProperty, "ConvertDate", stringFormat: "{0:dd/MM/yyyy}");

                    var grid = new Grid
                    {
                        RowSpacing = 0,
                        ColumnSpacing = 0,
                        Padding = 0
                    };

                    grid.ColumnDefinitions.Add(new ColumnDefinition());
                    grid.ColumnDefinitions.Add(new ColumnDefinition());
                    grid.RowDefinitions.Add(new RowDefinition());
                    grid.RowDefinitions.Add(new RowDefinition());
                    grid.RowDefinitions.Add(new RowDefinition());
                    
                    grid.Children.Add(new StackLayout { Children = { consumerName } }, 0, 0);
                    grid.Children.Add(new StackLayout { Children = { frameNotification } }, 1, 0);
                    grid.Children.Add(new StackLayout { Children = { separatorLine } }, 0, 2, 1, 2);
                    grid.Children.Add(new StackLayout { Children = { informationType } }, 0, 2);
                    // The QR icon and the date both occupy column 1 of row 2 and are layered in
                    // the order they are added.
                    grid.Children.Add(new StackLayout { Children = { authImage } }, 1, 2);
                    grid.Children.Add(new StackLayout { Children = { endingDate } }, 1, 2);

                    frame.Content = grid;

                    return new ViewCell { View = frame };
                });
                _pendingListView.VerticalOptions = LayoutOptions.FillAndExpand;

                //Stack that contains information that will be retrieved from the webservice in Listview format
                _stackListView.Padding           = new Thickness(20, 20, 20, 20);
                _stackListView.VerticalOptions   = LayoutOptions.FillAndExpand;
                _stackListView.HorizontalOptions = LayoutOptions.FillAndExpand;

                _stackListView.Children.Add(_pendingListView);

                // A successful load drops any retry handler left from an earlier failure, so taps
                // on authorizations only open them.
                _pendingListView.ItemSelected -= _pendingRetryHandler;
                ClickOnListViewBehavior(_pendingListView);
            }
        }

        /// <summary>
        /// History tab handler. Mirrors the Pending handler, with the history underline, a
        /// different message and a filter for finished or expired authorizations.
        /// </summary>
        protected void HistoryOfAuthorizationsButton(object sender, EventArgs e)
        {
            _stackListView.Children.Clear();
            _pendingSeparationLine.IsVisible = false;
            _historySeparationLine.IsVisible = true;
            var authorizationList = GetAuthorizationsList();

            // Null again means the fetch failed or returned a non-SUCCESS code, and leads to a
            // single message row.
            if (authorizationList == null)
            {
                var result = new List<Result>
                {
                    new Result
                    {
                        Code    = "",
                        Message = "Não foi possível recolher o Historial de Autorizações",
                    }
                };
                _historyListView.ItemsSource         = result;
                _historyListView.HasUnevenRows       = true;
                _historyListView.VerticalOptions     = LayoutOptions.FillAndExpand;
                _historyListView.BackgroundColor     = Color.Transparent;
                _historyListView.SeparatorVisibility = SeparatorVisibility.None;
                _historyListView.ItemTemplate        = new DataTemplate(() =>
                {
                    var frame = new Frame
                    {
                        CornerRadius = 15,
                        HeightRequest = 100,
                        IsClippedToBounds = true,
                        HasShadow = false,
                        Margin = new Thickness(0,5,0,5)
                    };

                    frame.SetBinding(Frame.BackgroundColorProperty, "ExpiredAuthorizationCardColor");

                    var errorText = new Label
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        LineBreakMode   = LineBreakMode.WordWrap
                    };
                    
                    var separatorLine = new BoxView
                    {
                        HeightRequest = 1,
                        BackgroundColor = Color.FromHex("#F4F4F6")
                    };

                    errorText.SetBinding(Label.TextProperty, "Message");
                    errorText.SetBinding(Label.TextColorProperty, "TitleColorForPendingAuthorizations");

                    var grid = new Grid
                    {
                        RowSpacing = 0,
                        ColumnSpacing = 0,
                        Padding = 0
                    };

                    grid.ColumnDefinitions.Add(new ColumnDefinition());
                    grid.RowDefinitions.Add(new RowDefinition());
                    grid.RowDefinitions.Add(new RowDefinition());

                    grid.Children.Add(new StackLayout { Children = { errorText } }, 0, 0);
                    grid.Children.Add(new StackLayout { Children = { separatorLine } }, 0, 1, 1, 2);

                    frame.Content = grid;

                    return new ViewCell { View = frame };
                });
                _historyListView.VerticalOptions = LayoutOptions.FillAndExpand;
                

                //Stack that contains information that will be retrieved from the webservice in Listview format
                _stackListView.VerticalOptions   = LayoutOptions.FillAndExpand;
                _stackListView.HorizontalOptions = LayoutOptions.FillAndExpand;
                _stackListView.Padding           = new Thickness(20, 20, 20, 20);

                _stackListView.Children.Add(_historyListView);
                
                _historyListView.ItemSelected += (o, evt) =>
                {
                    _historyListView.SelectedItem = null;
                    HistoryOfAuthorizationsButton(sender, e);
                };
            }
            else
            {
                // The first test admits an authorization without looking at its requests. Others
                // fall through to a per-request check.
                Queue<Authorization> authorizationQueue = new Queue<Authorization>();
                
                foreach (var authorization in authorizationList)
                {
                    // An authorization whose reply deadline is known to have expired is queued
                    // immediately, as is one passing the type-and-status test. In both cases its
                    // requests are not inspected, even when the collection is null.
                    if (((authorization.IsReplyDeadlineExpired.HasValue && authorization.IsReplyDeadlineExpired.Value) || (authorization.InformationType.Code != "PHONE_AUTHENT" && authorization.InformationType.Code != "Autenticação via QR Code" && authorization.AuthorizationStatus.Code != "PENDING")))
                    {
                        authorizationQueue.Enqueue(authorization);
                    }
                    else
                    {
                        // What remains needs a request collection; a null one is skipped.
                        if (authorization.AuthorizationRequests == null)
                            continue;    

                        foreach (var authorizationRequest in authorization.AuthorizationRequests)
                        {
                            // A request qualifies when the authorization is non-phone and no
                            // longer PENDING, when it is phone or QR with an ACCEPTED or REFUSED
                            // request, or when any request is UNANSWERED. Example: PHONE_AUTHENT,
                            // unexpired, PENDING, with requests [PROCESSING, ACCEPTED], fails on
                            // the first request and is queued on the second.
                            if (((authorization.IsReplyDeadlineExpired.HasValue && authorization.IsReplyDeadlineExpired.Value)                          ||
                                         (authorization.InformationType.Code != "PHONE_AUTHENT" && authorization.AuthorizationStatus.Code != "PENDING")         ||
                                         ((authorization.InformationType.Code == "PHONE_AUTHENT" || authorization.InformationType.Code == "QR_AUTHENT") && (authorizationRequest.RequestStatus.Code == "ACCEPTED" || authorizationRequest.RequestStatus.Code == "REFUSED")) ||
                                         (authorizationRequest.RequestStatus.Code            == "UNANSWERED")))
                            {
                                authorizationQueue.Enqueue(authorization);
                                break;
                            }
                        }
                    }
                }
                // The queue keeps the service's order. An authorization appears at most once
                // because the break follows the enqueue.
                _historyListView.ItemsSource         = authorizationQueue;
                _historyListView.HasUnevenRows       = true;
                _historyListView.VerticalOptions     = LayoutOptions.FillAndExpand;
                _historyListView.BackgroundColor     = Color.Transparent;
                _historyListView.SeparatorVisibility = SeparatorVisibility.None;
                _historyListView.ItemTemplate        = new DataTemplate(() =>
                {
                    var frame = new Frame
                    {
                        CornerRadius = 15,
                        HeightRequest = 100,
                        IsClippedToBounds = true,
                        HasShadow = false,
                        Margin = new Thickness(0,5,0,5)
                    };

                    frame.SetBinding(Frame.BackgroundColorProperty, "ExpiredAuthorizationCardColor");

                    // In history the name colour is fixed instead of bound, unlike the pending
                    // cards.
                    var consumerName = new Label
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        LineBreakMode   = LineBreakMode.TailTruncation,
                        TextColor = Color.FromHex("#3c5dbc")
                    };
                    consumerName.FontSize = PropertiesResource.DeviceLabelFontSize();

                    var separatorLine = new BoxView
                    {
                        HeightRequest = 1,
                        BackgroundColor = Color.FromHex("#F4F4F6")
                    };

                    consumerName.SetBinding(Label.TextProperty, "Consumer.Entity.Description");

                    // The status text and its colour both come from the item and are pushed to the
                    // right of row 0.
                    var authorizationStatus = new Label
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        HorizontalOptions = LayoutOptions.EndAndExpand,
                    };
                    authorizationStatus.FontSize = PropertiesResource.DeviceLabelFontSize();
                    authorizationStatus.SetBinding(Label.TextProperty, "LabelForAuthorizationsStatus");
                    authorizationStatus.SetBinding(Label.TextColorProperty, "LabelColorForAuthorizationsStatus");

                    var informationType = new Label
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        TextColor = Color.FromHex("#E14A55")
                    };
                    informationType.FontSize = PropertiesResource.DeviceLabelFontSize();
                    informationType.SetBinding(Label.TextProperty, "InformationType.Description");
                    informationType.LineBreakMode   = LineBreakMode.TailTruncation;
                    // The phone icon appears only for items whose IsTelephoneAuthentication is
                    // true.
                    var phoneLogo = new Image
                    {
                        Scale = 1.0,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.End,
                        Source = "phone"
                    };
                    
                    phoneLogo.SetBinding(VisualElement.IsVisibleProperty, "IsTelephoneAuthentication");
                    
                    var qrCode = new Image
                    {
                        Scale = 1.0,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.End,
                        Source = "qrCode.png"
                    };
                    
                    qrCode.SetBinding(VisualElement.IsVisibleProperty, "IsQrAuthentication");
                    
                    var endingDate = new Label
                    {
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.End,
                        TextColor = Color.FromHex("#E14A55")
                    };
                    endingDate.SetBinding(Label.TextProperty, "Validity");
                    endingDate.SetBinding(Label.TextProperty, "ConvertDate", stringFormat: "{0:dd/MM/yyyy}");
                    // The date is hidden for telephone authentications through the inverting
                    // converter, so the phone icon shows in its place.
                    endingDate.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsTelephoneAuthentication",
                        converter: new Helpers.InverseBooleanConverter()));

                    var grid = new Grid
                    {
                        RowSpacing = 0,
                        ColumnSpacing = 0,
                        Padding = 0
                    };

                    grid.ColumnDefinitions.Add(new ColumnDefinition());
                    grid.ColumnDefinitions.Add(new ColumnDefinition());
                    grid.RowDefinitions.Add(new RowDefinition());
                    grid.RowDefinitions.Add(new RowDefinition());
                    grid.RowDefinitions.Add(new RowDefinition());

                    grid.Children.Add(new StackLayout { Children = { consumerName } }, 0, 0);
                    grid.Children.Add(new StackLayout { Children = { authorizationStatus } }, 1, 0);
                    grid.Children.Add(new StackLayout { Children = { separatorLine } }, 0, 2, 1, 2);
                    grid.Children.Add(new StackLayout { Children = { informationType } }, 0, 2);
                    // These three views are added straight into the same cell, without a wrapping
                    // StackLayout, so they overlay; their bound visibility decides which one
                    // shows.
                    grid.Children.Add(phoneLogo, 1, 2);
                    grid.Children.Add(qrCode, 1, 2);
                    grid.Children.Add(endingDate, 1, 2);

                    frame.Content = grid;

                    return new ViewCell { View = frame };
                });
                _historyListView.VerticalOptions = LayoutOptions.FillAndExpand;

                //Stack that contains information that will be retrieved from the webservice in Listview format
                _stackListView.VerticalOptions   = LayoutOptions.FillAndExpand;
                _stackListView.HorizontalOptions = LayoutOptions.FillAndExpand;
                _stackListView.Padding           = new Thickness(20, 20, 20, 20);

                _stackListView.Children.Add(_historyListView);

                // Wires the open-on-tap handler once; on later history loads the set makes this
                // call return at once.
                ClickOnListViewBehavior(_historyListView);
            }
        }

        /// <summary>
        /// Get the list of authorizations
        /// </summary>
        private IEnumerable<Authorization> GetAuthorizationsList()
        {
            // Failures are reported to AuthorizationServerError, which clears credentials on a
            // 401.
            var listOfActivesAuthorizations = _authorizationServiceBc.GetAuthorizationsList(AuthorizationServerError);

            if (listOfActivesAuthorizations != null)
            {
                // Only a SUCCESS result code returns the authorizations. Any other code, or a null
                // response, yields null, which the tab handlers show as a message row.
                if (listOfActivesAuthorizations.Result.Code == "SUCCESS")
                {
                    return listOfActivesAuthorizations.Authorizations;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Hardware back: pops the top modal page from the application's main page, then pushes an
        /// OTP page chosen by network state. Returning true stops the default back navigation.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            Xamarin.Forms.Application.Current.MainPage.Navigation.PopModalAsync();
            
            // With internet access, the online OTP page opens with gestures on; otherwise the
            // offline page opens with gestures off.
            if (Connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.Internet)
            {
                Navigation.PushModalAsync(new MasterDetailPage()
                {
                    Master           = new MasterPage(),
                    Detail           = new NavigationPage(new OtpCodeOnlinePage()),
                    IsPresented      = false,
                    IsGestureEnabled = true
                });
            }
            else
            {
                Navigation.PushModalAsync(new MasterDetailPage()
                {
                    Master           = new MasterPage(),
                    Detail           = new NavigationPage(new OtpCodeOfflinePage()),
                    IsPresented      = false,
                    IsGestureEnabled = false
                });
            }

            return true;
        }
        
        /// <summary>
        /// Callback for marking an authorization as read. On 401 it deletes stored credentials if
        /// they exist and clears all session data; any other result shows its message in an alert.
        /// </summary>
        private void UnauthorizedAction(Result result)
        {
            if (result.Code == "401")
            {
                if (CredentialServiceBc.DoCredentialsExist())
                {
                    CredentialServiceBc.DeleteCredentials();
                }
                new SessionBc().DeleteAll();
            }
            else
            {
                this.DisplayAlert("Informação", result.Message, "OK");
            }
        }
        
        /// <summary>
        /// Callback for the list fetch. It does the same 401 clean-up as UnauthorizedAction but
        /// shows no alert for other codes.
        /// </summary>
        private void AuthorizationServerError(Result result)
        {
            if (result.Code == "401")
            {
                if (CredentialServiceBc.DoCredentialsExist())
                {
                    CredentialServiceBc.DeleteCredentials();
                }
                new SessionBc().DeleteAll();
            }
        }
    }
}
