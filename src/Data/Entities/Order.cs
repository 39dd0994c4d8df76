/*
 * Holds one order as a change-notifying model: its line groups, payments, tables, customer,
 * driver, register, shift, card details and print flags, with attributes that shape how it maps to
 * the database. Its money totals stay in step on their own. Item changes in OrderDetailGroups feed
 * Total, VatTotal, AddOnTotal and LineDiscount. LineDiscount and OrderDiscount feed Discount,
 * which with the charges and Tip feeds NetTotal. OrderPayments feed TotalPaid, and NetTotal and
 * TotalPaid together feed Change and DueAmount. Display strings such as TableNumberString,
 * OrderTypeString and OrderStatusString are computed on read, and the setters they depend on raise
 * their notifications.
 */
using Common;
using Common.MVVM;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace Data.Entities
{
    public class Order : BindableModel, IEquatable<Order>
    {
        private bool _AreOrderDetailsGrouped;
        private bool _IsUpdated;
        private bool _IsRemotePrint;
        private bool _IsRemoteOrderPrint;
        private bool _IsRemotePrintOrderLabel;
        private bool _IsRemotePrintKitchen;
        private int _RemoteTakeAwayReceipts;
        private int _RemoteEatInReceipts;
        private int _RemoteDeliveryReceipts;
        private int _RemoteCollectionReceipts;
        private string _GatewayPaymentId;
        private string _TeyaRefundStatus;
        private bool _IsOderDone;

        private bool _IsInEditMode;

        private bool _IsSplit;

        private string _WorldpayXml;

        private string _UserName;

        private string _OrderCustomerName;

        private string _CustomerAddress;

        private string _CustomerPhoneNo;

        private string _OrderTableNumber;

        private string _DeliveredBy;

        private VoucherDetails _WorldpayReceiptResponse;
        private string _AzpiralInfo;
        private int _WebID;

        private ObservableCollection<OrderTable> _OrderTables;

        private double _ServiceCharges;

        private double _Tip;
        private bool _IsCanceled;

        private string _PagerNumber;

        /// <summary>
        /// Starts as an empty list on each new instance, so callers can add to it without a null
        /// check unless the setter replaces it with null.
        /// </summary>
        private List<OrderDetail> _RemovedOrderDetails = new List<OrderDetail>();

        private int _DailyUniqueId;

        private string _CardSchemeName;

        private string _PrimaryAccountNumber;

        private string _AuthCode;

        private string _CustomerName;

        private string _TransactionType;

        private bool _IsCardTransaction;

        private int _Id;

        private OrderTypeEnum _OrderType;

        private DateTime _OrderTime;

        private DateTime _CreationDate;

        private TrulyObservableCollection<OrderDetailGroup> _OrderDetailGroups;

        private double _VatTotal;

        private double _AddOnTotal;

        private double _Total;

        private double _DeliveryCharges;

        private double _LineDiscount;

        private double _OrderDiscount;

        private double _Discount;

        private DateTime? _DeliverOn;

        private bool _IsDeliveryOn;

        private TrulyObservableCollection<OrderPayment> _OrderPayments;

        private string _OrderPaymentName;

        private double _TotalPaid;

        private double _Change;

        private double _NetTotal;

        private double _DueAmount;

        private Customer _Customer;

        private OrderStatusEnum _OrderStatus;

        private DateTime? _AssignedToDriverAt;

        private Driver _Driver;

        private bool _IsSelected;

        private double _CashAmount;

        /// <summary>
        /// Plain list with no change notification: adding to it, removing from it or replacing it
        /// raises no event and changes no total.
        /// </summary>
        public List<OrderDetail> RemovedOrderDetails
        {
            get { return _RemovedOrderDetails; }
            set { _RemovedOrderDetails = value; }
        }

        private User _User;

        /// <summary>
        /// A new order starts as Preparing, not as the enum's default value.
        /// </summary>
        private OrderPrepareStatus _OrderPrepareStatus = OrderPrepareStatus.Preparing;

        private CollectionTypeEnum _CollectionType;

        private Register _Register;

        private int _NumberOfPeople;

        private Shift _Shift;

        /// <summary>
        /// Each instance gets a fresh GUID string when it is created, so two new orders never share
        /// one unless a caller assigns it through the setter.
        /// </summary>
        private string _OrderGuid = Guid.NewGuid().ToString();
        private bool _IsHold;
        private bool _IsRefund;
        /// <summary>
        /// Recomputes the line-derived totals from every group. Total counts each group's add-ons,
        /// so NetTotal does not add AddOnTotal again. Example: groups with Total 10, AddOnTotal 2,
        /// DiscountTotal 1 and Total 5, AddOnTotal 0, DiscountTotal 0 give Total 17, AddOnTotal 2
        /// and LineDiscount 1. Each assignment runs its own setter chain, so NetTotal is first
        /// recomputed with the old discount and settles only after LineDiscount is set. Listeners
        /// can see an intermediate NetTotal while this runs.
        /// </summary>
        private void OrderDetailGroups_ItemChanged()
        {
            Total = OrderDetailGroups.Sum(x => x.Total + x.AddOnTotal);
            VatTotal = OrderDetailGroups.Sum(x => x.VatTotal);
            AddOnTotal = OrderDetailGroups.Sum(x => x.AddOnTotal);
            LineDiscount = OrderDetailGroups.Sum(x => x.DiscountTotal);
        }
        private int? _OriginalOrderId;

        /// <summary>
        /// Assigns the collections through their setters rather than the fields, so the item-change
        /// handlers get attached and the first sums run. With empty collections those sums are zero
        /// and match the defaults, so no change notifications result.
        /// </summary>
        public Order()
        {
            OrderDetailGroups = new TrulyObservableCollection<OrderDetailGroup>();
            OrderPayments = new TrulyObservableCollection<OrderPayment>();
            OrderTables = new ObservableCollection<OrderTable>();
        }

        /// <summary>
        /// Like most setters here, it stores the value and notifies only when it differs, so
        /// assigning the same value twice raises nothing.
        /// </summary>
        public bool IsHold
        {
            get { return _IsHold; }
            set
            {
                if (_IsHold != value)
                {
                    _IsHold = value;
                    OnPropertyChanged("IsHold");
                }
            }
        }

        public bool IsRefund
        {
            get { return _IsRefund; }
            set
            {
                if (_IsRefund != value)
                {
                    _IsRefund = value;
                    OnPropertyChanged("IsRefund");
                }
            }
        }

        /// <summary>
        /// The nullable comparison is lifted, so null to null counts as no change, and null to a
        /// number or back counts as a change.
        /// </summary>
        public int? OriginalOrderId
        {
            get { return _OriginalOrderId; }
            set
            {
                if (_OriginalOrderId != value)
                {
                    _OriginalOrderId = value;
                    OnPropertyChanged("OriginalOrderId");
                }
            }
        }

        /// <summary>
        /// Kept out of the database mapping, so the value lives only as long as this instance.
        /// </summary>
        [NotMapped]
        public bool AreOrderDetailsGrouped
        {
            get { return _AreOrderDetailsGrouped; }
            set
            {
                if (_AreOrderDetailsGrouped != value)
                {
                    _AreOrderDetailsGrouped = value;
                    OnPropertyChanged("AreOrderDetailsGrouped");
                }
            }
        }

        public bool IsUpdated
        {
            get { return _IsUpdated; }
            set
            {
                if (_IsUpdated != value)
                {
                    _IsUpdated = value;
                    OnPropertyChanged("IsUpdated");
                }
            }
        }

        public bool IsRemotePrint
        {
            get { return _IsRemotePrint; }
            set
            {
                if (_IsRemotePrint != value)
                {
                    _IsRemotePrint = value;
                    OnPropertyChanged("IsRemotePrint");
                }
            }
        }

        public bool IsRemoteOrderPrint
        {
            get { return _IsRemoteOrderPrint; }
            set
            {
                if (_IsRemoteOrderPrint != value)
                {
                    _IsRemoteOrderPrint = value;
                    OnPropertyChanged("IsRemoteOrderPrint");
                }
            }
        }

        public bool IsRemotePrintOrderLabel
        {
            get { return _IsRemotePrintOrderLabel; }
            set
            {
                if (_IsRemotePrintOrderLabel != value)
                {
                    _IsRemotePrintOrderLabel = value;
                    OnPropertyChanged("IsRemotePrintOrderLabel");
                }
            }
        }

        public bool IsRemotePrintKitchen
        {
            get { return _IsRemotePrintKitchen; }
            set
            {
                if (_IsRemotePrintKitchen != value)
                {
                    _IsRemotePrintKitchen = value;
                    OnPropertyChanged("IsRemotePrintKitchen");
                }
            }
        }

        /// <summary>
        /// These receipt counts are plain stored numbers. No other member here reads them or
        /// recomputes them.
        /// </summary>
        public int RemoteTakeAwayReceipts
        {
            get { return _RemoteTakeAwayReceipts; }
            set
            {
                if (_RemoteTakeAwayReceipts != value)
                {
                    _RemoteTakeAwayReceipts = value;
                    OnPropertyChanged("RemoteTakeAwayReceipts");
                }
            }
        }

        public int RemoteEatInReceipts
        {
            get { return _RemoteEatInReceipts; }
            set
            {
                if (_RemoteEatInReceipts != value)
                {
                    _RemoteEatInReceipts = value;
                    OnPropertyChanged("RemoteEatInReceipts");
                }
            }
        }

        public int RemoteDeliveryReceipts
        {
            get { return _RemoteDeliveryReceipts; }
            set
            {
                if (_RemoteDeliveryReceipts != value)
                {
                    _RemoteDeliveryReceipts = value;
                    OnPropertyChanged("RemoteDeliveryReceipts");
                }
            }
        }

        public int RemoteCollectionReceipts
        {
            get { return _RemoteCollectionReceipts; }
            set
            {
                if (_RemoteCollectionReceipts != value)
                {
                    _RemoteCollectionReceipts = value;
                    OnPropertyChanged("RemoteCollectionReceipts");
                }
            }
        }

        public string GatewayPaymentId
        {
            get { return _GatewayPaymentId; }
            set
            {
                if (_GatewayPaymentId != value)
                {
                    _GatewayPaymentId = value;
                    OnPropertyChanged("GatewayPaymentId");
                }
            }
        }

        public string TeyaRefundStatus
        {
            get { return _TeyaRefundStatus; }
            set
            {
                if (_TeyaRefundStatus != value)
                {
                    _TeyaRefundStatus = value;
                    OnPropertyChanged("TeyaRefundStatus");
                }
            }
        }

        /// <summary>
        /// Not mapped to the database, like the grouping flag, so it must be set again after an
        /// order is loaded.
        /// </summary>
        [NotMapped]
        public bool IsOderDone
        {
            get { return _IsOderDone; }
            set
            {
                if (_IsOderDone != value)
                {
                    _IsOderDone = value;
                    OnPropertyChanged("IsOderDone");
                }
            }
        }

        public bool IsInEditMode
        {
            get { return _IsInEditMode; }
            set
            {
                if (_IsInEditMode != value)
                {
                    _IsInEditMode = value;
                    OnPropertyChanged("IsInEditMode");
                }
            }
        }

        public bool IsSplit
        {
            get { return _IsSplit; }
            set
            {
                if (_IsSplit != value)
                {
                    _IsSplit = value;
                    OnPropertyChanged("IsSplit");
                }
            }
        }

        public string WorldpayXml
        {
            get { return _WorldpayXml; }
            set
            {
                if (_WorldpayXml != value)
                {
                    _WorldpayXml = value;
                    OnPropertyChanged("WorldpayXml");
                }
            }
        }

        public string UserName
        {
            get { return _UserName; }
            set
            {
                if (_UserName != value)
                {
                    _UserName = value;
                    OnPropertyChanged("UserName");
                }
            }
        }

        public string OrderCustomerName
        {
            get { return _OrderCustomerName; }
            set
            {
                if (_OrderCustomerName != value)
                {
                    _OrderCustomerName = value;
                    OnPropertyChanged("OrderCustomerName");
                }
            }
        }

        public string CustomerAddress
        {
            get { return _CustomerAddress; }
            set
            {
                if (_CustomerAddress != value)
                {
                    _CustomerAddress = value;
                    OnPropertyChanged("CustomerAddress");
                }
            }
        }

        public string CustomerPhoneNo
        {
            get { return _CustomerPhoneNo; }
            set
            {
                if (_CustomerPhoneNo != value)
                {
                    _CustomerPhoneNo = value;
                    OnPropertyChanged("CustomerPhoneNo");
                }
            }
        }

        public string OrderTableNumber
        {
            get { return _OrderTableNumber; }
            set
            {
                if (_OrderTableNumber != value)
                {
                    _OrderTableNumber = value;
                    OnPropertyChanged("OrderTableNumber");
                }
            }
        }
        public string DeliveredBy
        {
            get { return _DeliveredBy; }
            set
            {
                if (_DeliveredBy != value)
                {
                    _DeliveredBy = value;
                    OnPropertyChanged("DeliveredBy");
                }
            }
        }

        /// <summary>
        /// Not mapped to the database. The change check compares references, so replacing the
        /// object with an equal but different instance still notifies.
        /// </summary>
        [NotMapped]
        public VoucherDetails WorldpayReceiptResponse
        {
            get { return _WorldpayReceiptResponse; }
            set
            {
                if (_WorldpayReceiptResponse != value)
                {
                    _WorldpayReceiptResponse = value;
                    OnPropertyChanged("WorldpayReceiptResponse");
                }
            }
        }

        public string AzpiralInfo
        {
            get { return _AzpiralInfo; }
            set
            {
                if (_AzpiralInfo != value)
                {
                    _AzpiralInfo = value;
                    OnPropertyChanged("AzpiralInfo");
                }
            }
        }

        public int WebID
        {
            get { return _WebID; }
            set
            {
                if (_WebID != value)
                {
                    _WebID = value;
                    OnPropertyChanged("WebID");
                }
            }
        }

        public OrderPrepareStatus OrderPrepareStatus
        {
            get { return _OrderPrepareStatus; }
            set
            {
                if (_OrderPrepareStatus != value)
                {
                    _OrderPrepareStatus = value;
                    OnPropertyChanged("OrderPrepareStatus");
                }
            }
        }

        #region OrderTables
        /// <summary>
        /// Setting a new collection notifies both the collection and TableNumberString, then hooks
        /// CollectionChanged so later adds and removes also refresh the table text. Only membership
        /// changes are watched: editing a table's name inside an existing entry raises nothing
        /// here.
        /// </summary>
        public ObservableCollection<OrderTable> OrderTables
        {
            get { return _OrderTables; }
            set
            {
                if (_OrderTables != value)
                {
                    _OrderTables = value;
                    OnPropertyChanged("OrderTables");
                    OnPropertyChanged("TableNumberString");
                    if (OrderTables != null)
                        OrderTables.CollectionChanged += OrderTables_CollectionChanged;

                }
            }
        }

        /// <summary>
        /// Forwards any add, remove, move or reset in OrderTables as a change of the derived table
        /// text.
        /// </summary>
        private void OrderTables_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("TableNumberString");
        }


        /// <summary>
        /// Builds the table label on each read. The location prefix comes only from the first
        /// entry, then each table name is appended with "/" between them. Example: tables 5 and 6
        /// at location Patio give "Patio: 5/6". An empty or null collection gives "".
        /// </summary>
        public string TableNumberString
        {
            get
            {
                string nos = "";
                if (OrderTables != null)
                {
                    if (OrderTables.Any())
                    {
                        // The prefix is added only when the first entry, its table and that
                        // table's location all exist. Otherwise the text starts directly with the
                        // names.
                        OrderTable order_table = OrderTables.FirstOrDefault();
                        if (order_table != null)
                        {
                            if (order_table.Table != null)
                                if (order_table.Table.Location != null)
                                    nos += $"{order_table.Table.Location.Name}: ";
                        }
                    }
                    // Null entries are skipped. An entry whose table or name is null adds no text,
                    // but it can still add a separator.
                    foreach (var ot in OrderTables)
                    {
                        if (ot != null)
                        {
                            nos += ot?.Table?.Name;
                            // The separator is left off only for the entry equal to the last one,
                            // so the text never ends in "/" for the last table.
                            if (!OrderTables.Last().Equals(ot))
                                nos += "/";
                        }
                    }
                }
                return nos;
            }
        }

        #endregion
        /// <summary>
        /// Service charges, tip, delivery charges and discount all feed NetTotal, so changing any
        /// of them refreshes NetTotal, Change and DueAmount in turn.
        /// </summary>
        public double ServiceCharges
        {
            get { return _ServiceCharges; }
            set
            {
                if (_ServiceCharges != value)
                {
                    _ServiceCharges = value;
                    OnPropertyChanged("ServiceCharges");
                    SetNetTotal();
                }
            }
        }

        public double Tip
        {
            get { return _Tip; }
            set
            {
                if (_Tip != value)
                {
                    _Tip = value;
                    OnPropertyChanged("Tip");
                    SetNetTotal();
                }
            }
        }
        /// <summary>
        /// Also notifies OrderStatusString, because a cancelled order shows "Cancelled" whatever
        /// its OrderStatus is.
        /// </summary>
        public bool IsCanceled
        {
            get { return _IsCanceled; }
            set
            {
                if (_IsCanceled != value)
                {
                    _IsCanceled = value;
                    OnPropertyChanged("IsCanceled");
                    OnPropertyChanged("OrderStatusString");
                }
            }
        }

        public string PagerNumber
        {
            get => _PagerNumber;
            set
            {
                if (_PagerNumber != value)
                {
                    _PagerNumber = value;
                    OnPropertyChanged(nameof(PagerNumber));
                    OnPropertyChanged(nameof(PagerNumberString));
                }
            }
        }
        /// <summary>
        /// Prefixes a non-blank pager number: "12" becomes "P-12". Null, empty or whitespace-only
        /// numbers give "".
        /// </summary>
        public string PagerNumberString
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(PagerNumber))
                    return "P-" + PagerNumber;
                return "";
            }
        }

        public int DailyUniqueId
        {
            get { return _DailyUniqueId; }
            set
            {
                if (_DailyUniqueId != value)
                {
                    _DailyUniqueId = value;
                    OnPropertyChanged("DailyUniqueId");
                }
            }
        }

        /// <summary>
        /// Replacing the GUID notifies listeners like any other property. Equality and hashing use
        /// Id, not this GUID.
        /// </summary>
        public string OrderGuid
        {
            get { return _OrderGuid; }
            set
            {
                if (_OrderGuid != value)
                {
                    _OrderGuid = value;
                    OnPropertyChanged("OrderGuid");
                }

            }
        }

        public string CardSchemeName
        {
            get { return _CardSchemeName; }
            set
            {
                if (_CardSchemeName != value)
                {
                    _CardSchemeName = value;
                    OnPropertyChanged("CardSchemeName");
                }
            }
        }

        public string PrimaryAccountNumber
        {
            get { return _PrimaryAccountNumber; }
            set
            {
                if (_PrimaryAccountNumber != value)
                {
                    _PrimaryAccountNumber = value;
                    OnPropertyChanged("PrimaryAccountNumber");
                }
            }
        }

        public string AuthCode
        {
            get { return _AuthCode; }
            set
            {
                if (_AuthCode != value)
                {
                    _AuthCode = value;
                    OnPropertyChanged("AuthCode");
                }
            }
        }

        public string CustomerName
        {
            get { return _CustomerName; }
            set
            {
                if (_CustomerName != value)
                {
                    _CustomerName = value;
                    OnPropertyChanged("CustomerName");
                }

            }
        }

        public string TransactionType
        {
            get { return _TransactionType; }
            set
            {
                if (_TransactionType != value)
                {
                    _TransactionType = value;
                    OnPropertyChanged("TransactionType");
                }
            }
        }

        public bool IsCardTransaction
        {
            get { return _IsCardTransaction; }
            set
            {
                if (_IsCardTransaction != value)
                {
                    _IsCardTransaction = value;
                    OnPropertyChanged("IsCardTransaction");
                }
            }
        }

        /// <summary>
        /// Id drives Equals and GetHashCode. While it is 0 those fall back to the base class
        /// behaviour.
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

        /// <summary>
        /// After the two property notifications, it also raises OrderTypeOnChanged, so subscribers
        /// see the new OrderType and its label already updated.
        /// </summary>
        public OrderTypeEnum OrderType
        {
            get { return _OrderType; }
            set
            {
                if (_OrderType != value)
                {
                    _OrderType = value;
                    OnPropertyChanged("OrderType");
                    OnPropertyChanged("OrderTypeString");
                    OrderTypeOn_Changed();
                }
            }
        }

        /// <summary>
        /// Builds the order-type label on each read. For the four listed types, a configured label
        /// from the global settings replaces the uppercased enum description. The configured label
        /// is used as stored, not uppercased. Example: a Collection order whose CollectionType is
        /// DineIn gives the collection label, a line break, then "DINE-IN".
        /// </summary>
        public string OrderTypeString
        {
            get
            {
                // Fallback used when settings are absent or the type has no case below: the enum's
                // description in upper case.
                string value = Globals.GetDescription(OrderType).ToUpper();
                switch (OrderType)
                {
                    case OrderTypeEnum.TakeAway:
                        if (GlobalEntities.Setting != null)
                            value = GlobalEntities.Setting.TakeAwayLabel;
                        break;
                    case OrderTypeEnum.Delivery:
                        if (GlobalEntities.Setting != null)
                            value = GlobalEntities.Setting.DeliveryLabel;
                        break;
                    case OrderTypeEnum.Collection:
                        if (GlobalEntities.Setting != null)
                            value = GlobalEntities.Setting.CollectionLabel;
                        break;
                    case OrderTypeEnum.EatIn:
                        if (GlobalEntities.Setting != null)
                            value = GlobalEntities.Setting.EatInLabel;
                        break;
                }
                // The collection type adds a second line whatever the order type is. None and any
                // other value add nothing.
                switch (CollectionType)
                {
                    case CollectionTypeEnum.TakeAway:
                        value += Environment.NewLine + "TAKE-AWAY";
                        break;
                    case CollectionTypeEnum.DineIn:
                        value += Environment.NewLine + "DINE-IN";
                        break;
                    case CollectionTypeEnum.None:
                        break;
                    default:
                        break;
                }
                return value;
            }
        }

        /// <summary>
        /// Raised from the OrderType setter only when the value really changes. The null check
        /// skips raising it when there are no subscribers.
        /// </summary>
        public event GlobalEntities.MyEventHandler OrderTypeOnChanged;
        private void OrderTypeOn_Changed()
        {
            if (OrderTypeOnChanged != null)
            {
                OrderTypeOnChanged();
            }
        }


        public DateTime OrderTime
        {
            get { return _OrderTime; }
            set
            {
                if (_OrderTime != value)
                {
                    _OrderTime = value;
                    OnPropertyChanged("OrderTime");
                }
            }
        }

        public DateTime CreationDate
        {
            get { return _CreationDate; }
            set
            {
                if (_CreationDate != value)
                {
                    _CreationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }
        /// <summary>
        /// Drops minutes and seconds, so 14:37:52 becomes 14:00:00 on the same day. The new
        /// DateTime has Kind Unspecified, whatever Kind CreationDate had.
        /// </summary>
        public DateTime CreationDateTrimmedToHour
        {
            get
            {

                return new DateTime(CreationDate.Year, CreationDate.Month, CreationDate.Day, CreationDate.Hour, 0, 0);
            }
        }
        /// <summary>
        /// Replacing the collection detaches the handler from the old one, so its later item
        /// changes no longer touch this order's totals. If the new value is null, the totals keep
        /// their last values.
        /// </summary>
        public TrulyObservableCollection<OrderDetailGroup> OrderDetailGroups
        {
            get { return _OrderDetailGroups; }
            set
            {
                if (_OrderDetailGroups != value)
                {
                    if (_OrderDetailGroups != null)
                        _OrderDetailGroups.ItemChanged -= OrderDetailGroups_ItemChanged;
                    _OrderDetailGroups = value;
                    OnPropertyChanged("OrderDetailGroups");
                    if (OrderDetailGroups != null)
                    {
                        // Removing before adding keeps the handler attached only once, even if
                        // this collection already had it attached.
                        OrderDetailGroups.ItemChanged -= OrderDetailGroups_ItemChanged;
                        OrderDetailGroups.ItemChanged += OrderDetailGroups_ItemChanged;
                        // Recomputes at once, so the totals match the new collection without
                        // waiting for an item change.
                        OrderDetailGroups_ItemChanged();
                    }
                }
            }
        }

        /// <summary>
        /// NetTotal does not include VatTotal, so this call only repeats the same NetTotal, and the
        /// NetTotal setter then raises nothing.
        /// </summary>
        public double VatTotal
        {
            get { return _VatTotal; }
            set
            {
                if (_VatTotal != value)
                {
                    _VatTotal = value;
                    OnPropertyChanged("VatTotal");
                    SetNetTotal();
                }
            }
        }

        public double AddOnTotal
        {
            get { return _AddOnTotal; }
            set
            {
                if (_AddOnTotal != value)
                {
                    _AddOnTotal = value;
                    OnPropertyChanged("AddOnTotal");
                    SetNetTotal();
                }
            }
        }

        /// <summary>
        /// Total, set from the line groups, already includes add-ons. Changing it refreshes
        /// NetTotal and through that Change and DueAmount.
        /// </summary>
        public double Total
        {
            get { return _Total; }
            set
            {
                if (_Total != value)
                {
                    _Total = value;
                    OnPropertyChanged("Total");
                    SetNetTotal();
                }
            }
        }

        public double DeliveryCharges
        {
            get { return _DeliveryCharges; }
            set
            {
                if (_DeliveryCharges != value)
                {
                    _DeliveryCharges = value;
                    OnPropertyChanged("DeliveryCharges");
                    SetNetTotal();
                }
            }
        }



        /// <summary>
        /// Line and order discounts combine into Discount, which in turn refreshes NetTotal.
        /// </summary>
        public double LineDiscount
        {
            get { return _LineDiscount; }
            set
            {
                if (_LineDiscount != value)
                {
                    _LineDiscount = value;
                    OnPropertyChanged("LineDiscount");
                    SetDiscount();
                }
            }
        }

        public double OrderDiscount
        {
            get { return _OrderDiscount; }
            set
            {
                if (_OrderDiscount != value)
                {
                    _OrderDiscount = value;
                    OnPropertyChanged("OrderDiscount");
                    SetDiscount();
                }
            }
        }
        /// <summary>
        /// Normally derived from OrderDiscount plus LineDiscount. A value assigned here directly
        /// stands until either part changes and SetDiscount overwrites it.
        /// </summary>
        public double Discount
        {
            get { return _Discount; }
            set
            {
                if (_Discount != value)
                {
                    _Discount = value;
                    OnPropertyChanged("Discount");
                    SetNetTotal();
                }
            }
        }

        /// <summary>
        /// Notifies DeliveryOnString but not DeliveryIn or IsLate. Those depend on the clock and
        /// are refreshed through DeliveryInChanged.
        /// </summary>
        public DateTime? DeliverOn
        {
            get { return _DeliverOn; }
            set
            {
                if (_DeliverOn != value)
                {
                    _DeliverOn = value;
                    OnPropertyChanged("DeliverOn");
                    OnPropertyChanged("DeliveryOnString");

                }
            }
        }

        /// <summary>
        /// DeliveryIn and IsLate read the current time and have no setter, so nothing else notifies
        /// them. A caller must invoke this to refresh bound views as time passes.
        /// </summary>
        public void DeliveryInChanged()
        {
            OnPropertyChanged("DeliveryIn");
            OnPropertyChanged("IsLate");
        }

        /// <summary>
        /// Formats the unsigned gap between now and DeliverOn as hours:minutes:seconds without zero
        /// padding. Example: 1 hour 30 minutes 5 seconds ahead gives "1:30:5", and the same gap in
        /// the past gives the same text. IsLate tells the two apart. Hours are truncated toward
        /// zero and can exceed 24.
        /// </summary>
        public string DeliveryIn
        {
            get
            {
                if (!DeliverOn.HasValue)
                    return string.Empty;
                TimeSpan ts = DeliverOn.Value.Subtract(DateTime.Now);
                return Math.Abs((int)ts.TotalHours) + ":" + Math.Abs(ts.Minutes) + ":" + Math.Abs(ts.Seconds);
            }
        }

        /// <summary>
        /// True only when a delivery time is set and has already passed. With no DeliverOn it is
        /// false.
        /// </summary>
        public bool IsLate
        {
            get
            {
                if (DeliverOn != null && DeliverOn < DateTime.Now)
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsDeliveryOn
        {
            get { return _IsDeliveryOn; }
            set
            {
                if (_IsDeliveryOn != value)
                {
                    _IsDeliveryOn = value;
                    OnPropertyChanged("IsDeliveryOn");
                }
            }
        }

        /// <summary>
        /// Relative wording for DeliverOn comes from the TimeFromNow extension. An unset time gives
        /// "".
        /// </summary>
        public string DeliveryOnString
        {
            get
            {
                if (!DeliverOn.HasValue)
                    return "";
                return DeliverOn.Value.TimeFromNow();
            }
        }

        /// <summary>
        /// Computed from the clock on each read. No notification is raised for it.
        /// </summary>
        public TimeSpan TimeFromCreation
        {
            get { return DateTime.Now - CreationDate; }
        }

        /// <summary>
        /// Same detach, attach-once and immediate-recompute steps as OrderDetailGroups, so
        /// TotalPaid matches the new payments at once. A null collection leaves TotalPaid
        /// unchanged.
        /// </summary>
        public TrulyObservableCollection<OrderPayment> OrderPayments
        {
            get { return _OrderPayments; }
            set
            {
                if (_OrderPayments != value)
                {
                    if (_OrderPayments != null)
                        _OrderPayments.ItemChanged -= OrderPayments_ItemChanged;
                    _OrderPayments = value;
                    OnPropertyChanged("OrderPayments");
                    OnPropertyChanged("PaymentsString");
                    if (OrderPayments != null)
                    {
                        OrderPayments.ItemChanged -= OrderPayments_ItemChanged;
                        OrderPayments.ItemChanged += OrderPayments_ItemChanged;
                        OrderPayments_ItemChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Joins each payment type name with " | " in collection order. Example: a cash payment
        /// then a card payment give "Cash | Card". The text is refreshed for listeners only when
        /// the collection itself is replaced, not when payments are added to it.
        /// </summary>
        public string PaymentsString
        {
            get
            {
                string payments = "";
                if (OrderPayments != null)
                {
                    foreach (var op in OrderPayments)
                    {
                        payments = payments + op.PaymentType.Name;
                        if (op != OrderPayments.Last())
                            payments = payments + " | ";
                    }
                }
                return payments;
            }
        }

        public string OrderPaymentName
        {
            get { return _OrderPaymentName; }
            set
            {
                if (_OrderPaymentName != value)
                {
                    _OrderPaymentName = value;
                    OnPropertyChanged("OrderPaymentName");
                }
            }
        }

        /// <summary>
        /// Changing the amount paid recomputes Change and DueAmount against the current NetTotal.
        /// </summary>
        public double TotalPaid
        {
            get { return _TotalPaid; }
            set
            {
                if (_TotalPaid != value)
                {
                    _TotalPaid = value;
                    OnPropertyChanged("TotalPaid");
                    SetChange();
                    SetDueAmount();
                }
            }
        }

        /// <summary>
        /// Sums every payment's amount, so an added, removed or edited payment that raises
        /// ItemChanged resets TotalPaid.
        /// </summary>
        private void OrderPayments_ItemChanged()
        {
            TotalPaid = OrderPayments.Sum(x => x.Amount);
        }

        /// <summary>
        /// Normally derived by SetChange. A value assigned here directly lasts until NetTotal or
        /// TotalPaid changes.
        /// </summary>
        public double Change
        {
            get { return _Change; }
            set
            {
                if (_Change != value)
                {
                    _Change = value;
                    OnPropertyChanged("Change");
                }
            }
        }

        /// <summary>
        /// Change and DueAmount both read NetTotal and TotalPaid only, so the order of these two
        /// calls does not matter.
        /// </summary>
        public double NetTotal
        {
            get { return _NetTotal; }
            set
            {
                if (_NetTotal != value)
                {
                    _NetTotal = value;
                    OnPropertyChanged("NetTotal");
                    SetChange();
                    SetDueAmount();
                }
            }
        }

        /// <summary>
        /// Can be negative when more has been paid than owed. Example: NetTotal 14 and TotalPaid 20
        /// give DueAmount -6, while Change shows 6.
        /// </summary>
        public double DueAmount
        {
            get { return _DueAmount; }
            set
            {
                if (_DueAmount != value)
                {
                    _DueAmount = value;
                    OnPropertyChanged("DueAmount");
                }
            }
        }

        public Customer Customer
        {
            get { return _Customer; }
            set
            {
                if (_Customer != value)
                {
                    _Customer = value;
                    OnPropertyChanged("Customer");
                    OnPropertyChanged("HasCustomer");
                }
            }
        }

        /// <summary>
        /// Derived from Customer. The Customer setter raises its notification.
        /// </summary>
        public bool HasCustomer
        {
            get
            {
                return Customer != null;
            }
        }

        public OrderStatusEnum OrderStatus
        {
            get { return _OrderStatus; }
            set
            {
                if (_OrderStatus != value)
                {
                    _OrderStatus = value;
                    OnPropertyChanged("OrderStatus");
                    OnPropertyChanged("OrderStatusString");
                }
            }
        }

        /// <summary>
        /// Cancellation takes priority: a cancelled order reads "Cancelled" whatever OrderStatus
        /// holds. Otherwise it shows the status's enum description.
        /// </summary>
        public string OrderStatusString
        {
            get
            {
                string value = Globals.GetDescription(OrderStatus);
                if (IsCanceled)
                {
                    return "Cancelled";
                }
                return value;
            }
        }

        public DateTime? AssignedToDriverAt
        {
            get { return _AssignedToDriverAt; }
            set
            {
                if (_AssignedToDriverAt != value)
                {
                    _AssignedToDriverAt = value;
                    OnPropertyChanged("AssignedToDriverAt");
                }
            }
        }

        /// <summary>
        /// DriverId is the stored key for the Driver navigation property. The key has no change
        /// notification, unlike Driver.
        /// </summary>
        [ForeignKey("Driver")]
        public int? DriverId { get; set; }
        public Driver Driver
        {
            get { return _Driver; }
            set
            {
                if (_Driver != value)
                {
                    _Driver = value;
                    OnPropertyChanged("Driver");
                }
            }
        }

        /// <summary>
        /// UI selection state only. It is kept out of the database mapping.
        /// </summary>
        [NotMapped]
        public bool IsSelected
        {
            get { return _IsSelected; }
            set
            {
                if (_IsSelected != value)
                {
                    _IsSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// Stored and notified only. No total or derived value here reads it.
        /// </summary>
        public double CashAmount
        {
            get { return _CashAmount; }
            set
            {
                if (_CashAmount != value)
                {
                    _CashAmount = value;
                    OnPropertyChanged("CashAmount");
                }
            }
        }

        public User User
        {
            get { return _User; }
            set
            {
                if (_User != value)
                {
                    _User = value;
                    OnPropertyChanged("User");
                }
            }
        }

        /// <summary>
        /// Example: OrderDiscount 0.5 and LineDiscount 1 give Discount 1.5, which then triggers
        /// SetNetTotal.
        /// </summary>
        private void SetDiscount()
        {
            Discount = OrderDiscount + LineDiscount;
        }

        /// <summary>
        /// Example: Total 17, DeliveryCharges 2.5, Discount 1.5, ServiceCharges 0 and Tip 1 give
        /// NetTotal 19. VatTotal and AddOnTotal are not added here.
        /// </summary>
        private void SetNetTotal()
        {
            NetTotal = Total + DeliveryCharges - Discount + ServiceCharges + Tip;
        }

        /// <summary>
        /// Can go below zero on overpayment. Change then carries the positive surplus.
        /// </summary>
        private void SetDueAmount()
        {
            DueAmount = NetTotal - TotalPaid;
        }

        /// <summary>
        /// Never negative: underpayment gives 0. Example: NetTotal 19 and TotalPaid 20 give Change
        /// 1, and TotalPaid 15 gives 0.
        /// </summary>
        private void SetChange()
        {
            Change = TotalPaid < NetTotal ? 0.0 : TotalPaid - NetTotal;
        }

        /// <summary>
        /// Also notifies OrderTypeString, because the collection type adds the second line of that
        /// label.
        /// </summary>
        public CollectionTypeEnum CollectionType
        {
            get { return _CollectionType; }
            set
            {
                if (_CollectionType != value)
                {
                    _CollectionType = value;
                    OnPropertyChanged("CollectionType");
                    OnPropertyChanged("OrderTypeString");
                }
            }
        }

        /// <summary>
        /// RegisterId is the stored key for the Register navigation property. Setting one does not
        /// update the other within this class.
        /// </summary>
        [ForeignKey("Register")]
        public int? RegisterId { get; set; }
        public Register Register
        {
            get { return _Register; }
            set
            {
                if (_Register != value)
                {
                    _Register = value;
                    OnPropertyChanged("Register");
                }
            }
        }

        public int NumberOfPeople
        {
            get { return _NumberOfPeople; }
            set
            {
                if (_NumberOfPeople != value)
                {
                    _NumberOfPeople = value;
                    OnPropertyChanged("NumberOfPeople");
                }
            }
        }

        /// <summary>
        /// ShiftId is the stored key for the Shift navigation property. As with the driver and
        /// register, setting the key does not load or clear the object.
        /// </summary>
        [ForeignKey("Shift")]
        public int? ShiftId { get; set; }
        public Shift Shift
        {
            get { return _Shift; }
            set
            {
                if (_Shift != value)
                {
                    _Shift = value;
                    OnPropertyChanged("Shift");
                }
            }
        }
        /// <summary>
        /// Shows the creation time in the current culture's default date and time format.
        /// </summary>
        public override string ToString()
        {
            return CreationDate.ToString();
        }

        /// <summary>
        /// Two orders that both have a non-zero Id are equal exactly when their Ids match. The same
        /// instance is always equal to itself.
        /// </summary>
        public bool Equals(Order other)
        {
            if (other == null) return false;
            if (other == this) return true;

            // If either Id is 0, the comparison falls back to the base class equality instead of
            // comparing Ids.
            if (Id == 0 || other.Id == 0)
                return base.Equals(other);
            return Id == other.Id;
        }

        /// <summary>
        /// Sealed, so subclasses cannot change it. Non-Order arguments, including null, give false.
        /// Everything else goes through the typed Equals with the arguments swapped, which gives
        /// the same result either way.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            var toCompare = obj as Order;
            if (toCompare is null) return false;
            return toCompare.Equals(this);
        }

        /// <summary>
        /// Matches Equals: a non-zero Id hashes by value, and 0 uses the base hash. The hash
        /// changes when Id moves from 0 to a real value, so an order placed in a hashed set or
        /// dictionary before that will not be found by its new hash.
        /// </summary>
        public override int GetHashCode()
        {
            return Id == 0 ? base.GetHashCode() : Id.GetHashCode();
        }
        /// <summary>
        /// Serializes the whole order, collections included, through the shared JSON helper.
        /// </summary>
        public string SerializedObject()
        {
            return JsonSerializeClass.JsonSerialize(this);
        }
        /// <summary>
        /// Copies by a JSON round trip, so the copy holds only what that helper writes and reads
        /// back. Members it skips keep the values a fresh instance would have.
        /// </summary>
        public Order DeepCopy()
        {
            return JsonSerializeClass.DeepCopy.Clone(this);
        }
    }
}
