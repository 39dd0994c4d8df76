/*
 * Holds one record of store-wide configuration as a change-notifying entity. Most private fields
 * are exposed through a property whose setter writes the new value and announces the property's
 * name through BindableModel's OnPropertyChanged, but only when the value actually differs.
 * Data-annotation attributes shape what is stored: NotMapped properties stay on the in-memory
 * object, MaxLength byte arrays carry image bytes, and ForeignKey pairs nullable Id properties
 * with PaymentType navigation properties. A few members are derived from others: the image Display
 * getters, IsWhiteLabel and IsCardMachineEnabled. Two flags reset each other. Equality, hashing
 * and ToString rest on Id alone, and two static events report changes to the open-by-default
 * flags.
 */
using Common.MVVM;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Common;
using System.Drawing;

namespace Data.Entities
{
    /// <summary>
    /// Setting is both a change-notifying model, through BindableModel, and
    /// IEquatable&lt;Setting&gt;. Collections and lookups therefore treat two instances with the
    /// same Id as the same setting, whatever their other values are.
    /// </summary>
    public class Setting : BindableModel, IEquatable<Setting>
    {
        /// <summary>
        /// The body is empty, so every non-default starting value comes from the field initializers
        /// below. Those initializers run before the constructor body, so a newly built Setting
        /// already has, for example, AdsMinsDuration 1, ChangeScreenTime 10 and PreBookTime 60.
        /// </summary>
        public Setting()
        {

        }

        #region Backing Variables
        /// <summary>
        /// Backing fields without an initializer start at the type default: false for bool, 0 for
        /// int and double, null for strings, byte arrays and PaymentType, and the zero value for
        /// each enum. Only the fields with an explicit initializer differ from that on a new
        /// instance.
        /// </summary>
        private string _AdsText;
        private bool _IsAdsActive;
        private bool _IsAdsMins;
        private bool _IsEatInReportEnable;
        private bool _IsAdsHours;
        private bool _IsGetOrdersTimerOn;
        private bool _IsRemotePrinting;
        private bool _IsAdsDays;
        /// <summary>
        /// The three ad duration fields start at 1 instead of 0. Their setters perform no range
        /// check, so zero or negative numbers are stored and announced exactly as given.
        /// </summary>
        private int _AdsMinsDuration = 1;
        private int _AdsHoursDuration = 1;
        private int _AdsDaysDuration = 1;
        private bool _EnableEvoReceiptData;
        private bool _IsKioskMainScreenContentEnabled;
        private bool _IsDispatchEnabled;
        private bool _IsFloatCountEnabled;
        /// <summary>
        /// This flag starts as true, while the vertical counterpart on the next line starts as
        /// false. Nothing in this class links the two, so both can be true, or both false, if
        /// callers set them that way.
        /// </summary>
        private bool _IsHorizontalSelfOrderingEnabled = true;
        private bool _IsVerticalSelfOrderingEnabled;
        /// <summary>
        /// Double fields such as this one are compared with != in their setters, which is exact
        /// binary equality. 0.1 + 0.2 and 0.3 therefore count as different values, and assigning
        /// one after the other raises a change notice.
        /// </summary>
        private double _ServiceChargesVat;
        private bool _PaymentAmountOnKichenReceipt;
        /// <summary>
        /// This flag and _OptimizeQueries on the next line start as true. A fresh instance has them
        /// switched on before any other value is assigned.
        /// </summary>
        private bool _ShowOrderInfoOnCustomerFacingScreen = true;
        private bool _OptimizeQueries = true;
        private string _EmailAddress;
        /// <summary>
        /// Starts at 0 like every other int without an initializer; no unit or bound is applied to
        /// it in this class.
        /// </summary>
        private int _SelfCheckoutOrderDetailScreenTime;
        private bool _IsMarketmanEnabled;
        /// <summary>
        /// The Marketman, Workforce, Vivawallet, Worldpay, PaymentSense and PAX connection fields
        /// are plain strings on this object. They pass through the same change-notifying setters as
        /// any other text, with no format or length check.
        /// </summary>
        private string _MarketmanApiKey;
        private string _MarketmanApiPassword;
        private string _MarketmanBuyerGuid;
        private bool _IsWorkforceEnabled;
        private string _WorkforceUserName;
        private string _WorkforcePassword;
        private double _VivawalletIsvPercentage;
        private string _VivawalletIP;
        private string _VivawalletClientSecret;
        private string _VivawalletSourceCode;
        private bool _IsVivawalletEnabled;
        private bool _AllowAzpiralMobileIdentifier;
        private bool _IsAzpiralEnabled;
        /// <summary>
        /// The shop id is an int starting at 0; nothing here distinguishes an unset id from a real
        /// value of 0.
        /// </summary>
        private int _AzpiralShopId;
        private bool _IsWorldpayEnabled;
        private string _WorldpayIP;
        private string _WorldpayUserId;
        private string _WorldpayPassword;
        private string _WorldpayCountryId;
        private string _WorldpayStoreId;
        private string _WorldpayManagerPin;
        private bool _ShowTakeawayOnSelfCheckout;
        private bool _SubMenuItemWithDescription;
        private bool _ShowEatInOnSelfCheckout;
        private bool _EnableUpsellProduct;
        /// <summary>
        /// The upsell heading, the four order-type labels and the company name start with fixed
        /// text. Screens bound to them show that text until a caller assigns another value.
        /// </summary>
        private string _UpsellProductScreenHeading = "Offers";
        private bool _ShowCardOnSelfCheckout;
        private bool _ShowCashOnSelfCheckout;
        /// <summary>
        /// The promotion image mode starts at UniformToFill rather than at the enum's zero value.
        /// </summary>
        private PictureModeEnum _PromotionImageMode = PictureModeEnum.UniformToFill;
        private bool _PromptMenuSelectOnSelfCheckout;
        private bool _OverrideAddOnTileSize;
        private bool _OverrideProductTileSize;
        private string _CustomerID;
        private bool _ShowAddOnInTabs;
        private string _TakeAwayLabel = "Take-Away";
        private string _DeliveryLabel = "Delivery";
        private string _CollectionLabel = "Collection";
        private string _EatInLabel = "Eat-In";
        private string _CompanyName = "Contoso Tills";
        /// <summary>
        /// This field and _GroupOrderItems are kept mutually exclusive only by their property
        /// setters, not at field level. Code that writes the fields directly bypasses that rule.
        /// </summary>
        private bool _AskForCustomerNameIndividually;
        private bool _GroupOrderItems;
        private bool _IsEatInMainReceiptOnNotPaid;
        private LabelSizeEnum _LabelSize;
        private OrderReceiptSizeEnum _OrderReceiptSize;
        private KitchenReceiptSizeEnum _KitchenReceiptSize;
        private bool _IsEditMode;
        private bool _AutoLogoutAfterOrder;
        /// <summary>
        /// The three payment-screen flags start as true, as does _PromptOnCall. A new Setting
        /// therefore has each of them switched on until a caller turns it off.
        /// </summary>
        private bool _ShowDeliveryPaymentScreen = true;
        private bool _ShowCollectionPaymentScreen = true;
        private bool _ShowEatInPaymentScreen = true;
        private bool _PromptOnTableClose;
        private bool _PromptOnCall = true;
        private bool _AskForNumberOfPeople;
        private bool _AskForCustomerName;
        private bool _IsOrderPrepareStatusScreenEnabled;
        private bool _IsKitchenStatusScreenEnabled;
        private bool _IsDispatchScreenEnabled;
        private string _NotificationPrinter;
        private string _SecondNotificationPrinter;
        /// <summary>
        /// The four fixed-service-charge flags are explicitly initialised to false, which matches
        /// the bool default. Each paired service-charge value double starts at 0.
        /// </summary>
        private bool _IsEatInFixedServiceCharges = false;
        private OrderLayoutEnum _OrderLayout;
        private double _EatInServiceChargesValue;
        private bool _IsCollectionFixedServiceCharges = false;
        private double _CollectionServiceChargesValue;
        private bool _IsDeliveryFixedServiceCharges = false;
        private double _DeliveryServiceChargesValue;
        private bool _IsTakeawayFixedServiceCharges = false;
        private double _TakeawayServiceChargesValue;
        private bool _EnableTables;
        private double _CategoryTileSize;
        /// <summary>
        /// API key fields are stored as plain strings with no validation; an empty or null key is
        /// kept as given.
        /// </summary>
        private string _SentinelApiKey;
        private string _GoogleMapApiKey;
        /// <summary>
        /// Id is the only input to Equals, GetHashCode and ToString.
        /// </summary>
        private int _Id;
        private string _StoreName;
        private bool _HidePrintedAt;
        private string _StorePhoneNumber;
        private string _StoreAddress;
        private int _TakeAwayWantedTime;
        private int _CollectionWantedTime;
        private int _DeliveryWantedTime;
        private DeliveryChargeTypeEnum _DeliveryChargeType;
        private double _DeliveryChargeFixedAmount;
        private bool _IsCustomerFacingScreenEnabled;
        private string _Ticker;
        private bool _IsUpdateAllKitchenScreens;
        private PaymentType _DefaultDeliveryPaymentType;
        private PaymentType _DefaultCollectionPaymentType;
        private PaymentType _DefaultEatInPaymentType;
        private string _DefaultPrinter;
        private bool _OpenEatInByDefault;
        /// <summary>
        /// This is a static event, so it belongs to the type rather than to an instance. One
        /// subscription hears changes made on every Setting object. Handlers receive no arguments
        /// that identify which instance changed or what the new value is.
        /// </summary>
        public static event GlobalEntities.MyEventHandler OpenEatInByDefaultChanged;
        /// <summary>
        /// Raises OpenEatInByDefaultChanged only when at least one handler is attached.
        /// </summary>
        static void OpenEatInByDefault_Changed()
        {
            // With no subscribers the event is null, and this check makes the call do nothing
            // instead of throwing a NullReferenceException.
            if (OpenEatInByDefaultChanged != null)
                OpenEatInByDefaultChanged();
        }

        /// <summary>
        /// Mirrors the eat-in pair above: a private flag, a static no-argument event shared by all
        /// instances, and a helper that raises the event when anyone is listening.
        /// </summary>
        private bool _OpenTakeAwayByDefault;
        public static event GlobalEntities.MyEventHandler OpenTakeAwayByDefaultChanged;
        static void OpenTakeAwayByDefault_Changed()
        {
            if (OpenTakeAwayByDefaultChanged != null)
                OpenTakeAwayByDefaultChanged();
        }

        private string _KitchenPrinter;
        private bool _PrintOrderReceiptInKitchen;
        private string _LabelPrinter;
        private int _DeliveryReceipts;
        private int _CollectionReceipts;
        private int _EatInReceipts;
        private KitchenLabelGroupOnEnum _KitchenLabelGroupOn;
        private LabelGroupOnEnum _LabelGroupOn;
        private string _IdemPort;
        private string _CdiPort;
        private int _TakeAwayReceipts;
        private bool _PrintOrderToken;
        private bool _KitchenReceiptConfirmationOnEdit;
        /// <summary>
        /// Image fields hold raw bytes. Each one has a matching Display property that converts the
        /// bytes on every read rather than keeping a converted copy.
        /// </summary>
        private byte[] _StoreLogo;
        private byte[] _SelfCheckoutBackground;
        private byte[] _SelfCheckoutAdsPoster;
        private byte[] _SelfCheckout2ndAdsPoster;
        private byte[] _SelfCheckoutLogo;
        private byte[] _CompanyLogo;
        private bool _IsShiftEnabled;
        /// <summary>
        /// ChangeScreenTime starts at 10, _NoShowTime at 20 and _PreBookTime at 60 on a new
        /// instance, and no setter limits their range.
        /// </summary>
        private int _ChangeScreenTime = 10;
        private double _TakeawayDiscount;
        private double _DeliveryDiscount;
        private double _CollectionDiscount;
        private double _EatInDiscount;
        private int _NoShowTime = 20;
        private int _PreBookTime = 60;
        private int _TotalNumberOfPeople;
        /// <summary>
        /// Most Z report visibility flags start as true, but _IsTotalDiscountSaleOnZReportVisible
        /// starts as false. Among these flags, a new Setting has only that one switched off.
        /// </summary>
        private bool _IsDiscountSaleOnZReportVisible = true;
        private bool _IsZReportPaymentDetailsVisible = true;
        private bool _IsZReportGeneralVisible = true;
        private bool _IsZReportCashPickupsVisible = true;
        private bool _IsZReportVATDetailsVisible = true;
        private bool _IsTotalDiscountSaleOnZReportVisible;
        private bool _IsZReportOrderByTypeVisible = true;
        private bool _IsOrderNumberVisible = true;
        /// <summary>
        /// Tpi starts as an empty string rather than null. Because its setter compares with !=,
        /// assigning null later counts as a change and raises a notice.
        /// </summary>
        private string _Tpi = "";
        private string _PaymentSenseHost;
        private string _PaymentSenseCurrency;
        private string _PaymentSenseUserName;
        private string _PaymentSenseApiKey;
        private bool _IsPaymentSenseEnbled;
        private bool _IsEvoPaymentEnbled;
        private string _EvoPaymentIP;
        private bool _IsIngenicoEnabled;
        private string _RingCentralAccountNo;
        private bool _IsPAXEnabled;
        private string _PAXIP;
        private string _PAXPairingCode;
        private string _PAXTID;
        private string _PAXAuthToken;
        private bool _IsTeyaEnabled;

        #endregion

        #region Properties
        /// <summary>
        /// Every simple property in this region follows one pattern. The getter returns the backing
        /// field, and the setter writes and notifies only when the new value differs. Assigning the
        /// current value again raises no PropertyChanged, so bound views do no extra refresh.
        /// </summary>
        public string AdsText
        {
            get { return _AdsText; }
            set
            {
                // For strings, != compares the text, not the references. Assigning a different
                // string object with the same characters is ignored, while changing null to an
                // empty string counts as a change.
                if (_AdsText != value)
                {
                    _AdsText = value;
                    // The name is passed as a literal, so it must match the property name exactly.
                    // Renaming the property without editing this string leaves listeners waiting
                    // for a name that is no longer raised.
                    OnPropertyChanged("AdsText");
                }
            }
        }

        public bool IsAdsActive
        {
            get { return _IsAdsActive; }
            set
            {
                if (_IsAdsActive != value)
                {
                    _IsAdsActive = value;
                    OnPropertyChanged("IsAdsActive");
                }
            }
        }

        public bool IsAdsMins
        {
            get { return _IsAdsMins; }
            set
            {
                if (_IsAdsMins != value)
                {
                    _IsAdsMins = value;
                    OnPropertyChanged("IsAdsMins");
                }
            }
        }

        public bool IsEatInReportEnable
        {
            get { return _IsEatInReportEnable; }
            set
            {
                if (_IsEatInReportEnable != value)
                {
                    _IsEatInReportEnable = value;
                    OnPropertyChanged("IsEatInReportEnable");
                }
            }
        }

        public bool IsAdsHours
        {
            get { return _IsAdsHours; }
            set
            {
                if (_IsAdsHours != value)
                {
                    _IsAdsHours = value;
                    OnPropertyChanged("IsAdsHours");
                }
            }
        }

        public bool IsGetOrdersTimerOn
        {
            get { return _IsGetOrdersTimerOn; }
            set
            {
                if (_IsGetOrdersTimerOn != value)
                {
                    _IsGetOrdersTimerOn = value;
                    OnPropertyChanged("IsGetOrdersTimerOn");
                }
            }
        }

        public bool IsRemotePrinting
        {
            get { return _IsRemotePrinting; }
            set
            {
                if (_IsRemotePrinting != value)
                {
                    _IsRemotePrinting = value;
                    OnPropertyChanged("IsRemotePrinting");
                }
            }
        }

        public bool IsAdsDays
        {
            get { return _IsAdsDays; }
            set
            {
                if (_IsAdsDays != value)
                {
                    _IsAdsDays = value;
                    OnPropertyChanged("IsAdsDays");
                }
            }
        }

        /// <summary>
        /// Worked case: changing AdsMinsDuration from 1 to 5 stores 5 and raises one notice;
        /// assigning 5 again does nothing.
        /// </summary>
        public int AdsMinsDuration
        {
            get { return _AdsMinsDuration; }
            set
            {
                if (_AdsMinsDuration != value)
                {
                    _AdsMinsDuration = value;
                    OnPropertyChanged("AdsMinsDuration");
                }
            }
        }

        public int AdsHoursDuration
        {
            get { return _AdsHoursDuration; }
            set
            {
                if (_AdsHoursDuration != value)
                {
                    _AdsHoursDuration = value;
                    OnPropertyChanged("AdsHoursDuration");
                }
            }
        }

        public int AdsDaysDuration
        {
            get { return _AdsDaysDuration; }
            set
            {
                if (_AdsDaysDuration != value)
                {
                    _AdsDaysDuration = value;
                    OnPropertyChanged("AdsDaysDuration");
                }
            }
        }

        public bool EnableEvoReceiptData
        {
            get { return _EnableEvoReceiptData; }
            set
            {
                if (_EnableEvoReceiptData != value)
                {
                    _EnableEvoReceiptData = value;
                    OnPropertyChanged("EnableEvoReceiptData");
                }
            }
        }

        public bool IsKioskMainScreenContentEnabled
        {
            get { return _IsKioskMainScreenContentEnabled; }
            set
            {
                if (_IsKioskMainScreenContentEnabled != value)
                {
                    _IsKioskMainScreenContentEnabled = value;
                    OnPropertyChanged("IsKioskMainScreenContentEnabled");
                }
            }
        }

        /// <summary>
        /// Unlike IsDispatchScreenEnabled further down, this flag carries no NotMapped attribute,
        /// so it is part of the mapped entity.
        /// </summary>
        public bool IsDispatchEnabled
        {
            get { return _IsDispatchEnabled; }
            set
            {
                if (_IsDispatchEnabled != value)
                {
                    _IsDispatchEnabled = value;
                    OnPropertyChanged("IsDispatchEnabled");
                }
            }
        }

        public bool IsFloatCountEnabled
        {
            get { return _IsFloatCountEnabled; }
            set
            {
                if (_IsFloatCountEnabled != value)
                {
                    _IsFloatCountEnabled = value;
                    OnPropertyChanged("IsFloatCountEnabled");
                }
            }
        }

        public bool IsHorizontalSelfOrderingEnabled
        {
            get { return _IsHorizontalSelfOrderingEnabled; }
            set
            {
                if (_IsHorizontalSelfOrderingEnabled != value)
                {
                    _IsHorizontalSelfOrderingEnabled = value;
                    OnPropertyChanged("IsHorizontalSelfOrderingEnabled");
                }
            }
        }

        public bool IsVerticalSelfOrderingEnabled
        {
            get { return _IsVerticalSelfOrderingEnabled; }
            set
            {
                if (_IsVerticalSelfOrderingEnabled != value)
                {
                    _IsVerticalSelfOrderingEnabled = value;
                    OnPropertyChanged("IsVerticalSelfOrderingEnabled");
                }
            }
        }

        /// <summary>
        /// ServiceChargesVat has no range check. Whatever double is assigned is stored as given,
        /// and how it is applied is decided by the code that reads it.
        /// </summary>
        public double ServiceChargesVat
        {
            get { return _ServiceChargesVat; }
            set
            {
                // NaN never equals itself, so assigning double.NaN passes this test every time.
                // Each repeated NaN assignment raises a notice, while any other repeated value
                // raises none.
                if (_ServiceChargesVat != value)
                {
                    _ServiceChargesVat = value;
                    OnPropertyChanged("ServiceChargesVat");
                }
            }
        }

        public bool PaymentAmountOnKichenReceipt
        {
            get { return _PaymentAmountOnKichenReceipt; }
            set
            {
                if (_PaymentAmountOnKichenReceipt != value)
                {
                    _PaymentAmountOnKichenReceipt = value;
                    OnPropertyChanged("PaymentAmountOnKichenReceipt");
                }
            }
        }

        public bool ShowOrderInfoOnCustomerFacingScreen
        {
            get { return _ShowOrderInfoOnCustomerFacingScreen; }
            set
            {
                if (_ShowOrderInfoOnCustomerFacingScreen != value)
                {
                    _ShowOrderInfoOnCustomerFacingScreen = value;
                    OnPropertyChanged("ShowOrderInfoOnCustomerFacingScreen");
                }
            }
        }

        public bool OptimizeQueries
        {
            get { return _OptimizeQueries; }
            set
            {
                if (_OptimizeQueries != value)
                {
                    _OptimizeQueries = value;
                    OnPropertyChanged("OptimizeQueries");
                }
            }
        }

        /// <summary>
        /// EmailAddress is stored as entered; this setter makes no format check.
        /// </summary>
        public string EmailAddress
        {
            get { return _EmailAddress; }
            set
            {
                if (_EmailAddress != value)
                {
                    _EmailAddress = value;
                    OnPropertyChanged("EmailAddress");
                }
            }
        }

        public int SelfCheckoutOrderDetailScreenTime
        {
            get { return _SelfCheckoutOrderDetailScreenTime; }
            set
            {
                if (_SelfCheckoutOrderDetailScreenTime != value)
                {
                    _SelfCheckoutOrderDetailScreenTime = value;
                    OnPropertyChanged("SelfCheckoutOrderDetailScreenTime");
                }
            }
        }

        public bool IsMarketmanEnabled
        {
            get { return _IsMarketmanEnabled; }
            set
            {
                if (_IsMarketmanEnabled != value)
                {
                    _IsMarketmanEnabled = value;
                    OnPropertyChanged("IsMarketmanEnabled");
                }
            }
        }

        public string MarketmanApiKey
        {
            get { return _MarketmanApiKey; }
            set
            {
                if (_MarketmanApiKey != value)
                {
                    _MarketmanApiKey = value;
                    OnPropertyChanged("MarketmanApiKey");
                }
            }
        }

        public string MarketmanApiPassword
        {
            get { return _MarketmanApiPassword; }
            set
            {
                if (_MarketmanApiPassword != value)
                {
                    _MarketmanApiPassword = value;
                    OnPropertyChanged("MarketmanApiPassword");
                }
            }
        }

        public string MarketmanBuyerGuid
        {
            get { return _MarketmanBuyerGuid; }
            set
            {
                if (_MarketmanBuyerGuid != value)
                {
                    _MarketmanBuyerGuid = value;
                    OnPropertyChanged("MarketmanBuyerGuid");
                }
            }
        }

        public bool IsWorkforceEnabled
        {
            get { return _IsWorkforceEnabled; }
            set
            {
                if (_IsWorkforceEnabled != value)
                {
                    _IsWorkforceEnabled = value;
                    OnPropertyChanged("IsWorkforceEnabled");
                }
            }
        }

        public string WorkforceUserName
        {
            get { return _WorkforceUserName; }
            set
            {
                if (_WorkforceUserName != value)
                {
                    _WorkforceUserName = value;
                    OnPropertyChanged("WorkforceUserName");
                }
            }
        }

        public string WorkforcePassword
        {
            get { return _WorkforcePassword; }
            set
            {
                if (_WorkforcePassword != value)
                {
                    _WorkforcePassword = value;
                    OnPropertyChanged("WorkforcePassword");
                }
            }
        }

        /// <summary>
        /// The percentage is a double starting at 0, and no bound such as 0 to 100 is enforced
        /// here.
        /// </summary>
        public double VivawalletIsvPercentage
        {
            get { return _VivawalletIsvPercentage; }
            set
            {
                if (_VivawalletIsvPercentage != value)
                {
                    _VivawalletIsvPercentage = value;
                    OnPropertyChanged("VivawalletIsvPercentage");
                }
            }
        }

        /// <summary>
        /// The address is kept as a free-form string; no parsing or reachability check takes place
        /// when it is assigned.
        /// </summary>
        public string VivawalletIP
        {
            get { return _VivawalletIP; }
            set
            {
                if (_VivawalletIP != value)
                {
                    _VivawalletIP = value;
                    OnPropertyChanged("VivawalletIP");
                }
            }
        }

        public string VivawalletClientSecret
        {
            get { return _VivawalletClientSecret; }
            set
            {
                if (_VivawalletClientSecret != value)
                {
                    _VivawalletClientSecret = value;
                    OnPropertyChanged("VivawalletClientSecret");
                }
            }
        }

        public string VivawalletSourceCode
        {
            get { return _VivawalletSourceCode; }
            set
            {
                if (_VivawalletSourceCode != value)
                {
                    _VivawalletSourceCode = value;
                    OnPropertyChanged("VivawalletSourceCode");
                }
            }
        }

        public bool IsVivawalletEnabled
        {
            get { return _IsVivawalletEnabled; }
            set
            {
                if (_IsVivawalletEnabled != value)
                {
                    _IsVivawalletEnabled = value;
                    OnPropertyChanged("IsVivawalletEnabled");
                }
            }
        }

        public bool AllowAzpiralMobileIdentifier
        {
            get { return _AllowAzpiralMobileIdentifier; }
            set
            {
                if (_AllowAzpiralMobileIdentifier != value)
                {
                    _AllowAzpiralMobileIdentifier = value;
                    OnPropertyChanged("AllowAzpiralMobileIdentifier");
                }
            }
        }

        public bool IsAzpiralEnabled
        {
            get { return _IsAzpiralEnabled; }
            set
            {
                if (_IsAzpiralEnabled != value)
                {
                    _IsAzpiralEnabled = value;
                    OnPropertyChanged("IsAzpiralEnabled");
                }
            }
        }

        public int AzpiralShopId
        {
            get { return _AzpiralShopId; }
            set
            {
                if (_AzpiralShopId != value)
                {
                    _AzpiralShopId = value;
                    OnPropertyChanged("AzpiralShopId");
                }
            }
        }

        public bool IsWorldpayEnabled
        {
            get { return _IsWorldpayEnabled; }
            set
            {
                if (_IsWorldpayEnabled != value)
                {
                    _IsWorldpayEnabled = value;
                    OnPropertyChanged("IsWorldpayEnabled");
                }
            }
        }

        public string WorldpayIP
        {
            get { return _WorldpayIP; }
            set
            {
                if (_WorldpayIP != value)
                {
                    _WorldpayIP = value;
                    OnPropertyChanged("WorldpayIP");
                }
            }
        }

        public string WorldpayUserId
        {
            get { return _WorldpayUserId; }
            set
            {
                if (_WorldpayUserId != value)
                {
                    _WorldpayUserId = value;
                    OnPropertyChanged("WorldpayUserId");
                }
            }
        }

        public string WorldpayPassword
        {
            get { return _WorldpayPassword; }
            set
            {
                if (_WorldpayPassword != value)
                {
                    _WorldpayPassword = value;
                    OnPropertyChanged("WorldpayPassword");
                }
            }
        }

        public string WorldpayCountryId
        {
            get { return _WorldpayCountryId; }
            set
            {
                if (_WorldpayCountryId != value)
                {
                    _WorldpayCountryId = value;
                    OnPropertyChanged("WorldpayCountryId");
                }
            }
        }

        public string WorldpayStoreId
        {
            get { return _WorldpayStoreId; }
            set
            {
                if (_WorldpayStoreId != value)
                {
                    _WorldpayStoreId = value;
                    OnPropertyChanged("WorldpayStoreId");
                }
            }
        }

        public string WorldpayManagerPin
        {
            get { return _WorldpayManagerPin; }
            set
            {
                if (_WorldpayManagerPin != value)
                {
                    _WorldpayManagerPin = value;
                    OnPropertyChanged("WorldpayManagerPin");
                }
            }
        }

        public bool ShowTakeawayOnSelfCheckout
        {
            get { return _ShowTakeawayOnSelfCheckout; }
            set
            {
                if (_ShowTakeawayOnSelfCheckout != value)
                {
                    _ShowTakeawayOnSelfCheckout = value;
                    OnPropertyChanged("ShowTakeawayOnSelfCheckout");
                }
            }
        }

        public bool SubMenuItemWithDescription
        {
            get { return _SubMenuItemWithDescription; }
            set
            {
                if (_SubMenuItemWithDescription != value)
                {
                    _SubMenuItemWithDescription = value;
                    OnPropertyChanged("SubMenuItemWithDescription");
                }
            }
        }

        public bool ShowEatInOnSelfCheckout
        {
            get { return _ShowEatInOnSelfCheckout; }
            set
            {
                if (_ShowEatInOnSelfCheckout != value)
                {
                    _ShowEatInOnSelfCheckout = value;
                    OnPropertyChanged("ShowEatInOnSelfCheckout");
                }
            }
        }

        public bool EnableUpsellProduct
        {
            get { return _EnableUpsellProduct; }
            set
            {
                if (_EnableUpsellProduct != value)
                {
                    _EnableUpsellProduct = value;
                    OnPropertyChanged("EnableUpsellProduct");
                }
            }
        }

        public string UpsellProductScreenHeading
        {
            get { return _UpsellProductScreenHeading; }
            set
            {
                if (_UpsellProductScreenHeading != value)
                {
                    _UpsellProductScreenHeading = value;
                    OnPropertyChanged("UpsellProductScreenHeading");
                }
            }
        }

        public bool ShowCardOnSelfCheckout
        {
            get { return _ShowCardOnSelfCheckout; }
            set
            {
                if (_ShowCardOnSelfCheckout != value)
                {
                    _ShowCardOnSelfCheckout = value;
                    OnPropertyChanged("ShowCardOnSelfCheckout");
                }
            }
        }

        public bool ShowCashOnSelfCheckout
        {
            get { return _ShowCashOnSelfCheckout; }
            set
            {
                if (_ShowCashOnSelfCheckout != value)
                {
                    _ShowCashOnSelfCheckout = value;
                    OnPropertyChanged("ShowCashOnSelfCheckout");
                }
            }
        }


        public bool PromptMenuSelectOnSelfCheckout
        {
            get { return _PromptMenuSelectOnSelfCheckout; }
            set
            {
                if (_PromptMenuSelectOnSelfCheckout != value)
                {
                    _PromptMenuSelectOnSelfCheckout = value;
                    OnPropertyChanged("PromptMenuSelectOnSelfCheckout");
                }
            }
        }

        /// <summary>
        /// NotMapped tells a data-annotation aware mapper, such as Entity Framework, to create no
        /// column for this property. Its value is carried on the in-memory object but is not read
        /// from or written to the entity's table.
        /// </summary>
        [NotMapped]
        public bool OverrideAddOnTileSize
        {
            get { return _OverrideAddOnTileSize; }
            set
            {
                if (_OverrideAddOnTileSize != value)
                {
                    _OverrideAddOnTileSize = value;
                    OnPropertyChanged("OverrideAddOnTileSize");
                }
            }
        }

        /// <summary>
        /// Like the add-on override above, this flag is NotMapped, so it is not persisted with the
        /// rest of the row.
        /// </summary>
        [NotMapped]
        public bool OverrideProductTileSize
        {
            get { return _OverrideProductTileSize; }
            set
            {
                if (_OverrideProductTileSize != value)
                {
                    _OverrideProductTileSize = value;
                    OnPropertyChanged("OverrideProductTileSize");
                }
            }
        }

        public string CustomerID
        {
            get { return _CustomerID; }
            set
            {
                if (_CustomerID != value)
                {
                    _CustomerID = value;
                    OnPropertyChanged("CustomerID");
                }
            }
        }

        public bool ShowAddOnInTabs
        {
            get { return _ShowAddOnInTabs; }
            set
            {
                if (_ShowAddOnInTabs != value)
                {
                    _ShowAddOnInTabs = value;
                    OnPropertyChanged("ShowAddOnInTabs");
                }
            }
        }

        /// <summary>
        /// Turning this flag on turns GroupOrderItems off. Turning it off leaves GroupOrderItems
        /// untouched.
        /// </summary>
        public bool AskForCustomerNameIndividually
        {
            get { return _AskForCustomerNameIndividually; }
            set
            {
                if (_AskForCustomerNameIndividually != value)
                {
                    _AskForCustomerNameIndividually = value;
                    OnPropertyChanged("AskForCustomerNameIndividually");
                    // The reset runs after this property's own notice, so listeners see
                    // AskForCustomerNameIndividually change first and GroupOrderItems second.
                    // Trace: with GroupOrderItems true, setting this flag to true stores true,
                    // notifies, then assigns false to GroupOrderItems. That setter notifies and
                    // stops, because it received false, so the calls never loop.
                    if (value)
                    {
                        GroupOrderItems = false;
                    }
                }
            }
        }

        /// <summary>
        /// This is the counterpart of AskForCustomerNameIndividually. Assigning true here clears
        /// that flag, so when both are changed through their properties they cannot both end up
        /// true.
        /// </summary>
        public bool GroupOrderItems
        {
            get { return _GroupOrderItems; }
            set
            {
                if (_GroupOrderItems != value)
                {
                    _GroupOrderItems = value;
                    OnPropertyChanged("GroupOrderItems");
                    // Only a true value triggers the reset. Example: with both flags false,
                    // setting this one to true leaves AskForCustomerNameIndividually false. The
                    // nested setter returns at once because its value does not change, so no extra
                    // notice is raised.
                    if (value)
                    {
                        AskForCustomerNameIndividually = false;
                    }
                }
            }
        }

        public bool IsEatInMainReceiptOnNotPaid
        {
            get { return _IsEatInMainReceiptOnNotPaid; }
            set
            {
                if (_IsEatInMainReceiptOnNotPaid != value)
                {
                    _IsEatInMainReceiptOnNotPaid = value;
                    OnPropertyChanged("IsEatInMainReceiptOnNotPaid");
                }
            }
        }

        /// <summary>
        /// Enum setters compare the underlying values. A value outside the declared members can
        /// still be assigned through a cast and is stored like any other.
        /// </summary>
        public LabelSizeEnum LabelSize
        {
            get { return _LabelSize; }
            set
            {
                if (_LabelSize != value)
                {
                    _LabelSize = value;
                    OnPropertyChanged("LabelSize");
                }
            }
        }

        public OrderReceiptSizeEnum OrderReceiptSize
        {
            get { return _OrderReceiptSize; }
            set
            {
                if (_OrderReceiptSize != value)
                {
                    _OrderReceiptSize = value;
                    OnPropertyChanged("OrderReceiptSize");
                }
            }
        }

        public KitchenReceiptSizeEnum KitchenReceiptSize
        {
            get { return _KitchenReceiptSize; }
            set
            {
                if (_KitchenReceiptSize != value)
                {
                    _KitchenReceiptSize = value;
                    OnPropertyChanged("KitchenReceiptSize");
                }
            }
        }

        /// <summary>
        /// IsEditMode is NotMapped, so it acts as view state on this object rather than as a stored
        /// setting.
        /// </summary>
        [NotMapped]
        public bool IsEditMode
        {
            get { return _IsEditMode; }
            set
            {
                if (_IsEditMode != value)
                {
                    _IsEditMode = value;
                    OnPropertyChanged("IsEditMode");
                }
            }
        }

        public bool AutoLogoutAfterOrder
        {
            get { return _AutoLogoutAfterOrder; }
            set
            {
                if (_AutoLogoutAfterOrder != value)
                {
                    _AutoLogoutAfterOrder = value;
                    OnPropertyChanged("AutoLogoutAfterOrder");
                }
            }
        }

        public PictureModeEnum PromotionImageMode
        {
            get { return _PromotionImageMode; }
            set
            {
                if (_PromotionImageMode != value)
                {
                    _PromotionImageMode = value;
                    OnPropertyChanged("PromotionImageMode");
                }
            }
        }

        public bool PromptOnTableClose
        {
            get { return _PromptOnTableClose; }
            set
            {
                if (_PromptOnTableClose != value)
                {
                    _PromptOnTableClose = value;
                    OnPropertyChanged("PromptOnTableClose");
                }
            }
        }

        public string TakeAwayLabel
        {
            get { return _TakeAwayLabel; }
            set
            {
                if (_TakeAwayLabel != value)
                {
                    _TakeAwayLabel = value;
                    OnPropertyChanged("TakeAwayLabel");
                }
            }
        }

        public string DeliveryLabel
        {
            get { return _DeliveryLabel; }
            set
            {
                if (_DeliveryLabel != value)
                {
                    _DeliveryLabel = value;
                    OnPropertyChanged("DeliveryLabel");
                }
            }
        }

        public string CollectionLabel
        {
            get { return _CollectionLabel; }
            set
            {
                if (_CollectionLabel != value)
                {
                    _CollectionLabel = value;
                    OnPropertyChanged("CollectionLabel");
                }
            }
        }

        public string EatInLabel
        {
            get { return _EatInLabel; }
            set
            {
                if (_EatInLabel != value)
                {
                    _EatInLabel = value;
                    OnPropertyChanged("EatInLabel");
                }
            }
        }

        public string CompanyName
        {
            get { return _CompanyName; }
            set
            {
                if (_CompanyName != value)
                {
                    _CompanyName = value;
                    OnPropertyChanged("CompanyName");
                }
            }
        }

        /// <summary>
        /// This property is read-only and derived: it has no backing field or setter. It reports
        /// true when CompanyLogoDisplay yields a non-null image.
        /// </summary>
        public bool IsWhiteLabel
        {
            get
            {
                // Each read goes through CompanyLogoDisplay, which converts the CompanyLogo bytes
                // again, so every call pays for one conversion.
                return CompanyLogoDisplay != null;
            }
        }        

        public bool AskForNumberOfPeople
        {
            get { return _AskForNumberOfPeople; }
            set
            {
                if (_AskForNumberOfPeople != value)
                {
                    _AskForNumberOfPeople = value;
                    OnPropertyChanged("AskForNumberOfPeople");
                }
            }
        }

        public bool AskForCustomerName
        {
            get { return _AskForCustomerName; }
            set
            {
                if (_AskForCustomerName != value)
                {
                    _AskForCustomerName = value;
                    OnPropertyChanged("AskForCustomerName");
                }
            }
        }

        /// <summary>
        /// The order-prepare and kitchen status screen flags are mapped, whereas
        /// IsDispatchScreenEnabled below is NotMapped.
        /// </summary>
        public bool IsOrderPrepareStatusScreenEnabled
        {
            get { return _IsOrderPrepareStatusScreenEnabled; }
            set
            {
                if (_IsOrderPrepareStatusScreenEnabled != value)
                {
                    _IsOrderPrepareStatusScreenEnabled = value;
                    OnPropertyChanged("IsOrderPrepareStatusScreenEnabled");
                }
            }
        }

        public bool IsKitchenStatusScreenEnabled
        {
            get { return _IsKitchenStatusScreenEnabled; }
            set
            {
                if (_IsKitchenStatusScreenEnabled != value)
                {
                    _IsKitchenStatusScreenEnabled = value;
                    OnPropertyChanged("IsKitchenStatusScreenEnabled");
                }
            }
        }

        /// <summary>
        /// NotMapped, unlike the neighbouring screen flags, so this value is not kept in the
        /// entity's table.
        /// </summary>
        [NotMapped]
        public bool IsDispatchScreenEnabled
        {
            get { return _IsDispatchScreenEnabled; }
            set
            {
                if (_IsDispatchScreenEnabled != value)
                {
                    _IsDispatchScreenEnabled = value;
                    OnPropertyChanged("IsDispatchScreenEnabled");
                }
            }
        }

        public string NotificationPrinter
        {
            get { return _NotificationPrinter; }
            set
            {
                if (_NotificationPrinter != value)
                {
                    _NotificationPrinter = value;
                    OnPropertyChanged("NotificationPrinter");
                }
            }
        }

        public string SecondNotificationPrinter
        {
            get { return _SecondNotificationPrinter; }
            set
            {
                if (_SecondNotificationPrinter != value)
                {
                    _SecondNotificationPrinter = value;
                    OnPropertyChanged("SecondNotificationPrinter");
                }
            }
        }

        public bool IsEatInFixedServiceCharges
        {
            get { return _IsEatInFixedServiceCharges; }
            set
            {
                if (_IsEatInFixedServiceCharges != value)
                {
                    _IsEatInFixedServiceCharges = value;
                    OnPropertyChanged("IsEatInFixedServiceCharges");
                }
            }
        }

        public OrderLayoutEnum OrderLayout
        {
            get { return _OrderLayout; }
            set
            {
                if (_OrderLayout != value)
                {
                    _OrderLayout = value;
                    OnPropertyChanged("OrderLayout");
                }
            }
        }

        /// <summary>
        /// The class stores this value and IsEatInFixedServiceCharges independently; it computes no
        /// charge from them. The same holds for the collection, delivery and takeaway pairs below.
        /// </summary>
        public double EatInServiceChargesValue
        {
            get { return _EatInServiceChargesValue; }
            set
            {
                if (_EatInServiceChargesValue != value)
                {
                    _EatInServiceChargesValue = value;
                    OnPropertyChanged("EatInServiceChargesValue");
                }
            }
        }

        public bool IsCollectionFixedServiceCharges
        {
            get { return _IsCollectionFixedServiceCharges; }
            set
            {
                if (_IsCollectionFixedServiceCharges != value)
                {
                    _IsCollectionFixedServiceCharges = value;
                    OnPropertyChanged("IsCollectionFixedServiceCharges");
                }
            }
        }

        public double CollectionServiceChargesValue
        {
            get { return _CollectionServiceChargesValue; }
            set
            {
                if (_CollectionServiceChargesValue != value)
                {
                    _CollectionServiceChargesValue = value;
                    OnPropertyChanged("CollectionServiceChargesValue");
                }
            }
        }

        public bool IsDeliveryFixedServiceCharges
        {
            get { return _IsDeliveryFixedServiceCharges; }
            set
            {
                if (_IsDeliveryFixedServiceCharges != value)
                {
                    _IsDeliveryFixedServiceCharges = value;
                    OnPropertyChanged("IsDeliveryFixedServiceCharges");
                }
            }
        }

        public double DeliveryServiceChargesValue
        {
            get { return _DeliveryServiceChargesValue; }
            set
            {
                if (_DeliveryServiceChargesValue != value)
                {
                    _DeliveryServiceChargesValue = value;
                    OnPropertyChanged("DeliveryServiceChargesValue");
                }
            }
        }

        public bool IsTakeawayFixedServiceCharges
        {
            get { return _IsTakeawayFixedServiceCharges; }
            set
            {
                if (_IsTakeawayFixedServiceCharges != value)
                {
                    _IsTakeawayFixedServiceCharges = value;
                    OnPropertyChanged("IsTakeawayFixedServiceCharges");
                }
            }
        }

        public double TakeawayServiceChargesValue
        {
            get { return _TakeawayServiceChargesValue; }
            set
            {
                if (_TakeawayServiceChargesValue != value)
                {
                    _TakeawayServiceChargesValue = value;
                    OnPropertyChanged("TakeawayServiceChargesValue");
                }
            }
        }

        public bool EnableTables
        {
            get { return _EnableTables; }
            set
            {
                if (_EnableTables != value)
                {
                    _EnableTables = value;
                    OnPropertyChanged("EnableTables");
                }
            }
        }

        /// <summary>
        /// CategoryTileSize starts at 0.0; no minimum size is enforced by this setter.
        /// </summary>
        public double CategoryTileSize
        {
            get { return _CategoryTileSize; }
            set
            {
                if (_CategoryTileSize != value)
                {
                    _CategoryTileSize = value;
                    OnPropertyChanged("CategoryTileSize");
                }
            }
        }

        public string SentinelApiKey
        {
            get { return _SentinelApiKey; }
            set
            {
                if (_SentinelApiKey != value)
                {
                    _SentinelApiKey = value;
                    OnPropertyChanged("SentinelApiKey");
                }
            }
        }

        public string GoogleMapApiKey
        {
            get { return _GoogleMapApiKey; }
            set
            {
                if (_GoogleMapApiKey != value)
                {
                    _GoogleMapApiKey = value;
                    OnPropertyChanged("GoogleMapApiKey");
                }
            }
        }


        /// <summary>
        /// Id drives equality and hashing. Changing it on an object already held in a HashSet, or
        /// used as a dictionary key, leaves the object under its old hash. Set Id before such use.
        /// </summary>
        public int Id
        {
            get { return _Id; }
            set
            {
                if (_Id != value)
                {
                    _Id = value;
                    OnPropertyChanged("Id");
                }
            }
        }

        public string StoreName
        {
            get { return _StoreName; }
            set
            {
                if (_StoreName != value)
                {
                    _StoreName = value;
                    OnPropertyChanged("StoreName");
                }
            }
        }

        public bool HidePrintedAt
        {
            get { return _HidePrintedAt; }
            set
            {
                if (_HidePrintedAt != value)
                {
                    _HidePrintedAt = value;
                    OnPropertyChanged("HidePrintedAt");
                }
            }
        }

        public string StorePhoneNumber
        {
            get { return _StorePhoneNumber; }
            set
            {
                if (_StorePhoneNumber != value)
                {
                    _StorePhoneNumber = value;
                    OnPropertyChanged("StorePhoneNumber");
                }
            }
        }

        public string StoreAddress
        {
            get { return _StoreAddress; }
            set
            {
                if (_StoreAddress != value)
                {
                    _StoreAddress = value;
                    OnPropertyChanged("StoreAddress");
                }
            }
        }

        /// <summary>
        /// The wanted-time ints for takeaway, collection and delivery start at 0 and carry no unit
        /// or range rule in this class.
        /// </summary>
        public int TakeAwayWantedTime
        {
            get { return _TakeAwayWantedTime; }
            set
            {
                if (_TakeAwayWantedTime != value)
                {
                    _TakeAwayWantedTime = value;
                    OnPropertyChanged("TakeAwayWantedTime");
                }
            }
        }

        public int CollectionWantedTime
        {
            get { return _CollectionWantedTime; }
            set
            {
                if (_CollectionWantedTime != value)
                {
                    _CollectionWantedTime = value;
                    OnPropertyChanged("CollectionWantedTime");
                }
            }
        }

        public int DeliveryWantedTime
        {
            get { return _DeliveryWantedTime; }
            set
            {
                if (_DeliveryWantedTime != value)
                {
                    _DeliveryWantedTime = value;
                    OnPropertyChanged("DeliveryWantedTime");
                }
            }
        }

        /// <summary>
        /// The charge type and the fixed amount below are stored separately; no code here uses one
        /// to select or validate the other.
        /// </summary>
        public DeliveryChargeTypeEnum DeliveryChargeType
        {
            get { return _DeliveryChargeType; }
            set
            {
                if (_DeliveryChargeType != value)
                {
                    _DeliveryChargeType = value;
                    OnPropertyChanged("DeliveryChargeType");
                }
            }
        }

        public double DeliveryChargeFixedAmount
        {
            get { return _DeliveryChargeFixedAmount; }
            set
            {
                if (_DeliveryChargeFixedAmount != value)
                {
                    _DeliveryChargeFixedAmount = value;
                    OnPropertyChanged("DeliveryChargeFixedAmount");
                }
            }
        }

        public bool IsCustomerFacingScreenEnabled
        {
            get { return _IsCustomerFacingScreenEnabled; }
            set
            {
                if (_IsCustomerFacingScreenEnabled != value)
                {
                    _IsCustomerFacingScreenEnabled = value;
                    OnPropertyChanged("IsCustomerFacingScreenEnabled");
                }
            }
        }

        /// <summary>
        /// Ticker holds free text with no length limit applied in this setter.
        /// </summary>
        public string Ticker
        {
            get { return _Ticker; }
            set
            {
                if (_Ticker != value)
                {
                    _Ticker = value;
                    OnPropertyChanged("Ticker");
                }
            }
        }

        public bool IsUpdateAllKitchenScreens
        {
            get { return _IsUpdateAllKitchenScreens; }
            set
            {
                if (_IsUpdateAllKitchenScreens != value)
                {
                    _IsUpdateAllKitchenScreens = value;
                    OnPropertyChanged("IsUpdateAllKitchenScreens");
                }
            }
        }

        /// <summary>
        /// ForeignKey names the navigation property that this nullable Id belongs to, and null
        /// means no default payment type is linked. It is an auto-property, so assigning it raises
        /// no change notice and does not update DefaultDeliveryPaymentType in this class.
        /// </summary>
        [ForeignKey("DefaultDeliveryPaymentType")]
        public int? DefaultDeliveryPaymentTypeId { get; set; }

        /// <summary>
        /// The setter compares with PaymentType's != operator, which compares references unless
        /// PaymentType overloads it. Two separately loaded objects for the same row can therefore
        /// count as a change.
        /// </summary>
        public PaymentType DefaultDeliveryPaymentType
        {
            get { return _DefaultDeliveryPaymentType; }
            set
            {
                if (_DefaultDeliveryPaymentType != value)
                {
                    _DefaultDeliveryPaymentType = value;
                    OnPropertyChanged("DefaultDeliveryPaymentType");
                }
            }
        }

        /// <summary>
        /// Same arrangement as the delivery pair: a nullable key property plus a navigation
        /// property. This class does not keep the two in step.
        /// </summary>
        [ForeignKey("DefaultCollectionPaymentType")]
        public int? DefaultCollectionPaymentTypeId { get; set; }

        public PaymentType DefaultCollectionPaymentType
        {
            get { return _DefaultCollectionPaymentType; }
            set
            {
                if (_DefaultCollectionPaymentType != value)
                {
                    _DefaultCollectionPaymentType = value;
                    OnPropertyChanged("DefaultCollectionPaymentType");
                }
            }
        }

        /// <summary>
        /// Third key and navigation pair, for eat-in; it follows the same rules as the delivery and
        /// collection pairs above.
        /// </summary>
        [ForeignKey("DefaultEatInPaymentType")]
        public int? DefaultEatInPaymentTypeId { get; set; }

        public PaymentType DefaultEatInPaymentType
        {
            get { return _DefaultEatInPaymentType; }
            set
            {
                if (_DefaultEatInPaymentType != value)
                {
                    _DefaultEatInPaymentType = value;
                    OnPropertyChanged("DefaultEatInPaymentType");
                }
            }
        }

        public bool ShowDeliveryPaymentScreen
        {
            get { return _ShowDeliveryPaymentScreen; }
            set
            {
                if (_ShowDeliveryPaymentScreen != value)
                {
                    _ShowDeliveryPaymentScreen = value;
                    OnPropertyChanged("ShowDeliveryPaymentScreen");
                }
            }
        }

        public bool ShowCollectionPaymentScreen
        {
            get { return _ShowCollectionPaymentScreen; }
            set
            {
                if (_ShowCollectionPaymentScreen != value)
                {
                    _ShowCollectionPaymentScreen = value;
                    OnPropertyChanged("ShowCollectionPaymentScreen");
                }
            }
        }

        public bool ShowEatInPaymentScreen
        {
            get { return _ShowEatInPaymentScreen; }
            set
            {
                if (_ShowEatInPaymentScreen != value)
                {
                    _ShowEatInPaymentScreen = value;
                    OnPropertyChanged("ShowEatInPaymentScreen");
                }
            }
        }

        /// <summary>
        /// From here on, many printer, receipt and port settings are NotMapped. They are carried on
        /// this object but take no part in the entity's table.
        /// </summary>
        [NotMapped]
        public string DefaultPrinter
        {
            get { return _DefaultPrinter; }
            set
            {
                if (_DefaultPrinter != value)
                {
                    _DefaultPrinter = value;
                    OnPropertyChanged("DefaultPrinter");
                }
            }
        }

        /// <summary>
        /// Changing this flag raises a static event shared by every Setting instance, as well as
        /// the usual instance notice.
        /// </summary>
        [NotMapped]
        public bool OpenEatInByDefault
        {
            get { return _OpenEatInByDefault; }
            set
            {
                if (_OpenEatInByDefault != value)
                {
                    // The static event fires before the field is written. A handler that reads
                    // OpenEatInByDefault on this instance during the event therefore still gets
                    // the old value. The PropertyChanged notice raised afterwards sees the new
                    // one.
                    OpenEatInByDefault_Changed();
                    _OpenEatInByDefault = value;
                    OnPropertyChanged("OpenEatInByDefault");
                }
            }
        }

        [NotMapped]
        public bool OpenTakeAwayByDefault
        {
            get { return _OpenTakeAwayByDefault; }
            set
            {
                if (_OpenTakeAwayByDefault != value)
                {
                    // Same order as the eat-in flag: the static event fires first, with the old
                    // value still in place, and then the field is updated and PropertyChanged is
                    // raised.
                    OpenTakeAwayByDefault_Changed();
                    _OpenTakeAwayByDefault = value;
                    OnPropertyChanged("OpenTakeAwayByDefault");
                }
            }
        }

        [NotMapped]
        public string KitchenPrinter
        {
            get { return _KitchenPrinter; }
            set
            {
                if (_KitchenPrinter != value)
                {
                    _KitchenPrinter = value;
                    OnPropertyChanged("KitchenPrinter");
                }
            }
        }

        [NotMapped]
        public bool PrintOrderReceiptInKitchen
        {
            get { return _PrintOrderReceiptInKitchen; }
            set
            {
                if (_PrintOrderReceiptInKitchen != value)
                {
                    _PrintOrderReceiptInKitchen = value;
                    OnPropertyChanged("PrintOrderReceiptInKitchen");
                }
            }
        }

        [NotMapped]
        public string LabelPrinter
        {
            get { return _LabelPrinter; }
            set
            {
                if (_LabelPrinter != value)
                {
                    _LabelPrinter = value;
                    OnPropertyChanged("LabelPrinter");
                }
            }
        }

        /// <summary>
        /// Receipt counts are ints with no lower bound enforced here, so 0 or negative counts are
        /// stored as given.
        /// </summary>
        [NotMapped]
        public int DeliveryReceipts
        {
            get { return _DeliveryReceipts; }
            set
            {
                if (_DeliveryReceipts != value)
                {
                    _DeliveryReceipts = value;
                    OnPropertyChanged("DeliveryReceipts");
                }
            }
        }

        [NotMapped]
        public int CollectionReceipts
        {
            get { return _CollectionReceipts; }
            set
            {
                if (_CollectionReceipts != value)
                {
                    _CollectionReceipts = value;
                    OnPropertyChanged("CollectionReceipts");
                }
            }
        }

        [NotMapped]
        public int EatInReceipts
        {
            get { return _EatInReceipts; }
            set
            {
                if (_EatInReceipts != value)
                {
                    _EatInReceipts = value;
                    OnPropertyChanged("EatInReceipts");
                }
            }
        }

        [NotMapped]
        public KitchenLabelGroupOnEnum KitchenLabelGroupOn
        {
            get { return _KitchenLabelGroupOn; }
            set
            {
                if (_KitchenLabelGroupOn != value)
                {
                    _KitchenLabelGroupOn = value;
                    OnPropertyChanged("KitchenLabelGroupOn");
                }
            }
        }

        [NotMapped]
        public LabelGroupOnEnum LabelGroupOn
        {
            get { return _LabelGroupOn; }
            set
            {
                if (_LabelGroupOn != value)
                {
                    _LabelGroupOn = value;
                    OnPropertyChanged("LabelGroupOn");
                }
            }
        }

        [NotMapped]
        public string IdemPort
        {
            get { return _IdemPort; }
            set
            {
                if (_IdemPort != value)
                {
                    _IdemPort = value;
                    OnPropertyChanged("IdemPort");
                }
            }
        }

        [NotMapped]
        public string CdiPort
        {
            get { return _CdiPort; }
            set
            {
                if (_CdiPort != value)
                {
                    _CdiPort = value;
                    OnPropertyChanged("CdiPort");
                }
            }
        }

        [NotMapped]
        public int TakeAwayReceipts
        {
            get { return _TakeAwayReceipts; }
            set
            {
                if (_TakeAwayReceipts != value)
                {
                    _TakeAwayReceipts = value;
                    OnPropertyChanged("TakeAwayReceipts");
                }
            }
        }

        [NotMapped]
        public bool PrintOrderToken
        {
            get { return _PrintOrderToken; }
            set
            {
                if (_PrintOrderToken != value)
                {
                    _PrintOrderToken = value;
                    OnPropertyChanged("PrintOrderToken");
                }
            }
        }

        [NotMapped]
        public bool KitchenReceiptConfirmationOnEdit
        {
            get { return _KitchenReceiptConfirmationOnEdit; }
            set
            {
                if (_KitchenReceiptConfirmationOnEdit != value)
                {
                    _KitchenReceiptConfirmationOnEdit = value;
                    OnPropertyChanged("KitchenReceiptConfirmationOnEdit");
                }
            }
        }

        /// <summary>
        /// PromptOnCall is mapped and starts as true from its field initializer.
        /// </summary>
        public bool PromptOnCall
        {
            get { return _PromptOnCall; }
            set
            {
                if (_PromptOnCall != value)
                {
                    _PromptOnCall = value;
                    OnPropertyChanged("PromptOnCall");
                }
            }
        }

        /// <summary>
        /// MaxLength with no length asks the mapper for the largest column the provider supports,
        /// so the image bytes are not held to a default size limit.
        /// </summary>
        [MaxLength]
        public byte[] StoreLogo
        {
            get { return _StoreLogo; }
            set
            {
                // Arrays are compared by reference. Assigning a new array with identical bytes
                // raises notices, while editing bytes inside the current array raises none.
                // Replace the array when bound views need refreshing.
                if (_StoreLogo != value)
                {
                    _StoreLogo = value;
                    OnPropertyChanged("StoreLogo");
                    // The second notice marks the derived StoreLogoDisplay as changed too. That
                    // property has no setter, so nothing else would raise a notice under its name.
                    OnPropertyChanged("StoreLogoDisplay");
                }
            }
        }

        /// <summary>
        /// NotMapped and read-only. It returns whatever Common.Globals.ByteArrayToImage makes of
        /// the current StoreLogo bytes, recomputed on each access.
        /// </summary>
        [NotMapped]
        public System.Drawing.Image StoreLogoDisplay
        {
            get
            {
                return Common.Globals.ByteArrayToImage(StoreLogo);
            }
        }

        /// <summary>
        /// The background, the two ad posters, the self-checkout logo and the company logo repeat
        /// the StoreLogo pattern. Each is a MaxLength byte array whose setter also announces its
        /// Display companion.
        /// </summary>
        [MaxLength]
        public byte[] SelfCheckoutBackground
        {
            get { return _SelfCheckoutBackground; }
            set
            {
                if (_SelfCheckoutBackground != value)
                {
                    _SelfCheckoutBackground = value;
                    OnPropertyChanged("SelfCheckoutBackground");
                    OnPropertyChanged("SelfCheckoutBackgroundDisplay");
                }
            }
        }

        [NotMapped]
        public System.Drawing.Image SelfCheckoutBackgroundDisplay
        {
            get
            {
                return Common.Globals.ByteArrayToImage(SelfCheckoutBackground);
            }
        }

        [MaxLength]
        public byte[] SelfCheckoutAdsPoster
        {
            get { return _SelfCheckoutAdsPoster; }
            set
            {
                if (_SelfCheckoutAdsPoster != value)
                {
                    _SelfCheckoutAdsPoster = value;
                    OnPropertyChanged("SelfCheckoutAdsPoster");
                    OnPropertyChanged("SelfCheckoutAdsPosterDisplay");
                }
            }
        }


        /// <summary>
        /// Like every Display getter here, it is NotMapped and converts its byte array afresh each
        /// time it is read.
        /// </summary>
        [NotMapped]
        public System.Drawing.Image SelfCheckoutAdsPosterDisplay
        {
            get
            {
                return Common.Globals.ByteArrayToImage(SelfCheckoutAdsPoster);
            }
        }

        [MaxLength]
        public byte[] SelfCheckout2ndAdsPoster
        {
            get { return _SelfCheckout2ndAdsPoster; }
            set
            {
                if (_SelfCheckout2ndAdsPoster != value)
                {
                    _SelfCheckout2ndAdsPoster = value;
                    OnPropertyChanged("SelfCheckout2ndAdsPoster");
                    OnPropertyChanged("SelfCheckout2ndAdsPosterDisplay");
                }
            }
        }


        [NotMapped]
        public System.Drawing.Image SelfCheckout2ndAdsPosterDisplay
        {
            get
            {
                return Common.Globals.ByteArrayToImage(SelfCheckout2ndAdsPoster);
            }
        }

        [MaxLength]
        public byte[] SelfCheckoutLogo
        {
            get { return _SelfCheckoutLogo; }
            set
            {
                if (_SelfCheckoutLogo != value)
                {
                    _SelfCheckoutLogo = value;
                    OnPropertyChanged("SelfCheckoutLogo");
                    OnPropertyChanged("SelfCheckoutLogoDisplay");
                }
            }
        }

        [NotMapped]
        public System.Drawing.Image SelfCheckoutLogoDisplay
        {
            get
            {
                return Common.Globals.ByteArrayToImage(SelfCheckoutLogo);
            }
        }

        /// <summary>
        /// Besides its own Display getter, CompanyLogo feeds IsWhiteLabel through
        /// CompanyLogoDisplay.
        /// </summary>
        [MaxLength]
        public byte[] CompanyLogo
        {
            get { return _CompanyLogo; }
            set
            {
                if (_CompanyLogo != value)
                {
                    _CompanyLogo = value;
                    OnPropertyChanged("CompanyLogo");
                    OnPropertyChanged("CompanyLogoDisplay");
                }
            }
        }

        /// <summary>
        /// IsWhiteLabel calls this getter, so each IsWhiteLabel read also triggers one image
        /// conversion.
        /// </summary>
        [NotMapped]
        public System.Drawing.Image CompanyLogoDisplay
        {
            get
            {
                return Common.Globals.ByteArrayToImage(CompanyLogo);
            }
        }

        /// <summary>
        /// Starts at 10 from its field initializer; this class enforces no unit or bounds.
        /// </summary>
        public int ChangeScreenTime
        {
            get { return _ChangeScreenTime; }
            set
            {
                if (_ChangeScreenTime != value)
                {
                    _ChangeScreenTime = value;
                    OnPropertyChanged("ChangeScreenTime");
                }
            }
        }

        public bool IsShiftEnabled
        {
            get { return _IsShiftEnabled; }
            set
            {
                if (_IsShiftEnabled != value)
                {
                    _IsShiftEnabled = value;
                    OnPropertyChanged("IsShiftEnabled");
                }
            }
        }

        /// <summary>
        /// The four order-type discounts are doubles starting at 0 with no range check. Whether
        /// they act as amounts or percentages is left to the code that reads them.
        /// </summary>
        public double TakeawayDiscount
        {
            get { return _TakeawayDiscount; }
            set
            {
                if (_TakeawayDiscount != value)
                {
                    _TakeawayDiscount = value;
                    OnPropertyChanged("TakeawayDiscount");
                }
            }
        }

        public double DeliveryDiscount
        {
            get { return _DeliveryDiscount; }
            set
            {
                if (_DeliveryDiscount != value)
                {
                    _DeliveryDiscount = value;
                    OnPropertyChanged("DeliveryDiscount");
                }
            }
        }

        public double CollectionDiscount
        {
            get { return _CollectionDiscount; }
            set
            {
                if (_CollectionDiscount != value)
                {
                    _CollectionDiscount = value;
                    OnPropertyChanged("CollectionDiscount");
                }
            }
        }

        public double EatInDiscount
        {
            get { return _EatInDiscount; }
            set
            {
                if (_EatInDiscount != value)
                {
                    _EatInDiscount = value;
                    OnPropertyChanged("EatInDiscount");
                }
            }
        }

        public int NoShowTime
        {
            get { return _NoShowTime; }
            set
            {
                if (_NoShowTime != value)
                {
                    _NoShowTime = value;
                    OnPropertyChanged("NoShowTime");
                }
            }
        }

        public int PreBookTime
        {
            get { return _PreBookTime; }
            set
            {
                if (_PreBookTime != value)
                {
                    _PreBookTime = value;
                    OnPropertyChanged("PreBookTime");
                }
            }
        }

        /// <summary>
        /// TotalNumberOfPeople has no initializer and starts at 0.
        /// </summary>
        public int TotalNumberOfPeople
        {
            get { return _TotalNumberOfPeople; }
            set
            {
                if (_TotalNumberOfPeople != value)
                {
                    _TotalNumberOfPeople = value;
                    OnPropertyChanged("TotalNumberOfPeople");
                }
            }
        }

        /// <summary>
        /// This and the other Z report visibility flags that follow are mapped, unlike the
        /// payment-terminal settings after them.
        /// </summary>
        public bool IsDiscountSaleOnZReportVisible
        {
            get { return _IsDiscountSaleOnZReportVisible; }
            set
            {
                if (_IsDiscountSaleOnZReportVisible != value)
                {
                    _IsDiscountSaleOnZReportVisible = value;
                    OnPropertyChanged("IsDiscountSaleOnZReportVisible");
                }
            }
        }

        public bool IsZReportPaymentDetailsVisible
        {
            get { return _IsZReportPaymentDetailsVisible; }
            set
            {
                if (_IsZReportPaymentDetailsVisible != value)
                {
                    _IsZReportPaymentDetailsVisible = value;
                    OnPropertyChanged("IsZReportPaymentDetailsVisible");
                }
            }
        }

        public bool IsZReportGeneralVisible
        {
            get { return _IsZReportGeneralVisible; }
            set
            {
                if (_IsZReportGeneralVisible != value)
                {
                    _IsZReportGeneralVisible = value;
                    OnPropertyChanged("IsZReportGeneralVisible");
                }
            }
        }

        public bool IsZReportCashPickupsVisible
        {
            get { return _IsZReportCashPickupsVisible; }
            set
            {
                if (_IsZReportCashPickupsVisible != value)
                {
                    _IsZReportCashPickupsVisible = value;
                    OnPropertyChanged("IsZReportCashPickupsVisible");
                }
            }
        }

        public bool IsZReportVATDetailsVisible
        {
            get { return _IsZReportVATDetailsVisible; }
            set
            {
                if (_IsZReportVATDetailsVisible != value)
                {
                    _IsZReportVATDetailsVisible = value;
                    OnPropertyChanged("IsZReportVATDetailsVisible");
                }
            }
        }

        public bool IsTotalDiscountSaleOnZReportVisible
        {
            get { return _IsTotalDiscountSaleOnZReportVisible; }
            set
            {
                if (_IsTotalDiscountSaleOnZReportVisible != value)
                {
                    _IsTotalDiscountSaleOnZReportVisible = value;
                    OnPropertyChanged("IsTotalDiscountSaleOnZReportVisible");
                }
            }
        }

        public bool IsZReportOrderByTypeVisible
        {
            get { return _IsZReportOrderByTypeVisible; }
            set
            {
                if (_IsZReportOrderByTypeVisible != value)
                {
                    _IsZReportOrderByTypeVisible = value;
                    OnPropertyChanged("IsZReportOrderByTypeVisible");
                }
            }
        }

        public bool IsOrderNumberVisible
        {
            get { return _IsOrderNumberVisible; }
            set
            {
                if (_IsOrderNumberVisible != value)
                {
                    _IsOrderNumberVisible = value;
                    OnPropertyChanged("IsOrderNumberVisible");
                }
            }
        }

        /// <summary>
        /// Tpi and the PaymentSense, Evo, Ingenico and RingCentral fields below are NotMapped, as
        /// are the PAX connection fields. None of them is read from or written to the entity's
        /// table.
        /// </summary>
        [NotMapped]
        public string Tpi
        {
            get { return _Tpi; }
            set
            {
                if (_Tpi != value)
                {
                    _Tpi = value;
                    OnPropertyChanged("Tpi");
                }
            }
        }

        [NotMapped]
        public string PaymentSenseHost
        {
            get { return _PaymentSenseHost; }
            set
            {
                if (_PaymentSenseHost != value)
                {
                    _PaymentSenseHost = value;
                    OnPropertyChanged("PaymentSenseHost");
                }
            }
        }

        [NotMapped]
        public string PaymentSenseCurrency
        {
            get { return _PaymentSenseCurrency; }
            set
            {
                if (_PaymentSenseCurrency != value)
                {
                    _PaymentSenseCurrency = value;
                    OnPropertyChanged("PaymentSenseCurrency");
                }
            }
        }

        [NotMapped]
        public string PaymentSenseUserName
        {
            get { return _PaymentSenseUserName; }
            set
            {
                if (_PaymentSenseUserName != value)
                {
                    _PaymentSenseUserName = value;
                    OnPropertyChanged("PaymentSenseUserName");
                }
            }
        }

        [NotMapped]
        public string PaymentSenseApiKey
        {
            get { return _PaymentSenseApiKey; }
            set
            {
                if (_PaymentSenseApiKey != value)
                {
                    _PaymentSenseApiKey = value;
                    OnPropertyChanged("PaymentSenseApiKey");
                }
            }
        }

        /// <summary>
        /// The property names keep the spelling Enbled as written. Bindings and the literal notice
        /// name must use that same spelling.
        /// </summary>
        [NotMapped]
        public bool IsPaymentSenseEnbled
        {
            get { return _IsPaymentSenseEnbled; }
            set
            {
                if (_IsPaymentSenseEnbled != value)
                {
                    _IsPaymentSenseEnbled = value;
                    OnPropertyChanged("IsPaymentSenseEnbled");
                }
            }
        }

        [NotMapped]
        public bool IsEvoPaymentEnbled
        {
            get { return _IsEvoPaymentEnbled; }
            set
            {
                if (_IsEvoPaymentEnbled != value)
                {
                    _IsEvoPaymentEnbled = value;
                    OnPropertyChanged("IsEvoPaymentEnbled");
                }
            }
        }

        [NotMapped]
        public string EvoPaymentIP
        {
            get { return _EvoPaymentIP; }
            set
            {
                if (_EvoPaymentIP != value)
                {
                    _EvoPaymentIP = value;
                    OnPropertyChanged("EvoPaymentIP");
                }
            }
        }

        [NotMapped]
        public bool IsIngenicoEnabled
        {
            get { return _IsIngenicoEnabled; }
            set
            {
                if (_IsIngenicoEnabled != value)
                {
                    _IsIngenicoEnabled = value;
                    OnPropertyChanged("IsIngenicoEnabled");
                }
            }
        }

        /// <summary>
        /// Derived and read-only: true when the Ingenico, Evo or PaymentSense flag is set. The PAX,
        /// Teya, Worldpay and Vivawallet flags are not part of the test, so with only IsPAXEnabled
        /// true this returns false.
        /// </summary>
        public bool IsCardMachineEnabled
        {
            get
            {
                // Worked case: IsIngenicoEnabled false and IsEvoPaymentEnbled true give true. The
                // || operator stops there, so IsPaymentSenseEnbled is not read.
                return IsIngenicoEnabled || IsEvoPaymentEnbled || IsPaymentSenseEnbled;
            }
        }

        [NotMapped]
        public string RingCentralAccountNo
        {
            get { return _RingCentralAccountNo; }
            set
            {
                if (_RingCentralAccountNo != value)
                {
                    _RingCentralAccountNo = value;
                    OnPropertyChanged("RingCentralAccountNo");
                }
            }
        }

        /// <summary>
        /// Unlike the PAX connection fields after it, this flag has no NotMapped attribute, so it
        /// is part of the mapped entity.
        /// </summary>
        public bool IsPAXEnabled
        {
            get { return _IsPAXEnabled; }
            set
            {
                if (_IsPAXEnabled != value)
                {
                    _IsPAXEnabled = value;
                    OnPropertyChanged("IsPAXEnabled");
                }
            }
        }

        /// <summary>
        /// The PAX address, pairing code, terminal id and token are stored as given, with no
        /// validation or formatting.
        /// </summary>
        [NotMapped]
        public string PAXIP
        {
            get { return _PAXIP; }
            set
            {
                if (_PAXIP != value)
                {
                    _PAXIP = value;
                    OnPropertyChanged("PAXIP");
                }
            }
        }

        [NotMapped]
        public string PAXPairingCode
        {
            get { return _PAXPairingCode; }
            set
            {
                if (_PAXPairingCode != value)
                {
                    _PAXPairingCode = value;
                    OnPropertyChanged("PAXPairingCode");
                }
            }
        }

        [NotMapped]
        public string PAXTID
        {
            get { return _PAXTID; }
            set
            {
                if (_PAXTID != value)
                {
                    _PAXTID = value;
                    OnPropertyChanged("PAXTID");
                }
            }
        }

        [NotMapped]
        public string PAXAuthToken
        {
            get { return _PAXAuthToken; }
            set
            {
                if (_PAXAuthToken != value)
                {
                    _PAXAuthToken = value;
                    OnPropertyChanged("PAXAuthToken");
                }
            }
        }

        /// <summary>
        /// IsTeyaEnabled is mapped, like IsPAXEnabled, and has no companion connection fields in
        /// this class.
        /// </summary>
        public bool IsTeyaEnabled
        {
            get { return _IsTeyaEnabled; }
            set
            {
                if (_IsTeyaEnabled != value)
                {
                    _IsTeyaEnabled = value;
                    OnPropertyChanged("IsTeyaEnabled");
                }
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Returns only the Id as text; for example, Id 7 gives "7". Any list that displays a
        /// Setting through ToString shows just that number.
        /// </summary>
        public override string ToString()
        {
            return Id.ToString();
        }
        /// <summary>
        /// Typed equality: null is never equal, the same reference is always equal, and otherwise
        /// only Id matters. Two new instances that both have Id 0 are equal even if every other
        /// setting differs.
        /// </summary>
        public bool Equals(Setting other)
        {
            // ReferenceEquals is used instead of == so that the null test cannot be redirected by
            // an operator overload.
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // No other property is compared. Two objects with the same Id but different edited
            // values count as equal.
            return Id == other.Id;
        }
        /// <summary>
        /// Sealed, so derived classes cannot move object equality away from the Id rule, which
        /// keeps it consistent with GetHashCode.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            // The as cast yields null both for null input and for objects that are not a Setting,
            // and both cases return false.
            var setting = obj as Setting;
            if (ReferenceEquals(setting, null))
            {
                return false;
            }
            // Delegates to the typed Equals on the other object. The result matches
            // this.Equals(setting), because both compare Id.
            return setting.Equals(this);
        }

        /// <summary>
        /// The hash comes from Id alone, matching Equals, so equal objects share a hash. Because Id
        /// is settable, the hash changes whenever Id changes.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        /// <summary>
        /// Produces a separate Setting through Common.JsonSerializeClass.DeepCopy.Clone. If the
        /// copy keeps the same Id, it is Equal to the original and has the same hash. Static event
        /// subscriptions belong to the type, not to any instance, so no copy carries them.
        /// </summary>
        public Setting DeepCopy()
        {
            return Common.JsonSerializeClass.DeepCopy.Clone<Setting>(this);
        }
        #endregion
    }

}
