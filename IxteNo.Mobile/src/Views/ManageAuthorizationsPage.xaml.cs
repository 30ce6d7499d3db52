/*
 * Shows the details of one authorization as a Xamarin.Forms page and lets the user authorize,
 * reject or cancel it through AuthorizationServiceBc. The constructor only stores the
 * authorization, and each OnAppearing rebuilds the whole Content through LayoutBuilder.
 * LayoutBuilder sets the shared header views and fills the shared _stackView by firing the
 * Informação tab straight away. The Informação tab picks one of three card builders from the
 * information type code (phone, QR or any other), while the Utilizações tab lists the
 * authorization's requests five at a time. Button commands call the service and then open popups
 * or alerts, and UnauthorizedAction is passed to the service so that a 401 result wipes
 * credentials and the session and returns to registration.
 */
using IxteNo.Business.Management;
using IxteNo.Mobile.CustomRenderer;
using IxteNo.Mobile.Helpers;
using IxteNo.Model.AuthorizationEntity;
using IxteNo.Model.AuthorizationService;
using IxteNo.Model.Enum;
using IxteNo.Model.Service;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Attribute = IxteNo.Model.AuthorizationEntity.Attribute;

namespace IxteNo.Mobile.Views
{
    /// <summary>
    /// Builds every view in code rather than from markup. The state that the builders and handlers
    /// share lives in the fields below: the authorization, the two header views, the content area
    /// under the tabs and the paging counter for the request list.
    /// </summary>
    public class ManageAuthorizationsPage : ContentPage
    {
        private readonly SessionBc _sessionBc = new SessionBc();
        /// <summary>
        /// Used for every server call on this page (manage, cancel) and for IsPendingAuthorization,
        /// which decides where the close and back actions navigate.
        /// </summary>
        private readonly AuthorizationServiceBc _authorizationServiceBc = new AuthorizationServiceBc();
        private readonly MobileApplicationBc _mobileApplicationBc = new MobileApplicationBc();

        /// <summary>
        /// Holds one display row per authorization request, filled by
        /// BuildListViewForAuthorizationRequest. MoreResultsCommand slices this list, so the
        /// Utilizações tab must have been built at least once before paging can work.
        /// </summary>
        private List<AuxAuthorizationRequest> _listAuxAuthorizationRequest;

        /// <summary>
        /// Set once in the constructor and read by the tab handlers, the header choice in
        /// LayoutBuilder, the close gesture and the back button. The card builders also receive the
        /// same object as a parameter.
        /// </summary>
        private Authorization _authorization;
        /// <summary>
        /// The header views returned by BuildHeader. LayoutBuilder or
        /// PendingAuthorizationsLayoutBuilder assigns them, and the phone and QR card builders
        /// place these same instances at the top of their cards.
        /// </summary>
        private View _optionsImg;
        private View _pageTitle;
        /// <summary>
        /// Request count taken when the page is constructed; later counts are read again from
        /// _authorization.AuthorizationRequests.
        /// </summary>
        private int _numberOfAuthorizationRequest;

        /// <summary>
        /// The single content area below the tab strip. Both tab handlers clear its children and
        /// add their own content, so only one tab's content is ever shown. The instance itself
        /// survives across OnAppearing rebuilds.
        /// </summary>
        private StackLayout _stackView = new StackLayout();

        /// <summary>
        /// How many requests the Utilizações list shows right now. It is reset to at most 5 each
        /// time the list is built, grown by MoreResultsCommand, and used in the "N de M resultados"
        /// label and the visibility of the more-results button.
        /// </summary>
        private int _numberOfElements = 0;

        /// <summary>
        /// Backing store for the property below. It is replaced with a new ListView every time the
        /// Utilizações tab is opened.
        /// </summary>
        private ListView _listViewForUtilizations { get; set; }
        /// <summary>
        /// The setter raises OnPropertyChanged so any binding to this property sees the new list.
        /// MoreResultsCommand writes the ItemsSource of whatever list this currently holds.
        /// </summary>
        public ListView ListViewForUtilizations
        {
            get { return _listViewForUtilizations; }
            set
            {
                _listViewForUtilizations = value;
                OnPropertyChanged(nameof(ListViewForUtilizations));
            }
        }

        private Label _labelNumberOfAuthorizationRequest { get; set; }
        /// <summary>
        /// The setter notifies bindings. UtilizationOfAuthorizationsButton creates this label
        /// before it calls BuildListViewForAuthorizationRequest, which writes its Text; the label
        /// would still be null if that order were reversed.
        /// </summary>
        public Label LabelNumberOfAuthorizationRequest
        {
            get { return _labelNumberOfAuthorizationRequest; }
            set
            {
                _labelNumberOfAuthorizationRequest = value;
                OnPropertyChanged(nameof(LabelNumberOfAuthorizationRequest));
            }
        }

        private BoxView _utilizationSeparationLine { get; set; }
        /// <summary>
        /// Thin coloured bar under the Utilizações tab button, shown only while that tab is active.
        /// </summary>
        public BoxView UtilizationSeparationLine
        {
            get { return _utilizationSeparationLine; }
            set
            {
                _utilizationSeparationLine = value;
                OnPropertyChanged(nameof(UtilizationSeparationLine));
            }
        }

        private BoxView _infoSeparationLine { get; set; }
        /// <summary>
        /// Bar under the Informação tab button, shown while that tab is active. Created in
        /// LayoutBuilder before the first click is fired, because the click handler sets its
        /// IsVisible.
        /// </summary>
        public BoxView InfoSeparationLine
        {
            get { return _infoSeparationLine; }
            set
            {
                _infoSeparationLine = value;
                OnPropertyChanged(nameof(InfoSeparationLine));
            }
        }

        /// <summary>
        /// Takes the authorization to show. Building the layout is deferred to OnAppearing, so the
        /// constructor only stores data.
        /// </summary>
        public ManageAuthorizationsPage(Authorization navigationParams)
		{
			try
			{
                // The page hides the platform navigation bar because it draws its own header from
                // BuildHeader.
                NavigationPage.SetHasNavigationBar(this, false);

                _authorization = navigationParams;
                // Count() throws when AuthorizationRequests is null, and a null navigationParams
                // throws on the first member access; either failure lands in the catch below.
                _numberOfAuthorizationRequest = navigationParams.AuthorizationRequests.Count();

			}
            catch (Exception)
			{
				// On any constructor failure a master/detail page with Registration as detail is
				// pushed modally. The push is not awaited, so the constructor returns while
				// navigation is still in progress.
				MasterDetailPage masterDetailPage = new MasterDetailPage
                {
                    Master = new MasterPage(),
                    Detail = new NavigationPage(new Registration()),
                    IsPresented = false,
                    IsGestureEnabled = true
                };
                this.Navigation.PushModalAsync(masterDetailPage);
            }
		}

        /// <summary>
        /// Builds the card for authorizations that are neither phone nor QR authentications: date
        /// and close icon, consumer name, status, information type, then either an attribute list
        /// with its validity date or the validity date alone, followed by the action buttons chosen
        /// from status, deadline and validity.
        /// </summary>
        private StackLayout ActiveOrPendingAuthorizationsLayoutBuilder(Authorization authorization)
        {
            // Shows the current date and time at the moment the card is built, as "dd/MM/yyyy -
            // HH:mm", not a date read from the authorization. Every OnAppearing rebuild refreshes
            // it.
            var date = new Label
            {
                Text = DateTime.Now.ToString("dd/MM/yyyy") + " - " + DateTime.Now.ToString("HH:mm"),
                TextColor = Color.FromHex("#808080"),
                FontSize = 13,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };

            var status = new Label
            {
                Text = "Estado",
                TextColor = Color.FromHex("#808080"),
                FontSize = 13
            };

            // Status text and colour come from the authorization. The colour string goes straight
            // to Color.FromHex, so it has to be in a hex form that method accepts.
            var statusDate = new Label
            {
                Text = authorization.LabelForAuthorizationsStatus,

                TextColor = Color.FromHex(authorization.LabelColorForAuthorizationsStatus)
            };

            // The font size comes from a shared resource helper and is cast to double, the type
            // FontSize uses.
            statusDate.FontSize = (double)PropertiesResource.AuthorizationDetailLabelFontSize();

            var authBackButton = new Image
            {
                Scale = 1,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End,
                Source = "closeButton"
            };

            // The close icon's tap handler is built from the page field _authorization rather than
            // the parameter. When InfoAuthorizationsButton is the caller, both refer to the same
            // object.
            authBackButton.GestureRecognizers.Add(GetTapGestureRecognizer(_authorization));

            var separationLine1 = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#F4F4F6")
            };

            // Falls back to "Cidadão Privado" when the consumer has no entity. Consumer itself
            // must be non-null, since only Entity is null-checked.
            var title = new Label
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = authorization.Consumer.Entity?.Description ?? "Cidadão Privado",
                FontSize = 15,
                TextColor = Color.FromHex("#3c5dbc")
            };

            var authorizationRequestDateTitle = new Label
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = "Tipo de Informação a consultar",
                FontSize = 13,
                TextColor = Color.FromHex("#808080")
            };

            var authorizationRequestDate = new Label
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = authorization.InformationType.Description,
                FontSize = 15,
                TextColor = Color.FromHex("#3c5dbc")
            };

            var text = new FlatButton
            {
                Text = "Alterar Data",
                BorderRadius = 10,
                TextColor = Color.FromHex("#FFFFFF"),
                BackgroundColor = Color.FromHex("#B2B2B2")
            };

            // Interpolating an enum member yields its name, so this compares the code against
            // three member names. These three types get the attribute-style layout, and a fixed
            // attribute list when Attributes is null, even when HasAttributes is false.
            var isAttributesType = authorization.InformationType.Code == $"{EnumNormalAuthorizationType.ALL_ATTRIBUTES}"
                                   || authorization.InformationType.Code == $"{EnumNormalAuthorizationType.ALL_ATTRIBUTES_NATIONAL}"
                                   || authorization.InformationType.Code == $"{EnumNormalAuthorizationType.PERSONAL_ATTRIBUTES}";

            var authorizationAdditionalInformationAdditionalTitle = new Label
            {
                IsVisible = authorization.HasAdditionalInfo,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = "Informação adicional ao tipo de informação",
                FontSize = 10,
                TextColor = Color.FromHex("#808080")
            };

            // Because && binds tighter than ||, the title shows when there is no additional info
            // and there are attributes, or for any of the three attribute type codes whatever
            // HasAdditionalInfo says.
            var authorizationTitleValidityAdditionalInfo = new Label
            {
                IsVisible = !authorization.HasAdditionalInfo && authorization.HasAttributes || isAttributesType,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = "Atributos da autorização",
                FontSize = 13,
                TextColor = Color.FromHex("#808080")
            };

            // This label and the next are exact complements, so exactly one "validity" title
            // shows. This one sits low in the card (row 15) below the attribute list; the other
            // sits in row 12, where the attribute title would otherwise go.
            var authorizationRequestDateInfoAdditionalInfo = new Label
            {
                IsVisible = authorization.HasAttributes || isAttributesType,
                Text = "Data de validade da autorização",
                FontSize = 13,
                TextColor = Color.FromHex("#808080")
            };

            // Shown only in the layout without attributes, where the validity date takes the place
            // of the list in the row below.
            var authorizationRequestDateInfo = new Label()
            {
                IsVisible = !authorization.HasAttributes && !isAttributesType,
                Text = "Data de validade da autorização",
                FontSize = 13,
                TextColor = Color.FromHex("#808080")
            };


            // ConvertDate.Value throws InvalidOperationException when ConvertDate is empty, so
            // every authorization reaching this card must carry that date. In the attribute layout
            // the date appears in row 16.
            var authorizationRequestDateE = new Label()
            {
                IsVisible = authorization.HasAttributes || isAttributesType,
                Text = authorization.ConvertDate.Value.ToString("dd/MM/yyyy HH:mm"),
                FontSize = 15,
                TextColor = Color.FromHex("#3c5dbc")
            };

            // The same date for the layout without attributes, placed in row 13 beside the list,
            // which is hidden in that case.
            var authorizationRequestDateE2 = new Label()
            {
                IsVisible = !authorization.HasAttributes && !isAttributesType,
                Text = authorization.ConvertDate.Value.ToString("dd/MM/yyyy HH:mm"),
                FontSize = 15,
                TextColor = Color.FromHex("#3c5dbc")
            };

            var description = "";

            
            if (authorization.AuthorizationRequests != null)
            {
                foreach (var authorizationRequest in authorization.AuthorizationRequests)
                {
                    if (authorizationRequest.RequestStatus.Code == "PROCESSING" ||
                        authorizationRequest.RequestStatus.Code == "ACCEPTED" ||
                        authorizationRequest.RequestStatus.Code == "REFUSED")
                    {
                        description = authorizationRequest.RequestDescription;
                    }
                }
            }


            // Copies the authorization's own attributes when present. Otherwise it falls back to
            // the fixed list for the type code, which is empty for codes other than the three
            // attribute types.
            var listOfAttributes = new List<Attribute>();

            if (authorization.Attributes != null)
            {
                foreach(var att in authorization.Attributes)
                {
                    listOfAttributes.Add(att);
                }
            }
            else
            {
                listOfAttributes = GetListOfAttributes(authorization.InformationType.Code);
            }
            
            // Each row shows the attribute's AttributeName property through a binding path.
            var listView = BuildListView<Attribute>(
                listOfAttributes,
                 "AttributeName");


            // Same rule as the attribute title above, so the title and the list always appear or
            // disappear together.
            listView.IsVisible = !authorization.HasAdditionalInfo && authorization.HasAttributes || isAttributesType;

            if (authorization.IsReplyDeadlineExpired.HasValue &&
                (authorization.IsReplyDeadlineExpired.Value ||
                 authorization.AuthorizationStatus.Code == "CANCELLED_BY_OWNER" ||
                 authorization.AuthorizationStatus.Code == "CANCELLED_BY_CONSUMER" ||
                 authorization.AuthorizationStatus.Code == "REFUSED"))
            {
                text.IsVisible = false;
            }

            var gridOne = new Grid()
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition()
                },
                RowDefinitions =
                {
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)}
                }
            };

            gridOne.Children.Add(new StackLayout
            {
                Children =
                {
                    status
                }
            }, 0, 0);

            gridOne.Children.Add(new StackLayout
            {
                Children =
                {
                    statusDate
                }
            }, 0, 1);

            var newDetailsHeader = new Grid()
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition{Width = new GridLength(8, GridUnitType.Star)},
                    new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)}
                },
                RowDefinitions =
                {
                    new RowDefinition()
                }
            };

            newDetailsHeader.Children.Add(new StackLayout(), 0, 0);

            newDetailsHeader.Children.Add(new StackLayout(), 1, 0);

            newDetailsHeader.Children.Add(new StackLayout(), 2, 0);


            // Eighteen star rows with weights summing to 21.25, so each row gets weight/21.25 of
            // the card height. Row 13, weight 4, holds the list and gets about 19%. Children below
            // are placed with Add(view, left, right, top, bottom), where right and bottom are
            // exclusive: (0, 2, 4, 5) spans both columns of row 4.
            var details = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition(),
                    new ColumnDefinition()
                },
                RowDefinitions =
                {
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1.5, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(0.5, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(0.5, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1.5, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(0.5, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(2, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(4, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1.25, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(0.75, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(0.75, GridUnitType.Star)},

                }
            };


            // (0, 1, 0, 1) puts the date in column 0 of row 0, and the close icon takes column 1
            // of the same row.
            details.Children.Add(new StackLayout
            {
                Children =
                {
                    date
                }
            }, 0, 1, 0, 1);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                    authBackButton
                }
            }, 1, 2, 0, 1);

            // The separator spans both columns of row 2. The empty stacks in rows 3, 5, 8 and 11
            // only keep their star-weighted height as vertical gaps.
            details.Children.Add(new StackLayout
            {
                Children =
                {
                    separationLine1
                }
            }, 0, 2, 2, 3);

            details.Children.Add(new StackLayout(), 0, 2, 3, 4);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                    title
                }
            }, 0, 2, 4, 5);

            details.Children.Add(new StackLayout(), 0, 2, 5, 6);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                    status
                }
            }, 0, 2, 6, 7);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                    statusDate
                }
            }, 0, 2, 7, 8);

            details.Children.Add(new StackLayout(), 0, 2, 8, 9);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                    authorizationRequestDateTitle
                }
            }, 0, 2, 9, 10);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                    authorizationRequestDate
                }
            }, 0, 2, 10, 11);

            details.Children.Add(new StackLayout(), 0, 2, 11, 12);

            // Row 12 holds whichever title applies: the attribute title or the validity title,
            // according to the visibility rules set above.
            details.Children.Add(new StackLayout
            {
                Children =
                {
                    authorizationTitleValidityAdditionalInfo,
                    authorizationRequestDateInfo,

                }
            }, 0, 2, 12, 13);

            // Row 13 holds either the attribute list or the validity date. In the attribute layout
            // the date moves down to rows 15 and 16 instead.
            details.Children.Add(new StackLayout
            {
                Children =
                {
                    listView,
                    authorizationRequestDateE2
                }
            }, 0, 2, 13, 14);

            details.Children.Add(new StackLayout(), 0, 2, 14, 15);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                    authorizationRequestDateInfoAdditionalInfo
                }
            }, 0, 2, 15, 16);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                    authorizationRequestDateE
                }
            }, 0, 2, 16, 17);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                    newDetailsHeader
                }
            }, 1, 2, 14, 15);


            // A Frame with rounded corners wraps the grid to form the white card.
            var frameAuthorizationDetails = new Frame
            {
                CornerRadius = 15,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = details
            };


            // Three action buttons. Only one of the two button rows built below is made visible by
            // the status checks that follow.
            var cancel = new FlatButton { Text = "Cancelar autorização", TextColor = Color.FromHex("#FFFFFF"), BackgroundColor = Color.FromHex("#E14A55"), HeightRequest = 50, BorderRadius = 10 };

            var authorize = new FlatButton { Text = "Autorizar", TextColor = Color.FromHex("#FFFFFF"), BackgroundColor = Color.FromHex("#34A851"), HeightRequest = 50, BorderRadius = 10 };

            var doNotAuthorize = new FlatButton { Text = "Rejeitar", TextColor = Color.FromHex("#FFFFFF"), BackgroundColor = Color.FromHex("#E14A55"), HeightRequest = 50, BorderRadius = 10 };

            // Column weights 0.5 : 9 : 0.5 make the cancel button 90% of the width, centred.
            var gridWithCancelButton = new Grid()
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition{Width = new GridLength(0.5, GridUnitType.Star) },
                    new ColumnDefinition{Width = new GridLength(9, GridUnitType.Star)},
                    new ColumnDefinition{Width = new GridLength(0.5, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition()
                }
            };

            gridWithCancelButton.Children.Add(new StackLayout
            {
                Children =
                {
                    cancel
                }
            }, 1, 0);


            // Weights 4.75 : 0.5 : 4.75 give each button 47.5% of the width with a 5% gap between
            // them.
            var gridWithButtons = new Grid()
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition{Width = new GridLength(4.75, GridUnitType.Star) },
                    new ColumnDefinition{Width = new GridLength(0.5, GridUnitType.Star)},
                    new ColumnDefinition{Width = new GridLength(4.75, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition()
                }
            };

            gridWithButtons.Children.Add(new StackLayout
            {
                Children =
                {
                   authorize
                }
            }, 0, 0);

            gridWithButtons.Children.Add(new StackLayout(), 1, 0);

            gridWithButtons.Children.Add(new StackLayout
            {
                Children =
                {
                   doNotAuthorize
                }
            }, 2, 0);

            // An active, valid authorization with no reply-deadline flag shows only the cancel
            // button. Example: status ACTIVE, IsReplyDeadlineExpired null, IsValid true → cancel
            // visible, authorize/reject hidden.
            if (!authorization.IsReplyDeadlineExpired.HasValue && authorization.AuthorizationStatus.Code == "ACTIVE" && authorization.IsValid)
            {
                gridWithCancelButton.IsVisible = true;
                gridWithButtons.IsVisible = false;
            }
            else if (
                authorization.IsReplyDeadlineExpired.HasValue &&
                authorization.IsReplyDeadlineExpired.Value &&
                authorization.AuthorizationStatus.Code == "PENDING" ||
                authorization.AuthorizationStatus.Code == "REFUSED" ||
                authorization.AuthorizationStatus.Code == "REPLACED" ||
                authorization.AuthorizationStatus.Code == "CANCELLED_BY_OWNER" ||
                authorization.AuthorizationStatus.Code == "CANCELLED_BY_CONSUMER")
            {
                gridWithCancelButton.IsVisible = false;
                gridWithButtons.IsVisible = false;
            }
            else if (!authorization.IsValid && authorization.AuthorizationStatus.Code == "ACTIVE")
            {
                gridWithCancelButton.IsVisible = false;
                gridWithButtons.IsVisible = false;
            }
            else
            {
                gridWithCancelButton.IsVisible = false;
                gridWithButtons.IsVisible = true;
            }

            // Row weights 8 : 2 give the card 80% of the height and the button area 20%.
            var cancelAndDoNotAuthorizeGrid = new Grid()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition()
                },
                RowDefinitions =
                {
                    new RowDefinition{Height = new GridLength(8, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(2, GridUnitType.Star)}
                }
            };

            cancelAndDoNotAuthorizeGrid.Children.Add(new StackLayout
            {
                Children =
                {
                    frameAuthorizationDetails
                }
            }, 0, 0);

            // Both button rows share one cell in a vertical stack; the hidden one takes no space,
            // so the visible one sits centred.
            cancelAndDoNotAuthorizeGrid.Children.Add(
                new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    Children =
                    {
                        gridWithButtons,
                        gridWithCancelButton
                    }
                }, 0, 1);


            var stackView = new StackLayout
            {
                Padding = new Thickness(20, 10, 20, 0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    cancelAndDoNotAuthorizeGrid
                }
            };


            // The commands capture the authorization parameter. They are attached after layout,
            // which is fine because nothing can be tapped until the view is shown.
            cancel.Command = new Command(() => CancelCommand(authorization));
            authorize.Command = new Command(() => AuthorizeCommand(authorization));
            doNotAuthorize.Command = new Command(() => DoNotAuthorizeCommand(authorization));

            // Outer stack with the light grey page background around the card. This card carries
            // no header; LayoutBuilder supplies it.
            var buttonsStack = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = 0,
                Margin = 0,
                Children =
                {
                    new StackLayout
                    {
                        BackgroundColor = Color.FromHex("#F4F5F8"),
                        Children =
                        {
                            stackView
                        }
                    }
                }
            };

            return buttonsStack;
        }

        /// <summary>
        /// Builds a simpler pending card: title, prompt, a date picker for validity and
        /// Cancelar/Aceitar buttons. As a side effect it overwrites _optionsImg and _pageTitle with
        /// a header titled "Gerir Autorizações" and places them at the top of its result.
        /// </summary>
        private View PendingAuthorizationsLayoutBuilder(Authorization authorization)
        {

            var headerProperties = BuildHeader("Gerir Autorizações");

            // BuildHeader returns key/value pairs, and the keys decide which field each view goes
            // into.
            foreach (var headerProperty in headerProperties)
            {
                if (headerProperty.Key == "optionsImg")
                {
                    _optionsImg = headerProperty.Value;
                }
                else if (headerProperty.Key == "pageTitle")
                {
                    _pageTitle = headerProperty.Value;
                }
            }

            var pendingAuthorizations = new Label
            {
                Text = "Autorização Pendente",
                TextColor = Color.FromHex("#3c5dbc"),
                FontSize = 20,
                HorizontalOptions = LayoutOptions.Center
            };

            var description = new Label
            {
                Text = "Defina a validade da autorização!",
                TextColor = Color.FromHex("#000000"),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };

            var validityTitle = new Label
            {
                Text = "Validade",
                TextColor = Color.FromHex("#3c5dbc"),
                HorizontalOptions = LayoutOptions.Center
            };

            // Format "D" shows the date in the current culture's long date pattern.
            var validity = new DatePicker
            {
                Format = "D",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };

            // Five equal rows in two columns. Row 1 is left empty as a gap, and each label spans
            // both columns.
            var gridOne = new Grid()
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition(),
                    new ColumnDefinition()
                },
                RowDefinitions =
                {
                    new RowDefinition(),
                    new RowDefinition(),
                    new RowDefinition(),
                    new RowDefinition(),
                    new RowDefinition()
                }
            };

            gridOne.Children.Add(new StackLayout
            {
                Children =
                {
                    pendingAuthorizations
                }
            }, 0, 2, 0, 1);

            gridOne.Children.Add(new StackLayout
            {
                Children =
                {
                    description
                }
            }, 0, 2, 2, 3);

            gridOne.Children.Add(new StackLayout
            {
                Children =
                {
                    validityTitle
                }
            }, 0, 2, 3, 4);

            gridOne.Children.Add(new StackLayout
            {
                Children =
                {
                    validity
                }
            }, 0, 2, 4, 5);

            var gridFrame = new Frame
            {
                CornerRadius = 15,
                Content = gridOne,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var doNotAuthorize = new Button
            {
                Text = "Cancelar",
                TextColor = Color.FromHex("#FFFFFF"),
                BackgroundColor = Color.FromHex("#E14A55")
            };

            // Cancelar rejects the authorization through the same command the reject buttons use
            // elsewhere.
            doNotAuthorize.Command = new Command(() => DoNotAuthorizeCommand(authorization));

            var authorize = new Button
            {
                Text = "Aceitar",
                TextColor = Color.FromHex("#FFFFFF"),
                BackgroundColor = Color.FromHex("#3c5dbc")
            };

            authorize.Command = new Command(() => AuthorizeCommand(authorization));

            var gridTwo = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                ColumnDefinitions =
                {
                    new ColumnDefinition(),
                    new ColumnDefinition()
                },
                RowDefinitions =
                {
                    new RowDefinition()
                }
            };

            gridTwo.Children.Add(new StackLayout
            {
                Children =
                {
                    doNotAuthorize
                }
            }, 0, 0);

            gridTwo.Children.Add(new StackLayout
            {
                Children =
                {
                    authorize
                }
            }, 1, 0);

            var stackView = new StackLayout
            {
                Padding = new Thickness(20, 0, 20, 0),
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Children =
                {
                    gridFrame
                }
            };

            // Seven rows with weights 1, 1.5, 1.5, 1.5, 1.5, 1, 2 (sum 10). The card spans rows
            // 1–4 (60% of the height) and the buttons take row 5 (10%).
            var grid = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                ColumnDefinitions =
                {
                    new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)},
                    new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)}
                },
                RowDefinitions =
                {
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1.5, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1.5, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1.5, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1.5, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(2, GridUnitType.Star)}
                }
            };

            grid.Children.Add(new StackLayout
            {
                Children =
                {
                    stackView
                }
            }, 0, 2, 1, 5);

            grid.Children.Add(new StackLayout
            {
                Padding = new Thickness(20, 0, 20, 0),
                Children =
                {
                    gridTwo
                }
            }, 0, 2, 5, 6);

            // The header views are placed above the grid, so they must have been assigned by the
            // loop at the top of this method.
            var buttonsStack = new StackLayout
            {
                Spacing = 0,
                BackgroundColor = Color.FromHex("#F4F5F8"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Children =
                {
                    _optionsImg,
                    _pageTitle,
                    grid
                }
            };

            return buttonsStack;
        }

        /**********
         * Telefone
         **********/
        private StackLayout ActiveOrPendingTelephoneAuthorizationsLayoutBuilder(Authorization authorization)
        {
            // Phone-authentication card. It uses the same date-and-close top row as the default
            // card, plus a phone icon and optional additional-info and attribute lists. The header
            // views are included inside the card.
            var date = new Label
            {
                Text = DateTime.Now.ToString("dd/MM/yyyy") + " - " + DateTime.Now.ToString("HH:mm"),
                TextColor = Color.FromHex("#808080"),
                FontSize = 13,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };

            var status = new Label
            {
                Text = "Estado:",
                TextColor = Color.FromHex("#808080"),
                FontSize = 13
            };

            var statusDate = new Label
            {
                Text = authorization.LabelForAuthorizationsStatus,

                TextColor = Color.FromHex(authorization.LabelColorForAuthorizationsStatus)
            };

            statusDate.FontSize = (double)PropertiesResource.AuthorizationDetailLabelFontSize();


            // Same close icon as in the other cards. The tap handler comes from
            // GetTapGestureRecognizer with the page's authorization.
            var authBackButton = new Image
            {
                Scale = 1,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End,
                Source = "closeButton"
            };

            authBackButton.GestureRecognizers.Add(GetTapGestureRecognizer(_authorization));

            var separationLine1 = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#F4F4F6")
            };

            // Entity.Description is read without a null check, so for phone authentications
            // Consumer.Entity must be set.
            var title = new Label
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = authorization.Consumer.Entity.Description,
                FontSize = 15,
                TextColor = Color.FromHex("#3c5dbc")
            };

            var requestDescriptionTitle = new Label
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = "Descrição do pedido de autorização",
                FontSize = 13,
                TextColor = Color.FromHex("#808080")
            };

            // The title speaks of the request description, but the text shown is the information
            // type's description.
            var requestDescription = new Label
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = authorization.InformationType.Description,
                FontSize = 15,
                TextColor = Color.FromHex("#3c5dbc")
            };

            // With additional info, this title and the attributes title below it (when attributes
            // exist) are visible. Without it, only the alternative attributes title is shown.
            var additionalInfoTitle = new Label
            {
                IsVisible = authorization.HasAdditionalInfo,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = "Informação adicional ao tipo de informação",
                FontSize = 13,
                TextColor = Color.FromHex("#808080")
            };

            // Shown in row 9 when there is no additional info, taking the slot the additional-info
            // title would use.
            var attributesAdditionalTitle = new Label
            {
                IsVisible = !authorization.HasAdditionalInfo && authorization.HasAttributes,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = "Atributos da autorização",
                FontSize = 13,
                TextColor = Color.FromHex("#808080")
            };

            // Shown in row 11 below the additional-info list when both additional info and
            // attributes are present.
            var attributesTitle = new Label
            {
                IsVisible = authorization.HasAdditionalInfo && authorization.HasAttributes,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = "Atributos da autorização",
                FontSize = 13,
                TextColor = Color.FromHex("#808080")
            };

            var smartphone = new Image()
            {
                Scale = 0.5,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End,
                Source = "phone.png"
            };

            // nameof yields only the member name "IsTelephoneAuthentication", so this binds to
            // that path on whatever BindingContext the image inherits. No value is read from the
            // authorization argument here.
            smartphone.SetBinding(IsVisibleProperty, nameof(_authorization.IsTelephoneAuthentication));

            // Copies the additional info items. A null AdditionalInfo leaves the list empty.
            var infoList = new List<AdditionalInfo>();

            if (authorization.AdditionalInfo != null)
            {
                foreach (var additionalInfo in authorization.AdditionalInfo.ToList())
                {
                    infoList.Add(additionalInfo);
                }
            }

            // Flattens the translations of every attribute into one list. Each attribute's
            // Translations must be non-null. Example: two attributes with three translations each
            // give six rows.
            var attributesList = new List<ASCodeDesc>();
            
            if (authorization.Attributes != null)
            {
                foreach(var attribute in authorization.Attributes)
                {
                    foreach (var trans in attribute.Translations)
                    {
                        attributesList.Add(trans);
                    }
                }
            }

            // Additional info rows show each item's Value property.
            var additionalInfoListView = BuildListView<AdditionalInfo>(
                infoList,
                "Value");

            additionalInfoListView.IsVisible = authorization.HasAdditionalInfo;

            // The same attribute list feeds two list views. This one is for the layout without
            // additional info, the next one for the layout with it. The visibility rules make at
            // most one of them visible.
            var listView = BuildListView<ASCodeDesc>(
                attributesList,
                "Desc");

            listView.IsVisible = !authorization.HasAdditionalInfo && authorization.HasAttributes;

            var additionalListView = BuildListView<ASCodeDesc>(
                attributesList,
                "Desc");

            additionalListView.IsVisible = authorization.HasAdditionalInfo && authorization.HasAttributes;


            // y is the exclusive bottom row of the additional-info list: 11 when there is
            // additional info, so it fills row 10 only and leaves row 11 for the attributes title;
            // otherwise 12. The second test is always true when reached, so y never stays 0.
            var y = 0;

            if (authorization.HasAdditionalInfo)
            {
                y = 11;
            }
            else if (!authorization.HasAdditionalInfo)
            {
                y = 12;
            }

            // Thirteen star rows with weights summing to 11.5. Rows 10 and 12 (weight 2.25 each)
            // hold the lists and get about 20% of the height each.
            var details = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                                    new ColumnDefinition(),
                                    new ColumnDefinition()
                },
                RowDefinitions =
                {
                                    new RowDefinition{Height = new GridLength(0.75, GridUnitType.Star)},
                                    new RowDefinition{Height = new GridLength(0.75, GridUnitType.Star)},
                                    new RowDefinition{Height = new GridLength(0.25, GridUnitType.Star)},
                                    new RowDefinition{Height = new GridLength(0.25, GridUnitType.Star)},
                                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                                    new RowDefinition{Height = new GridLength(0.5, GridUnitType.Star)},
                                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                                    new RowDefinition{Height = new GridLength(0.5, GridUnitType.Star)},
                                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                                    new RowDefinition{Height = new GridLength(0.5, GridUnitType.Star)},
                                    new RowDefinition{Height = new GridLength(2.25, GridUnitType.Star)},
                                    new RowDefinition{Height = new GridLength(0.5, GridUnitType.Star)},
                                    new RowDefinition{Height = new GridLength(2.25, GridUnitType.Star)},
                }
            };


            details.Children.Add(new StackLayout
            {
                Children =
                {
                                    date
                }
            }, 0, 1, 0, 1);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                                    authBackButton
                }
            }, 1, 2, 0, 1);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                                    separationLine1
                }
            }, 0, 2, 2, 3);

            details.Children.Add(new StackLayout(), 0, 2, 3, 4);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                                    title
                }
            }, 0, 2, 4, 5);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                                    status
                }
            }, 0, 2, 5, 6);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                                    statusDate
                }
            }, 0, 2, 6, 7);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                                    requestDescriptionTitle
                }
            }, 0, 2, 7, 8);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                                    requestDescription
                }
            }, 0, 2, 8, 9);

            // The phone icon shares row 8 with the request description but sits in the right
            // column.
            details.Children.Add(new StackLayout
            {
                Children =
                {
                   smartphone
                }
            }, 1, 2, 8, 9);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                   additionalInfoTitle
                }
            }, 0, 2, 9, 10);

            // The row span ends at y, as set above.
            details.Children.Add(new StackLayout
            {
                Children =
                {
                    additionalInfoListView
                }
            }, 0, 2, 10, y);

            // The wrapper repeats the label's visibility rule so that, when hidden, it takes no
            // space in row 9, which it shares with the additional-info title.
            details.Children.Add(new StackLayout
            {
                IsVisible = !authorization.HasAdditionalInfo && authorization.HasAttributes,
                Children =
                {
                   attributesAdditionalTitle
                }
            }, 0, 2, 9, 10);
            
            // Spans rows 10–12 so the attribute list gets all three rows when there is no
            // additional info.
            details.Children.Add(new StackLayout
            {
                IsVisible = !authorization.HasAdditionalInfo && authorization.HasAttributes,
                Children =
                {
                    listView
                }
            }, 0, 2, 10, 13);

            // Attributes title and list go in rows 11 and 12, below the additional-info list, when
            // both kinds of data are present.
            details.Children.Add(new StackLayout
            {
                Children =
                {
                   attributesTitle
                }
            }, 0, 2, 11, 12);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                   additionalListView
                }
            }, 0, 2, 12, 13);
            

            var frame = new Frame()
            {
                CornerRadius = 15,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = details
            };

            var authorize = new FlatButton { Text = "Autorizar", TextColor = Color.FromHex("#FFFFFF"), BackgroundColor = Color.FromHex("#34A851"), HeightRequest = 50, BorderRadius = 10 };

            var doNotAuthorize = new FlatButton { Text = "Rejeitar", TextColor = Color.FromHex("#FFFFFF"), BackgroundColor = Color.FromHex("#E14A55"), HeightRequest = 50, BorderRadius = 10 };

            var gridWithButtons = new Grid()
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                                    new ColumnDefinition{Width = new GridLength(4.75, GridUnitType.Star) },
                                    new ColumnDefinition{Width = new GridLength(0.5, GridUnitType.Star)},
                                    new ColumnDefinition{Width = new GridLength(4.75, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                                    new RowDefinition()
                }
            };

            gridWithButtons.Children.Add(new StackLayout
            {
                Children =
                {
                                    authorize
                }
            }, 0, 0);

            gridWithButtons.Children.Add(new StackLayout(), 1, 0);

            gridWithButtons.Children.Add(new StackLayout
            {
                Children =
                {
                                    doNotAuthorize
                }
            }, 2, 0);

            // Starts with the buttons visible and hides them as soon as any request fails the test
            // below. A null or empty request list leaves them visible.
            if (authorization.AuthorizationRequests != null)
            {
                foreach (var authorizationRequest in authorization.AuthorizationRequests)
                {
                    // The buttons stay only when the type is PHONE_AUTHENT, the deadline flag is
                    // exactly false (null compares unequal), the status is PENDING and every
                    // request has status PROCESSING. One request in another status hides both
                    // buttons.
                    if (!(authorization.InformationType.Code == "PHONE_AUTHENT" && authorization.IsReplyDeadlineExpired == false && authorization.AuthorizationStatus.Code == "PENDING") || authorizationRequest.RequestStatus.Code != "PROCESSING")
                    {
                        gridWithButtons.IsVisible = false;
                    }
                }
            }


            // Same 8 : 2 split between card and buttons as in the default card.
            var cancelAndDoNotAuthorizeGrid = new Grid()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                                    new ColumnDefinition()
                },
                RowDefinitions =
                {
                                    new RowDefinition{Height = new GridLength(8, GridUnitType.Star)},
                                    new RowDefinition{Height = new GridLength(2, GridUnitType.Star)}
                }
            };

            cancelAndDoNotAuthorizeGrid.Children.Add(new StackLayout
            {
                Children =
                {
                                    frame
                }
            }, 0, 0);

            cancelAndDoNotAuthorizeGrid.Children.Add(
                new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    Children =
                    {
                                            gridWithButtons
                    }
                }, 0, 1);

            var stackView = new StackLayout
            {
                BackgroundColor = Color.FromHex("#F4F5F8"),
                Padding = new Thickness(20, 10, 20, 0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                                    cancelAndDoNotAuthorizeGrid
                }
            };

            // Authorize opens the PIN confirmation popup directly for phone authentications;
            // reject calls the service first.
            authorize.Command = new Command(() => AuthorizeCommand(authorization));
            doNotAuthorize.Command = new Command(() => DoNotAuthorizeCommand(authorization));

            // Stacks the header views above the card. Both are set by LayoutBuilder's switch
            // before the Informação tab is first fired.
            var buttonsStack = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = 0,
                Margin = 0,
                Children =
                {
                                    _optionsImg,
                                    _pageTitle,
                    new StackLayout
                    {
                        BackgroundColor = Color.FromHex("#F4F5F8"),
                        Children =
                        {
                                                stackView
                        }
                    }
                }
            };

            return buttonsStack;
        }

        /*Leitura de QR*/

        /********
         * Title
         ********/
        private StackLayout ActiveOrPendingQRAuthorizationsLayoutBuilder(Authorization authorization)
        {
            // Shows the authorization's CreateDate string as it is, unlike the other cards, which
            // show the current time.
            var date = new Label
            {
                Text = authorization.CreateDate,
                TextColor = Color.FromHex("#808080"),
                FontSize = 13,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center
            };

            var status = new Label
            {
                Text = "Estado:",
                TextColor = Color.FromHex("#808080"),
                FontSize = 13
            };

            var statusDate = new Label
            {
                Text = authorization.LabelForAuthorizationsStatus,

                TextColor = Color.FromHex(authorization.LabelColorForAuthorizationsStatus)
            };

            statusDate.FontSize = (double)PropertiesResource.AuthorizationDetailLabelFontSize();

            var authBackButton = new Image
            {
                Scale = 1,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End,
                Source = "closeButton"
            };

            authBackButton.GestureRecognizers.Add(GetTapGestureRecognizer(_authorization));

            var separationLine1 = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#F4F4F6")
            };

            var title = new Label
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = authorization.Consumer.Entity.Description,
                FontSize = 15,
                TextColor = Color.FromHex("#3c5dbc")
            };

            var authorizationRequestDateTitle = new Label
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = "Tipo de Informação a consultar",
                FontSize = 13,
                TextColor = Color.FromHex("#808080")
            };


            var authorizationRequestDate = new Label
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = authorization.InformationType.Description,
                FontSize = 15,
                TextColor = Color.FromHex("#3c5dbc")
            };

            var text = new FlatButton
            {
                Text = "Alterar Data",
                BorderRadius = 10,
                TextColor = Color.FromHex("#FFFFFF"),
                BackgroundColor = Color.FromHex("#B2B2B2")
            };

            // Shown when there is no additional info and there are attributes, in row 9 above the
            // list.
            var attributesAdditionalTitle = new Label
            {
                IsVisible = !authorization.HasAdditionalInfo && authorization.HasAttributes,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = "Atributos da autorização",
                FontSize = 13,
                TextColor = Color.FromHex("#808080")
            };

            // Takes the description of the last request whose status is PROCESSING, ACCEPTED or
            // REFUSED. If none matches, description keeps its non-null initial value. A matching
            // request whose RequestDescription is null makes it null, which hides the description
            // labels below.
            var description = "";

            if (authorization.AuthorizationRequests != null)
            {
                foreach (var authorizationRequest in authorization.AuthorizationRequests)
                {
                    if (authorizationRequest.RequestStatus.Code == "PROCESSING" ||
                        authorizationRequest.RequestStatus.Code == "ACCEPTED" ||
                        authorizationRequest.RequestStatus.Code == "REFUSED")
                    {
                        description = authorizationRequest.RequestDescription;
                    }
                }
            }


            // Description title and text show only when there are attributes and description is
            // not null.
            var requestDescription = new Label
            {
                IsVisible = authorization.HasAttributes && description != null,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = "Descrição do pedido de autorização",
                FontSize = 13,
                TextColor = Color.FromHex("#808080")
            };


            // The same visibility rule as the title above, so title and text appear together in
            // rows 14 and 15.
            var requestDescriptionE = new Label
            {
                IsVisible = authorization.HasAttributes && description != null,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = description,
                FontSize = 15,
                TextColor = Color.FromHex("#3c5dbc")
            };

            var requestDescriptionI = new Label
            {
                IsVisible = !authorization.HasAttributes && description != null,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = "Descrição do pedido de autorização",
                FontSize = 13,
                TextColor = Color.FromHex("#808080")
            };


            var requestDescriptionIE = new Label
            {
                IsVisible = !authorization.HasAttributes && description != null,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Text = description,
                FontSize = 15,
                TextColor = Color.FromHex("#3c5dbc")
            };


            // QR icon for the right column of the information-type row.
            var qrCode = new Image()
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End,
                Source = "qrCode.png"
            };

            // Binds visibility to the path "IsQrAuthentication" on the inherited BindingContext;
            // nameof contributes only the member name.
            qrCode.SetBinding(IsVisibleProperty, nameof(_authorization.IsQrAuthentication));
            
            // Flattens all translations of all attributes, as in the phone card; each Translations
            // collection must be non-null.
            var attributeList = new List<ASCodeDesc>();

            if (authorization.Attributes != null)
            {
                foreach(var att in authorization.Attributes)
                {
                    foreach(var trans in att.Translations)
                    {
                        attributeList.Add(trans);
                    }
                }
            }
            
            var listView = BuildListView(
                attributeList,
                "Desc");

            // The list shows only without additional info and with attributes, matching the title
            // above it.
            listView.IsVisible = !authorization.HasAdditionalInfo && authorization.HasAttributes;

            if (authorization.IsReplyDeadlineExpired.HasValue &&
                (authorization.IsReplyDeadlineExpired.Value ||
                 authorization.AuthorizationStatus.Code == "CANCELLED_BY_OWNER" ||
                 authorization.AuthorizationStatus.Code == "CANCELLED_BY_CONSUMER" ||
                 authorization.AuthorizationStatus.Code == "REFUSED"))
            {
                text.IsVisible = false;
            }


            var gridOne = new Grid()
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition{Width = new GridLength(8, GridUnitType.Star)},
                    new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition()
                }
            };

            gridOne.Children.Add(new StackLayout(), 0, 0);

            gridOne.Children.Add(new StackLayout(), 1, 0);

            gridOne.Children.Add(new StackLayout(), 2, 0);

            // Thirteen star rows with weights summing to 16.75. Row 10 (weight 3.25) takes about
            // 19% of the card height for the attribute list.
            var details = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition(),
                    new ColumnDefinition()
                },
                RowDefinitions =
                {
                    new RowDefinition{Height = new GridLength(0.75, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1.75, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(0.25, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(0.25, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1.5, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(2, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(2, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(3.25, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(0.5, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1.25, GridUnitType.Star)},

                }
            };


            details.Children.Add(new StackLayout
            {
                Children =
                {
                    date
                }
            }, 0, 1, 0, 1);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                    authBackButton
                }
            }, 1, 2, 0, 1);

            details.Children.Add(new StackLayout(), 0, 2, 1, 2);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                    separationLine1
                }
            }, 0, 2, 2, 3);

            details.Children.Add(new StackLayout(), 0, 2, 3, 4);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                    title
                }
            }, 0, 2, 4, 5);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                    status
                }
            }, 0, 2, 5, 6);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                    statusDate
                }
            }, 0, 2, 6, 7);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                    authorizationRequestDateTitle
                }
            }, 0, 2, 7, 8);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                    authorizationRequestDate
                }
            }, 0, 2, 8, 9);

            // The QR icon is centred vertically in the right column of row 8, beside the
            // information type.
            details.Children.Add(new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Children =
                {
                    qrCode
                }
            }, 1, 2, 8, 9);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                    attributesAdditionalTitle
                }
            }, 0, 2, 9, 10);

            details.Children.Add(new StackLayout
            {
                IsVisible = requestDescriptionE.IsVisible,
                Children =
                {
                    listView
                }
            }, 0, 2, 10, 12);

            details.Children.Add(new StackLayout
            {
                IsVisible = !requestDescriptionE.IsVisible,
                Children =
                {
                    listView
                }
            }, 0, 2, 10, 15);

            // Description title and text sit in rows 14 and 15, below the attribute area.
            details.Children.Add(new StackLayout
            {
                Children =
                {
                    requestDescription
                }
            }, 0, 2, 14, 15);

            details.Children.Add(new StackLayout
            {
                Children =
                {
                    requestDescriptionE
                }
            }, 0, 2, 15, 16);

            var frameAuthorizationDetails = new Frame
            {
                CornerRadius = 15,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = details
            };

            var cancel = new FlatButton { Text = "Cancelar autorização", TextColor = Color.FromHex("#FFFFFF"), BackgroundColor = Color.FromHex("#E14A55"), HeightRequest = 50, BorderRadius = 10 };

            var authorize = new FlatButton { Text = "Autorizar", TextColor = Color.FromHex("#FFFFFF"), BackgroundColor = Color.FromHex("#34A851"), HeightRequest = 50, BorderRadius = 10 };

            var doNotAuthorize = new FlatButton { Text = "Rejeitar", TextColor = Color.FromHex("#FFFFFF"), BackgroundColor = Color.FromHex("#E14A55"), HeightRequest = 50, BorderRadius = 10 };

            var gridWithCancelButton = new Grid()
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition{Width = new GridLength(0.5, GridUnitType.Star) },
                    new ColumnDefinition{Width = new GridLength(9, GridUnitType.Star)},
                    new ColumnDefinition{Width = new GridLength(0.5, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition()
                }
            };

            gridWithCancelButton.Children.Add(new StackLayout
            {
                Children =
                {
                    cancel
                }
            }, 1, 0);

            var gridWithButtons = new Grid()
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition{Width = new GridLength(4.75, GridUnitType.Star) },
                    new ColumnDefinition{Width = new GridLength(0.5, GridUnitType.Star)},
                    new ColumnDefinition{Width = new GridLength(4.75, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition()
                }
            };

            gridWithButtons.Children.Add(new StackLayout
            {
                Children =
                {
                    authorize
                }
            }, 0, 0);

            gridWithButtons.Children.Add(new StackLayout(), 1, 0);

            gridWithButtons.Children.Add(new StackLayout
            {
                Children =
                {
                    doNotAuthorize
                }
            }, 2, 0);

            // An ACTIVE authorization with no deadline flag shows no buttons here. Unlike the
            // default card, IsValid is not consulted.
            if (!authorization.IsReplyDeadlineExpired.HasValue && authorization.AuthorizationStatus.Code == "ACTIVE")
            {
                gridWithCancelButton.IsVisible = false;
                gridWithButtons.IsVisible = false;
            }
            else if (
                authorization.IsReplyDeadlineExpired.HasValue &&
                authorization.IsReplyDeadlineExpired.Value &&
                authorization.AuthorizationStatus.Code == "PENDING" ||
                authorization.AuthorizationStatus.Code == "REFUSED" ||
                authorization.AuthorizationStatus.Code == "REPLACED" ||
                authorization.AuthorizationStatus.Code == "CANCELLED_BY_OWNER" ||
                authorization.AuthorizationStatus.Code == "CANCELLED_BY_CONSUMER")
            {
                gridWithCancelButton.IsVisible = false;
                gridWithButtons.IsVisible = false;
            }
            else
            {
                gridWithCancelButton.IsVisible = false;
                gridWithButtons.IsVisible = true;
            }

            var cancelAndDoNotAuthorizeGrid = new Grid()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition()
                },
                RowDefinitions =
                {
                    new RowDefinition{Height = new GridLength(8, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(2, GridUnitType.Star)}
                }
            };

            cancelAndDoNotAuthorizeGrid.Children.Add(new StackLayout
            {
                Children =
                {
                    frameAuthorizationDetails
                }
            }, 0, 0);

            cancelAndDoNotAuthorizeGrid.Children.Add(
                new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    Children =
                    {
                        gridWithButtons,
                        gridWithCancelButton
                    }
                }, 0, 1);


            var stackView = new StackLayout
            {
                Padding = new Thickness(20, 10, 20, 0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    cancelAndDoNotAuthorizeGrid
                }
            };


            cancel.Command = new Command(() => AuthorizeCommand(authorization));
            // For QR authentications, authorize calls the service and opens the PIN popup on
            // SUCCESS or ERROR_CHANNEL_COMMUNICATION.
            authorize.Command = new Command(() => AuthorizeCommand(authorization));
            doNotAuthorize.Command = new Command(() => DoNotAuthorizeCommand(authorization));

            // Header views on top, then the card on the grey background.
            var buttonsStack = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = 0,
                Margin = 0,
                Children =
                {
                    _optionsImg,
                    _pageTitle,
                    new StackLayout
                    {
                        BackgroundColor = Color.FromHex("#F4F5F8"),
                        Children =
                        {
                            stackView
                        }
                    }
                }
            };

            return buttonsStack;
        }

        /// <summary>
        /// Builds a read-only list where each row is a label bound to the property named by
        /// dataType on the item. A wrong property name gives empty rows rather than an exception,
        /// since Xamarin bindings fail silently. Any item type works because the binding is
        /// resolved by path.
        /// </summary>
        private ListView BuildListView<T>(List<T> listType, string dataType)
        {
            var listView = new ListView
            {
                ItemsSource = listType,
                IsPullToRefreshEnabled = false,
                HasUnevenRows = true,
                VerticalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent,
                VerticalScrollBarVisibility = ScrollBarVisibility.Always,
                SeparatorVisibility = SeparatorVisibility.None,
                ItemTemplate = new DataTemplate(() =>
                {
                    var textCell = new Label()
                    {
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        TextColor = Color.FromHex("#3c5dbc")
                    };

                    // The binding resolves against each row's item, because ViewCell sets the item
                    // as the BindingContext of its view.
                    textCell.SetBinding(Label.TextProperty, dataType);

                    return new ViewCell { View = textCell };
                })
            };

            // Repeats the option already set in the initializer; layout behaviour is the same
            // either way.
            listView.VerticalOptions = LayoutOptions.FillAndExpand;

            // Clears the selection after each tap so no row stays highlighted and the same row can
            // be tapped again. Taps with no item are ignored.
            listView.ItemTapped += (sender, e) =>
            {
                if (e.Item == null) return;
                var list = (ListView)sender;
                list.SelectedItem = null;
            };

            return listView;
        }

        /// <summary>
        /// Turns every request into an AuxAuthorizationRequest row, shows the first five, and
        /// writes the "N de M resultados" text. Requires AuthorizationRequests to be non-null
        /// (foreach throws otherwise) and LabelNumberOfAuthorizationRequest to exist already. Each
        /// call resets paging to the first page.
        /// </summary>
        private ListView BuildListViewForAuthorizationRequest(Authorization authorization)
        {
            _listAuxAuthorizationRequest = new List<AuxAuthorizationRequest>();

            foreach (var authorizationRequest in authorization.AuthorizationRequests)
            {
                var auxAuthorizationRequest = new AuxAuthorizationRequest();
                // Requests without a description show "-".
                auxAuthorizationRequest.Description = authorizationRequest.RequestDescription != null ? authorizationRequest.RequestDescription : "-";
                // Requests without a response date show the authorization's creation date instead.
                auxAuthorizationRequest.Date = authorizationRequest.ResponseDate == null ? authorization.CreateDate : authorizationRequest.ResponseDate;
                _listAuxAuthorizationRequest.Add(auxAuthorizationRequest);
            }

            // min(count, 5). Example: 12 requests → 5, 3 requests → 3, 0 requests → 0, giving an
            // empty list and "0 de 0 resultados".
            _numberOfElements = authorization.AuthorizationRequests.Count() <= 5 ? authorization.AuthorizationRequests.Count() : 5;
            // Overwrites the label text that the caller set from the previous counter value, so
            // the label matches the list just built.
            LabelNumberOfAuthorizationRequest.Text = _numberOfElements.ToString() + " de " + _authorization.AuthorizationRequests.Count().ToString() + " resultados";

            // GetRange(0, n) copies the first n rows, so later changes to the full list do not
            // show until ItemsSource is replaced.
            ListViewForUtilizations = new ListView
            {
                ItemsSource = _listAuxAuthorizationRequest.GetRange(0, _numberOfElements),
                IsPullToRefreshEnabled = false,
                HasUnevenRows = true,
                VerticalScrollBarVisibility = ScrollBarVisibility.Always,
                SeparatorVisibility = SeparatorVisibility.None
            };

            ListViewForUtilizations.ItemTapped += (sender, e) =>
            {
                if (e.Item == null) return;
                var list = (ListView)sender;
                list.SelectedItem = null;
            };

            // Each row stacks the usage date title, the date, a gap, the description title, the
            // description and a gap, then a 1-unit absolute row holding the separator line.
            ListViewForUtilizations.ItemTemplate = new DataTemplate(() =>
            {

                //Create our grid and row/column definitions
                var separationLine = new BoxView
                {
                    HeightRequest = 1,
                    BackgroundColor = Color.FromHex("#F4F4F6"),
                    IsVisible = true
                };

                var titleDate = new Label
                {
                    Text = "Data de Utilização",
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    FontSize = 13,
                    TextColor = Color.FromHex("#808080")
                };


                var date = new Label
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    TextColor = Color.Black
                };
                // Binds to the Date property of AuxAuthorizationRequest, filled from ResponseDate
                // or CreateDate above.
                date.SetBinding(Label.TextProperty, "Date");

                var titleDescription = new Label
                {
                    Text = "Descrição do pedido de autorização",
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    FontSize = 13,
                    TextColor = Color.FromHex("#808080")
                };

                var description = new Label
                {
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    TextColor = Color.Black,
                    LineBreakMode = LineBreakMode.TailTruncation
                };
                // Long descriptions are cut at the end of the line, since the label uses tail
                // truncation.
                description.SetBinding(Label.TextProperty, "Description");

                var grid = new Grid()
                {
                    RowSpacing = 0,
                    ColumnSpacing = 0,
                    Padding = 0,
                    ColumnDefinitions =
                    {
                        new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star) }
                    },
                    RowDefinitions =
                    {
                        new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                        new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                        new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                        new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                        new RowDefinition{Height = new GridLength(2, GridUnitType.Star)},
                        new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                        new RowDefinition{Height = new GridLength(1, GridUnitType.Absolute)}
                    }
                };

                grid.Children.Add(new StackLayout
                {
                    Children =
                    {
                        titleDate
                    }
                }, 0, 0);

                grid.Children.Add(new StackLayout
                {
                    Children =
                    {
                        date
                    }
                }, 0, 1);

                grid.Children.Add(new StackLayout
                {
                    Children =
                    {
                        titleDescription
                    }
                }, 0, 3);

                grid.Children.Add(new StackLayout
                {
                    Children =
                    {
                        description
                    }
                }, 0, 4);

                grid.Children.Add(new StackLayout(), 0, 5);

                grid.Children.Add(new StackLayout
                {
                    Children =
                    {
                        separationLine
                    }
                }, 0, 6);

                return new ViewCell() { View = grid };
            });

            return ListViewForUtilizations;
        }

        /// <summary>
        /// Creates the app header and returns its views as a list of key/value pairs ("optionsImg",
        /// "pageTitle"). Callers loop over the list and copy the views into the header fields by
        /// key.
        /// </summary>
        private List<HeaderProperty> BuildHeader(string pageTitleByAuthorizationType)
        {
            var header = new AppHeader();

            var menuHamburguer = new TapGestureRecognizer();

            // Opens the side menu by casting the grandparent to MasterDetailPage. That only works
            // while this page sits in a NavigationPage inside a MasterDetailPage; otherwise the
            // cast or the parent access throws on tap.
            menuHamburguer.Tapped += (s, e) => {
                ((MasterDetailPage)(this).Parent.Parent).IsPresented = true;
            };

            header.hamburguerMenu.GestureRecognizers.Add(menuHamburguer);

            var optionsImg = header.EldeVanHeader(true, false);
            // The title text is supplied by the caller and differs by authorization type.
            var pageTitle = header.PageTitle(pageTitleByAuthorizationType, false);

            var parameters = new List<HeaderProperty>()
            {
                new HeaderProperty
                {
                    Key = "optionsImg",
                    Value = optionsImg
                },
                new HeaderProperty
                {
                    Key = "pageTitle",
                    Value = pageTitle
                }
            };

            return parameters;
        }

        /// <summary>
        /// Rebuilds the whole page every time it appears, for example after a popup closes, so the
        /// card reflects the current authorization state and the current time.
        /// </summary>
        protected override void OnAppearing()
        {
            Content = LayoutBuilder();
        }

        /// <summary>
        /// Sets the header views, builds the tab strip and the content grid, fires the Informação
        /// tab once, and returns the full page layout. The switch must run before the tab fires,
        /// because the phone and QR cards insert the header views.
        /// </summary>
        private View LayoutBuilder()
        {
            List<HeaderProperty> headerProperties;

            // PHONE_AUTHENT gets the title "Autenticação Telefone". QR_AUTHENT and every other
            // code get "Detalhe Autorização".
            switch (_authorization.InformationType.Code)
            {
                case "PHONE_AUTHENT":
                    headerProperties = BuildHeader("Autenticação Telefone");

                    foreach (var headerProperty in headerProperties)
                    {
                        if (headerProperty.Key == "optionsImg")
                        {
                            _optionsImg = headerProperty.Value;
                        }
                        else if (headerProperty.Key == "pageTitle")
                        {
                            _pageTitle = headerProperty.Value;
                        }
                    }
                    break;

                case "QR_AUTHENT":
                    headerProperties = BuildHeader("Detalhe Autorização");

                    foreach (var headerProperty in headerProperties)
                    {
                        if (headerProperty.Key == "optionsImg")
                        {
                            _optionsImg = headerProperty.Value;
                        }
                        else if (headerProperty.Key == "pageTitle")
                        {
                            _pageTitle = headerProperty.Value;
                        }
                    }

                    break;

                default:
                    var headerPropertiesDefault = BuildHeader("Detalhe Autorização");

                    foreach (var headerProperty in headerPropertiesDefault)
                    {
                        if (headerProperty.Key == "optionsImg")
                        {
                            _optionsImg = headerProperty.Value;
                        }
                        else if (headerProperty.Key == "pageTitle")
                        {
                            _pageTitle = headerProperty.Value;
                        }
                    }
                    break;
            }



            // Tab buttons. Each one's Clicked handler swaps the content of _stackView and moves
            // the coloured bar.
            var infoTitle = new FlatButton()
            {
                Text = "Informação",
                FontSize = 14,
                TextColor = Color.FromHex("#000000"),
                FontAttributes = FontAttributes.Bold,
                BackgroundColor = Color.FromHex("#FFFFFF"),
                BorderColor = Color.FromHex("#E6E7E8"),
                BorderWidth = 1,
                BorderRadius = 1
            };

            // Both bars are created before the handlers run, because each handler sets their
            // IsVisible. Informação starts selected.
            InfoSeparationLine = new BoxView
            {
                HeightRequest = 6,
                BackgroundColor = Color.FromHex("#3c5dbc"),
                IsVisible = true
            };

            var utilizationTitle = new FlatButton()
            {
                Text = "Utilizações",
                FontSize = 14,
                TextColor = Color.FromHex("#000000"),
                FontAttributes = FontAttributes.Bold,
                BackgroundColor = Color.FromHex("#FFFFFF"),
                BorderColor = Color.FromHex("#E6E7E8"),
                BorderWidth = 1,
                BorderRadius = 1
            };

            UtilizationSeparationLine = new BoxView
            {
                HeightRequest = 6,
                BackgroundColor = Color.FromHex("#3c5dbc"),
                IsVisible = false
            };

            // Handlers are attached before SendClicked. SendClicked raises Clicked now, so
            // _stackView already holds the Informação content when the layout is returned.
            infoTitle.Clicked += InfoAuthorizationsButton;
            utilizationTitle.Clicked += UtilizationOfAuthorizationsButton;
            infoTitle.SendClicked();

            // Row weights 0.8 : 0.2 : 9 give the tab buttons 8%, the bars 2% and the content 90%
            // of the grid height.
            var grid = new Grid()
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition{Height = new GridLength(0.8, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(0.2, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(9, GridUnitType.Star)}
                }
            };

            // Phone and QR authentications have no Utilizações tab; the Informação button and its
            // bar span both columns.
            if (_authorization.InformationType.Code.Equals("PHONE_AUTHENT")
                || _authorization.InformationType.Code.Equals("QR_AUTHENT"))
            {
                grid.Children.Add(new StackLayout
                {
                    Children =
                    {
                        infoTitle
                    }
                }, 0, 2, 0, 1);

                grid.Children.Add(new StackLayout
                {
                    Children =
                    {
                        InfoSeparationLine
                    }
                }, 0, 2, 1, 2);
            }
            else
            {
                // Other types get two half-width tabs, Informação on the left and Utilizações on
                // the right, each with its bar in the row below.
                grid.Children.Add(new StackLayout
                {
                    Children =
                    {
                        infoTitle
                    }
                }, 0, 0);

                grid.Children.Add(new StackLayout
                {
                    Children =
                    {
                        InfoSeparationLine
                    }
                }, 0, 1);

                grid.Children.Add(new StackLayout
                {
                    Children =
                    {
                        utilizationTitle
                    }
                }, 1, 0);

                grid.Children.Add(new StackLayout
                {
                    Children =
                    {
                        UtilizationSeparationLine
                    }
                }, 1, 1);

            }


            // The shared content area spans both columns of the last row. Tab clicks refill it
            // without rebuilding this grid.
            grid.Children.Add(_stackView, 0, 2, 2, 3);

            // The blue background shows behind the header, and the inner stack gives the content
            // its grey background.
            var buttonsStack = new StackLayout
            {
                Spacing = 0,
                BackgroundColor = Color.FromHex("#3c5dbc"),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = 0,
                Margin = 0,
                Children =
                {
                    _optionsImg,
                    _pageTitle,
                    new StackLayout
                    {
                        BackgroundColor = Color.FromHex("#F4F5F8"),
                        Children =
                        {
                            grid
                        }
                    }
                }
            };


            //ios adjust
            if (Device.RuntimePlatform == Device.iOS)
            {
                // Reads the iOS safe-area insets. Thickness is a struct, so adding 20 to Top
                // changes only this local copy before it is applied as padding.
                var safeInsets = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(this.On<iOS>());
                safeInsets.Top += 20;
                buttonsStack.Padding = safeInsets;
            }

            return buttonsStack;
        }

        /// <summary>
        /// Switches to the Utilizações tab: clears the content area, moves the bar, and builds a
        /// framed, scrollable request list with a count label, close icon and a more-results
        /// button.
        /// </summary>
        private void UtilizationOfAuthorizationsButton(object sender, EventArgs e)
        {
            _stackView.Children.Clear();
            InfoSeparationLine.IsVisible = false;
            UtilizationSeparationLine.IsVisible = true;

            var scrollView = new ScrollView
            {
                Orientation = ScrollOrientation.Both,
                VerticalOptions = LayoutOptions.Center,
                Padding = 0,
                Margin = 0
            };

            // The label is created before BuildListViewForAuthorizationRequest runs, because that
            // method writes its Text. Its initial text uses the counter left from any earlier
            // visit and is corrected by that call.
            LabelNumberOfAuthorizationRequest = new Label { Text = _numberOfElements.ToString() + " de " + _authorization.AuthorizationRequests.Count().ToString() + " resultados" };
            var closeBackButton = new Image
            {
                Scale = 1,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.End,
                Source = "closeButton"
            };

            // The close icon navigates back to the pending authorizations list like the one on the
            // cards.
            closeBackButton.GestureRecognizers.Add(GetTapGestureRecognizer(_authorization));

            var separationLine1 = new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.FromHex("#F4F4F6")
            };

            // Row weights 1 : 0.5 : 8.5 split the 350-unit frame into roughly 35, 17.5 and 297.5
            // units for the count row, the separator and the list.
            var gridOne = new Grid()
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition{Height = new GridLength(1, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(0.5, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(8.5, GridUnitType.Star)},
                }
            };

            gridOne.Children.Add(new StackLayout
            {
                Children =
                {
                    LabelNumberOfAuthorizationRequest
                }
            }, 0, 0);

            gridOne.Children.Add(new StackLayout
            {
                Children =
                {
                    closeBackButton
                }
            }, 1, 0);

            gridOne.Children.Add(new StackLayout
            {
                Children =
                {
                    separationLine1
                }
            }, 0, 2, 1, 2);

            // Builds the list here, which also resets _numberOfElements to at most five. The
            // button below reads that new value.
            gridOne.Children.Add(new StackLayout
            {
                Children =
                {
                    BuildListViewForAuthorizationRequest(_authorization)
                }
            }, 0, 2, 2, 3);

            // The fixed height of 350 keeps the card the same size whatever the number of rows,
            // and the list scrolls inside it.
            var gridFrame = new Frame
            {
                CornerRadius = 15,
                IsClippedToBounds = true,
                HasShadow = false,
                Margin = new Thickness(20, 10, 20, 0),
                Content = gridOne,
                HeightRequest = 350,
                VerticalOptions = LayoutOptions.Center
            };

            // Visible only when more requests exist than are shown. Visibility is computed once
            // here, so after the last page the button stays and tapping it does nothing.
            var buttonSeeMoreResults = new FlatButton
            {
                Text = "Mais Resultados",
                TextColor = Color.FromHex("#FFFFFF"),
                BackgroundColor = Color.FromHex("#3c5dbc"),
                HeightRequest = 50,
                BorderRadius = 10,
                Margin = new Thickness(20, 0, 20, 0),
                Command = new Command(MoreResultsCommand),
                IsVisible = _numberOfElements < _authorization.AuthorizationRequests.ToList().Count()
            };


            // Weights 8.7 : 0.2 : 1.1 give the scroll area 87% and the button 11% of the height.
            var grid = new Grid()
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = 0,
                ColumnDefinitions =
                {
                    new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star) }
                },
                RowDefinitions =
                {
                    new RowDefinition{Height = new GridLength(8.7, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(0.2, GridUnitType.Star)},
                    new RowDefinition{Height = new GridLength(1.1, GridUnitType.Star)}
                }
            };

            scrollView.Content = gridFrame;
           
            grid.Children.Add(scrollView, 0, 0);

            grid.Children.Add(new StackLayout
            {
                Children =
                {
                    buttonSeeMoreResults
                }
            }, 0, 2);


            // The content area was cleared at the start of this handler, so this grid is its only
            // child.
            _stackView.Children.Add(grid);

        }

        /// <summary>
        /// Shows up to five more requests by widening the slice of the prepared rows. When
        /// everything is already shown it does nothing.
        /// </summary>
        private void MoreResultsCommand(object obj)
        {
            if (_numberOfElements < _authorization.AuthorizationRequests.ToList().Count())
            {
                // Step is min(5, remaining). Example with 12 requests: 5 shown → remaining 7 →
                // step 5 → 10 shown; next tap → remaining 2 → step 2 → 12 shown.
                var numberOfElementsToUpdate = _authorization.AuthorizationRequests.ToList().Count() - _numberOfElements < 5 ? _authorization.AuthorizationRequests.ToList().Count() - _numberOfElements : 5;
                // The += inside the call updates the counter before GetRange reads it, so the new
                // slice and the label below use the same count.
                ListViewForUtilizations.ItemsSource = _listAuxAuthorizationRequest.GetRange(0, _numberOfElements += numberOfElementsToUpdate);
                // Shows the count just applied against the total, such as "10 de 12 resultados".
                LabelNumberOfAuthorizationRequest.Text = _numberOfElements.ToString() + " de " + _authorization.AuthorizationRequests.Count().ToString() + " resultados";
            }
        }

        /// <summary>
        /// Switches to the Informação tab: clears the content area, moves the bar, and builds the
        /// card for the authorization type.
        /// </summary>
        private void InfoAuthorizationsButton(object sender, EventArgs e)
        {
            _stackView.Children.Clear();
            InfoSeparationLine.IsVisible = true;
            UtilizationSeparationLine.IsVisible = false;

            var mainStack = new StackLayout();

            // PHONE_AUTHENT and QR_AUTHENT have their own cards; every other code uses the default
            // card.
            switch (_authorization.InformationType.Code)
            {
                case "PHONE_AUTHENT":
                    mainStack = ActiveOrPendingTelephoneAuthorizationsLayoutBuilder(_authorization);
                    break;

                case "QR_AUTHENT":
                    mainStack = ActiveOrPendingQRAuthorizationsLayoutBuilder(_authorization);
                    break;

                default:
                    mainStack = ActiveOrPendingAuthorizationsLayoutBuilder(_authorization);
                    break;

            }



            // Wraps the card in a blue outer stack with a grey inner background, matching the page
            // frame.
            var buttonsStack = new StackLayout
            {
                Spacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Vertical,
                Padding = 0,
                Margin = 0,
                BackgroundColor = Color.FromHex("#3c5dbc"),
                Children =
                {
                    new StackLayout
                    {
                        BackgroundColor = Color.FromHex("#F4F5F8"),
                        Children =
                        {
                            mainStack
                        }
                    }
                }
            };
            _stackView.Children.Add(buttonsStack);
        }

        /// <summary>
        /// Turns a picked date into "yyyy-MM-dd HH:mm" text. When the picked day is today the time
        /// becomes 23:59, the end of the day; for any other day it uses the current hour and
        /// minute.
        /// </summary>
        private string FormatExpirationDate(DatePicker datePicker)
        {
            if (datePicker.Date == DateTime.Today)
            {
                return datePicker.Date.ToString("yyyy-MM-dd") + " 23:59";
            }

            return datePicker.Date.ToString("yyyy-MM-dd") + " " + DateTime.Now.ToString("HH:mm");
        }

        /// <summary>
        /// Fixed display names for attribute types whose authorization carries no attributes. Each
        /// broader type adds to the one before it: ALL_ATTRIBUTES gives 10 names,
        /// ALL_ATTRIBUTES_NATIONAL 12 and PERSONAL_ATTRIBUTES 14. Any other code gives an empty
        /// list.
        /// </summary>
        private List<Attribute> GetListOfAttributes(string type)
        {
            var listToReturn = new List<Attribute>();

            // The ten base names shared by all three types.
            if (type == $"{EnumNormalAuthorizationType.ALL_ATTRIBUTES}"
                || type == $"{EnumNormalAuthorizationType.ALL_ATTRIBUTES_NATIONAL}"
                || type == $"{EnumNormalAuthorizationType.PERSONAL_ATTRIBUTES}")
            {
                listToReturn.Add(new Attribute() { AttributeName = "Foto" });
                listToReturn.Add(new Attribute() { AttributeName = "Nome Próprio + Apelido" });
                listToReturn.Add(new Attribute() { AttributeName = "Data de Nascimento" });
                listToReturn.Add(new Attribute() { AttributeName = "Morada" });
                listToReturn.Add(new Attribute() { AttributeName = "Nacionalidade" });
                listToReturn.Add(new Attribute() { AttributeName = "Sexo" });
                listToReturn.Add(new Attribute() { AttributeName = "Identificação Fiscal" });
                listToReturn.Add(new Attribute() { AttributeName = "Data de Validade" });
                listToReturn.Add(new Attribute() { AttributeName = "Nº de Documento" });
                listToReturn.Add(new Attribute() { AttributeName = "Assinatura" });
            }

            // Employment names, added for the national and personal types only.
            if (type == $"{EnumNormalAuthorizationType.ALL_ATTRIBUTES_NATIONAL}"
                || type == $"{EnumNormalAuthorizationType.PERSONAL_ATTRIBUTES}")
            {
                listToReturn.Add(new Attribute() { AttributeName = "Situação Profissional" });
                listToReturn.Add(new Attribute() { AttributeName = "Nome Entidade Empregadora" });
            }

            // Contact names, added for the personal type only.
            if (type == $"{EnumNormalAuthorizationType.PERSONAL_ATTRIBUTES}")
            {
                listToReturn.Add(new Attribute() { AttributeName = "Contacto Telefónico" });
                listToReturn.Add(new Attribute() { AttributeName = "Email" });
            }

            return listToReturn;
        }

        /// <summary>
        /// async void, so the caller cannot await it or see its exceptions. Phone authentications
        /// go straight to the PIN popup; the other types first ask the service to accept, with the
        /// authorization's own Validity, and open the popup only on an accepted result code.
        /// </summary>
        private async void AuthorizeCommand(Authorization authorization)
        {
            // For phone authentications the PIN popup is opened with no service call here;
            // acceptance is left to that popup, which receives true.
            if (authorization.InformationType.Code == "PHONE_AUTHENT")
            {
                //IS TELEPHONE AUTHORIZATION
                await Navigation.PushPopupAsync(new TransparentPopupPinConfirmationPage(authorization, true));
            }
            else if (authorization.InformationType.Code == "QR_AUTHENT")
            {
                //IS QR  AUTHORIZATION
                var serviceResult = await _authorizationServiceBc.ManagePendingAuthorization(authorization, true, authorization.Validity, UnauthorizedAction);

                // A null result leads to no popup and no alert; any handling is left to the
                // service and the UnauthorizedAction callback.
                if (serviceResult != null)
                {
                    // For QR, ERROR_CHANNEL_COMMUNICATION counts as success as well, and the PIN
                    // popup opens.
                    if (serviceResult.Result.Code == "SUCCESS" || serviceResult.Result.Code == "ERROR_CHANNEL_COMMUNICATION")
                    {
                        await Navigation.PushPopupAsync(new TransparentPopupPinConfirmationPage(authorization, true));
                    }
                    else
                    {
                        // The QR failure alert includes the result code so it can be told apart.
                        await DisplayAlert("Informação", "Não foi possível aceitar a autorização, tente novamente. Error Code: " + serviceResult.Result.Code, "OK");
                    }
                }
            }
            else
            {
                // Other types open the PIN popup only on SUCCESS.
                var serviceResult = await _authorizationServiceBc.ManagePendingAuthorization(authorization, true, authorization.Validity, UnauthorizedAction);

                if (serviceResult != null)
                {
                    if (serviceResult.Result.Code == "SUCCESS")
                    {
                        await Navigation.PushPopupAsync(new TransparentPopupPinConfirmationPage(authorization, true));
                    }
                    else
                    {
                        await DisplayAlert("Informação", "Não foi possível aceitar a autorização, tente novamente.", "OK");
                    }
                }
            }
        }

        /// <summary>
        /// Asks the service to cancel the authorization and shows a success popup when the result
        /// code is CANCELLED. A null result does nothing visible here.
        /// </summary>
        private async void CancelCommand(Authorization authorization)
        {
            var serviceResult = await _authorizationServiceBc.CancelAuthorization(authorization, UnauthorizedAction);

            if (serviceResult != null)
            {
                // Cancellation reports success with CANCELLED, not SUCCESS as the manage calls do.
                if (serviceResult.Result.Code == "CANCELLED")
                {
                    await Navigation.PushPopupAsync(new TransparentPopupSuccessPage($"Cancelou a sua autorização com sucesso.", false));
                }
                else
                {
                    await DisplayAlert("Informação", $"Não foi possível cancelar a autorização, tente novamente.", "OK");
                }
            }
        }

        /// <summary>
        /// Rejects through the same service call as accept, with false. Each type then shows its
        /// own confirmation: a success popup for phone, a QR success popup for QR, and the PIN
        /// popup with false for the others.
        /// </summary>
        private async void DoNotAuthorizeCommand(Authorization authorization)
        {
            if (authorization.InformationType.Code == "PHONE_AUTHENT")
            {
                var serviceResult = await _authorizationServiceBc.ManagePendingAuthorization(authorization, false, authorization.Validity, UnauthorizedAction);

                if (serviceResult != null)
                {
                    if (serviceResult.Result.Code == "SUCCESS")
                    {
                        // A phone rejection is confirmed with a plain success popup, without PIN
                        // entry.
                        await Navigation.PushPopupAsync(new TransparentPopupSuccessPage("Rejeitou a autorização com sucesso", false));
                    }
                    else
                    {
                        DisplayAlert("Informação", "Não foi possível rejeitar a autorização, tente novamente.", "OK");
                    }
                }
            }
            else if (authorization.InformationType.Code == "QR_AUTHENT")
            {
                var serviceResult = await _authorizationServiceBc.ManagePendingAuthorization(authorization, false, authorization.Validity, UnauthorizedAction);

                if (serviceResult != null)
                {
                    if (serviceResult.Result.Code == "SUCCESS")
                    {
                        // A QR rejection uses the QR-specific success popup.
                        await Navigation.PushPopupAsync(new TransparentPopupQrSuccessPage("Rejeitou a autenticação com sucesso"));
                    }
                    else
                    {
                        DisplayAlert("Informação", "Não foi possível rejeitar a autenticação, tente novamente.", "OK");
                    }
                }
            }
            else
            {
                var serviceResult = await _authorizationServiceBc.ManagePendingAuthorization(authorization, false, authorization.Validity, UnauthorizedAction);

                if (serviceResult != null)
                {
                    if (serviceResult.Result.Code == "SUCCESS")
                    {
                        // Other types still go through the PIN popup, with false marking it as a
                        // rejection.
                        await Navigation.PushPopupAsync(new TransparentPopupPinConfirmationPage(authorization, false));
                    }
                    else
                    {
                        await DisplayAlert("Informação", "Não foi possível rejeitar a autorização, tente novamente.", "OK");
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the default back behaviour. Returning true always consumes the press. When no
        /// modal screen is up, it goes to the pending authorizations list; otherwise the press is
        /// ignored.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (!App.IsModalScreenUp)
            {
                if (Device.RuntimePlatform == Device.Android)
                {
                    // On Android the current modal page is popped first, and that pop is not
                    // awaited.
                    Application.Current.MainPage.Navigation.PopModalAsync();
                }
                // The flag tells the list page whether to show pending authorizations or the
                // others.
                var isPendingAuthorization = _authorizationServiceBc.IsPendingAuthorization(_authorization);

                Navigation.PushModalAsync(new MasterDetailPage
                {
                    Master = new MasterPage(),
                    Detail = new NavigationPage(new PendingAuthorizationsPage(isPendingAuthorization)),
                    IsPresented = false,
                    IsGestureEnabled = true
                });
            }
            return true;
        }

        /// <summary>
        /// Passed to every service call. A "401" code wipes stored credentials and the session and
        /// sends the user to registration with the side-menu gesture disabled. Any other code shows
        /// the message and returns to the matching authorizations list.
        /// </summary>
        private async void UnauthorizedAction(Result result)
        {
            // Interpolating the integer yields "401", so the code is compared as text.
            if (result.Code == $"{401}")
            {
                // Deletes credentials only when they exist, so a missing store is not touched.
                if (CredentialServiceBc.DoCredentialsExist())
                {
                    CredentialServiceBc.DeleteCredentials();
                }

                // A fresh SessionBc clears all session data; the _sessionBc field is not used
                // here.
                new SessionBc().DeleteAll();

                MasterDetailPage masterDetailPage = new MasterDetailPage
                {
                    Master = new MasterPage(),
                    Detail = new NavigationPage(new Registration()),
                    IsPresented = false,
                    IsGestureEnabled = false,
                };



                await this.Navigation.PushModalAsync(masterDetailPage);
            }
            else
            {
                // The alert is awaited before navigating, so the user sees the message first.
                await DisplayAlert("Informação", result.Message, "OK");

                // Same pending check as the close action, deciding which list page to open.
                if (_authorizationServiceBc.IsPendingAuthorization(_authorization))
                {
                    MasterDetailPage masterDetailPage = new MasterDetailPage
                    {
                        Master = new MasterPage(),
                        Detail = new NavigationPage(new PendingAuthorizationsPage(true)),
                        IsPresented = false,
                        IsGestureEnabled = true,

                    };

                    await this.Navigation.PushModalAsync(masterDetailPage);
                }
                else
                {

                    MasterDetailPage masterDetailPage = new MasterDetailPage
                    {
                        Master = new MasterPage(),
                        Detail = new NavigationPage(new PendingAuthorizationsPage(false)),
                        IsGestureEnabled = true,
                    };

                    await this.Navigation.PushModalAsync(masterDetailPage);

                }
            }
        }

        /// <summary>
        /// Builds the tap handler for the close icons. It returns to the pending authorizations
        /// list, choosing the pending or non-pending view from the authorization's current state.
        /// </summary>
        private TapGestureRecognizer GetTapGestureRecognizer(Authorization authorization)
        {
            var close = new TapGestureRecognizer();

            close.Tapped += (s, e) => {
                if (Device.RuntimePlatform == Device.Android)
                {
                    // On Android the current modal is popped first; on other platforms the new
                    // page is pushed on top.
                    Navigation.PopModalAsync();
                }
                // Evaluated at tap time, so the choice reflects the authorization's state when the
                // icon is tapped, not when the card was built.
                var isPendingAuthorization = _authorizationServiceBc.IsPendingAuthorization(authorization);

                if (isPendingAuthorization)
                {
                    MasterDetailPage masterDetailPage = new MasterDetailPage
                    {
                        Master = new MasterPage(),
                        Detail = new NavigationPage(new PendingAuthorizationsPage(true)),
                        IsPresented = false,
                        IsGestureEnabled = true
                    };

                    Navigation.PushModalAsync(masterDetailPage, true);
                }
                else
                {
                    MasterDetailPage masterDetailPage = new MasterDetailPage
                    {
                        Master = new MasterPage(),
                        Detail = new NavigationPage(new PendingAuthorizationsPage(false)),
                        IsGestureEnabled = true
                    };

                    Navigation.PushModalAsync(masterDetailPage, true);
                }
            };

            return close;
        }

        /// <summary>
        /// Key/value pair used only to hand the header views from BuildHeader to its callers.
        /// </summary>
        private class HeaderProperty
        {
            public string Key { get; set; }
            public View Value { get; set; }
        }
    }
}
