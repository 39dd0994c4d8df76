/*
 * Models one order line as a bindable entity whose money fields recalculate one another through
 * their setters. Quantity and Price give Total, and the add-on collection's item totals give
 * AddOnTotal. Discount is a percentage of AddOnTotal plus Total, and NetTotal and VatTotal are
 * both taken from that discounted amount, with VAT treated as already included. Each setter stores
 * a value only when it differs, raises its notice, then calls Set methods that assign through
 * other setters, so one change ripples down to NetTotal and VatTotal. Identity works by nonzero
 * Id, as in OrderAddOn.
 */
using Common.MVVM;
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using Common;

namespace Data.Entities
{
    public class OrderDetail : BindableModel, IEquatable<OrderDetail>
    {
        private int _Id;
        private string _JalbetorGiftCardNumber = null;
        private int _LineNumber;
        private Product _Product;
        private string _Description;
        private string _IndividualCustomerName;
        private string _CategoryName;
        private string _GroupName;
        private bool _PrintOnLabel;
        private double _Quantity;
        private double _Price;
        private double _Vat;
        private double _VatTotal;
        private double _Discount;
        private double _DiscountTotal;
        private double _Total;
        private double _AddOnTotal;
        private bool _IsNewRow;
        private bool _IsPrepared;
        private bool _IsRemoved;
        private double _NetTotal;
        private TrulyObservableCollection<OrderAddOn> _OrderAddOns;
        private string _AddOnDetailString;
        private string _ProductSize;
        private int _TotalFreeAddOns;
        private string _SpecialInstructions;
        private string _ProductInstructions;
        private bool _IsSubMenuProduct;
        private bool _HasSplitter;
        private bool _HasAddOns;

        /// <summary>
        /// Assigning through the property rather than the field subscribes to ItemChanged and sets
        /// AddOnTotal to 0 for the empty list.
        /// </summary>
        public OrderDetail()
        {
            OrderAddOns = new TrulyObservableCollection<OrderAddOn>();
        }

        /// <summary>
        /// Runs on the collection's ItemChanged event and re-sums the Total of every add-on, giving
        /// 0 for an empty list. The AddOnTotal setter then carries the change on to discount, VAT
        /// and net total.
        /// </summary>
        void OrderAddOns_ItemChanged()
        {
            AddOnTotal = OrderAddOns.Sum(x => x.Total);
        }

        /// <summary>
        /// Both start as true and are NotMapped, so every new or loaded line begins visible until
        /// code changes it.
        /// </summary>
        private bool _IsVisibleOnKitchen = true;
        private bool _IsVisibleOnDispatch = true;

        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (this._Id != value)
                {
                    this._Id = value;
                    this.OnPropertyChanged("Id");
                }
            }
        }

        [NotMapped]
        public bool IsVisibleOnKitchen
        {
            get { return _IsVisibleOnKitchen; }
            set
            {
                if (this._IsVisibleOnKitchen != value)
                {
                    this._IsVisibleOnKitchen = value;
                    this.OnPropertyChanged("IsVisibleOnKitchen");
                }
            }
        }

        [NotMapped]
        public bool IsVisibleOnDispatch
        {
            get { return _IsVisibleOnDispatch; }
            set
            {
                if (this._IsVisibleOnDispatch != value)
                {
                    this._IsVisibleOnDispatch = value;
                    this.OnPropertyChanged("IsVisibleOnDispatch");
                }
            }
        }

        public String JalbetorGiftCardNumber
        {
            get
            {
                return this._JalbetorGiftCardNumber;
            }
            set
            {
                if (this._JalbetorGiftCardNumber != value)
                {
                    this._JalbetorGiftCardNumber = value;
                    this.OnPropertyChanged("JalbetorGiftCardNumber");
                }
            }
        }

        /// <summary>
        /// Not persisted; it is only stored and notified.
        /// </summary>
        [NotMapped]
        public int LineNumber
        {
            get
            {
                return _LineNumber;
            }
            set
            {
                if (this._LineNumber != value)
                {
                    this._LineNumber = value;
                    this.OnPropertyChanged("LineNumber");
                }
            }
        }

        /// <summary>
        /// Foreign-key value for Product. It is a plain auto-property, so it raises no notice, and
        /// this class does not keep it in step with Product.
        /// </summary>
        [ForeignKey("Product")]
        public int? ProductId { get; set; }
        public Product Product
        {
            get
            {
                return _Product;
            }
            set
            {
                if (this._Product != value)
                {
                    this._Product = value;
                    this.OnPropertyChanged("Product");
                }
            }
        }

        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                if (this._Description != value)
                {
                    this._Description = value;
                    this.OnPropertyChanged("Description");
                }
            }
        }

        public String IndividualCustomerName
        {
            get
            {
                return this._IndividualCustomerName;
            }
            set
            {
                if (this._IndividualCustomerName != value)
                {
                    this._IndividualCustomerName = value;
                    this.OnPropertyChanged("IndividualCustomerName");
                }
            }
        }

        public string CategoryName
        {
            get
            {
                return _CategoryName;
            }
            set
            {
                if (this._CategoryName != value)
                {
                    this._CategoryName = value;
                    this.OnPropertyChanged("CategoryName");
                }
            }
        }

        public String GroupName
        {
            get
            {
                return this._GroupName;
            }
            set
            {
                if (this._GroupName != value)
                {
                    this._GroupName = value;
                    this.OnPropertyChanged("GroupName");
                }
            }
        }

        public bool PrintOnLabel
        {
            get
            {
                return _PrintOnLabel;
            }
            set
            {
                if (this._PrintOnLabel != value)
                {
                    this._PrintOnLabel = value;
                    this.OnPropertyChanged("PrintOnLabel");
                }
            }
        }

        public double Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                if (this._Quantity != value)
                {
                    this._Quantity = value;
                    this.OnPropertyChanged("Quantity");
                    // Handlers run after the Quantity notice but before the totals are recomputed.
                    // They therefore see the new Quantity alongside the old Total, DiscountTotal
                    // and NetTotal.
                    QuantityOn_Changed();
                    // This pass still uses the old Total. SetTotal on the next line changes Total,
                    // and the Total setter runs SetDiscountTotal again with the new value.
                    SetDiscountTotal();
                    // Example with Price 4, no add-ons and Discount 10: changing Quantity from 2
                    // to 3 moves Total from 8 to 12, DiscountTotal to 1.2 and NetTotal to 10.8.
                    SetTotal();
                }
            }
        }

        /// <summary>
        /// Raised with no arguments, and only when Quantity actually changes.
        /// </summary>
        public event GlobalEntities.MyEventHandler QuantityOnChanged;
        /// <summary>
        /// The null check skips raising the event when no handler is attached.
        /// </summary>
        private void QuantityOn_Changed()
        {
            if (QuantityOnChanged != null)
            {
                QuantityOnChanged();
            }
        }

        public double Price
        {
            get
            {
                return _Price;
            }
            set
            {
                if (this._Price != value)
                {
                    this._Price = value;
                    this.OnPropertyChanged("Price");
                    // Only Total is recomputed here. The Total setter then refreshes discount and
                    // VAT, and SetTotal refreshes NetTotal.
                    SetTotal();
                }
            }
        }

        public double Vat
        {
            get
            {
                return _Vat;
            }
            set
            {
                if (this._Vat != value)
                {
                    this._Vat = value;
                    this.OnPropertyChanged("Vat");
                    // Vat does not enter NetTotal, so only VatTotal is refreshed.
                    SetTotalVat();
                }
            }
        }

        /// <summary>
        /// Filled by SetTotalVat; a value set directly is replaced on the next recalculation.
        /// </summary>
        public double VatTotal
        {
            get
            {
                return _VatTotal;
            }
            set
            {
                if (this._VatTotal != value)
                {
                    this._VatTotal = value;
                    this.OnPropertyChanged("VatTotal");
                }
            }
        }

        public double Discount
        {
            get
            {
                return _Discount;
            }
            set
            {
                if (this._Discount != value)
                {
                    this._Discount = value;
                    this.OnPropertyChanged("Discount");
                    // When the amount changes, the DiscountTotal setter in turn updates VatTotal
                    // and NetTotal.
                    SetDiscountTotal();
                }
            }
        }

        public double DiscountTotal
        {
            get
            {
                return _DiscountTotal;
            }
            set
            {
                if (this._DiscountTotal != value)
                {
                    this._DiscountTotal = value;
                    this.OnPropertyChanged("DiscountTotal");
                    // Both depend on the discounted amount, so they follow every change to
                    // DiscountTotal.
                    SetTotalVat();
                    SetNetTotal();
                }
            }
        }

        public double Total
        {
            get
            {
                return _Total;
            }
            set
            {
                if (this._Total != value)
                {
                    this._Total = value;
                    this.OnPropertyChanged("Total");
                    // NetTotal is not refreshed in this setter. SetTotal calls SetNetTotal after
                    // assigning Total, and a changed DiscountTotal also refreshes it.
                    SetDiscountTotal();
                    SetTotalVat();
                }
            }
        }

        public double AddOnTotal
        {
            get
            {
                return _AddOnTotal;
            }
            set
            {
                if (this._AddOnTotal != value)
                {
                    this._AddOnTotal = value;
                    this.OnPropertyChanged("AddOnTotal");
                    // VAT is first computed with the current DiscountTotal. If SetDiscountTotal
                    // then changes DiscountTotal, its setter runs SetTotalVat and SetNetTotal
                    // again, so VatTotal ends on the new discount either way.
                    SetTotalVat();
                    SetDiscountTotal();
                    SetNetTotal();
                }
            }
        }

        [NotMapped]
        public bool IsNewRow
        {
            get
            {
                return _IsNewRow;
            }
            set
            {
                if (this._IsNewRow != value)
                {
                    this._IsNewRow = value;
                    this.OnPropertyChanged("IsNewRow");
                }
            }
        }

        public bool IsPrepared
        {
            get
            {
                return _IsPrepared;
            }
            set
            {
                if (this._IsPrepared != value)
                {
                    this._IsPrepared = value;
                    this.OnPropertyChanged("IsPrepared");
                }
            }
        }

        public bool IsRemoved
        {
            get
            {
                return _IsRemoved;
            }
            set
            {
                if (this._IsRemoved != value)
                {
                    this._IsRemoved = value;
                    this.OnPropertyChanged("IsRemoved");
                }
            }
        }

        /// <summary>
        /// Rebuilds Total from Quantity and Price, then NetTotal. NetTotal is recomputed even when
        /// Total did not change.
        /// </summary>
        public void SetTotal()
        {
            Total = Quantity * Price;
            SetNetTotal();
        }

        /// <summary>
        /// Adds the add-ons and takes off the discount; for example, AddOnTotal 2 + Total 10 −
        /// DiscountTotal 1.2 gives 10.8.
        /// </summary>
        public void SetNetTotal()
        {
            NetTotal = AddOnTotal + Total - DiscountTotal;
        }

        public double NetTotal
        {
            get
            {
                return _NetTotal;
            }
            set
            {
                if (this._NetTotal != value)
                {
                    this._NetTotal = value;
                    this.OnPropertyChanged("NetTotal");
                }
            }
        }

        /// <summary>
        /// Treats the discounted amount as VAT-inclusive and extracts the tax. With an amount of
        /// 120 and Vat 20, the base is 120 × 100 / 120 = 100, so VatTotal is 20. A Vat of −100
        /// makes the divisor zero, and double arithmetic then gives an infinite or NaN result
        /// instead of an exception.
        /// </summary>
        public void SetTotalVat()
        {
            var totAmt = AddOnTotal + Total - DiscountTotal;
            double vatBaseValue = (totAmt) * 100 / (100 + Vat);
            VatTotal = (totAmt) - vatBaseValue;
        }

        public void SetDiscountTotal()
        {
            // Discount is a percentage of the absolute pre-discount amount, so DiscountTotal is
            // non-negative whenever Discount is. For example, Total −20 with no add-ons and
            // Discount 10 gives DiscountTotal 2 and NetTotal −22.
            DiscountTotal = Discount / 100 * Math.Abs(AddOnTotal + Total);
        }

        public TrulyObservableCollection<OrderAddOn> OrderAddOns
        {
            get
            {
                return _OrderAddOns;
            }
            set
            {
                if (this._OrderAddOns != value)
                {
                    // The old collection is unhooked first, so its later changes no longer alter
                    // this line's AddOnTotal.
                    if (this._OrderAddOns != null)
                        this._OrderAddOns.ItemChanged -= OrderAddOns_ItemChanged;
                    this._OrderAddOns = value;
                    this.OnPropertyChanged("OrderAddOns");
                    // Assigning null leaves no subscription, and AddOnTotal keeps its previous
                    // value.
                    if (OrderAddOns != null)
                    {
                        OrderAddOns.ItemChanged += OrderAddOns_ItemChanged;
                        // AddOnTotal is synced with the new collection at once, because no
                        // ItemChanged has fired for it yet.
                        OrderAddOns_ItemChanged();
                    }
                }
            }
        }

        public string AddOnDetailString
        {
            get
            {
                return _AddOnDetailString;
            }
            set
            {
                if (this._AddOnDetailString != value)
                {
                    this._AddOnDetailString = value;
                    this.OnPropertyChanged("AddOnDetailString");
                }
            }
        }

        public string ProductSize
        {
            get
            {
                return _ProductSize;
            }
            set
            {
                if (this._ProductSize != value)
                {
                    this._ProductSize = value;
                    this.OnPropertyChanged("ProductSize");
                }
            }
        }

        public int TotalFreeAddOns
        {
            get
            {
                return _TotalFreeAddOns;
            }
            set
            {
                if (this._TotalFreeAddOns != value)
                {
                    this._TotalFreeAddOns = value;
                    this.OnPropertyChanged("TotalFreeAddOns");
                }
            }
        }

        public string SpecialInstructions
        {
            get
            {
                return _SpecialInstructions;
            }
            set
            {
                if (this._SpecialInstructions != value)
                {
                    this._SpecialInstructions = value;
                    this.OnPropertyChanged("SpecialInstructions");
                    // IsSpecialInstructionsVisible has no setter, so its notice is raised here
                    // whenever SpecialInstructions changes.
                    this.OnPropertyChanged("IsSpecialInstructionsVisible");
                }
            }
        }

        public string ProductInstructions
        {
            get
            {
                return this._ProductInstructions;
            }
            set
            {
                if (this._ProductInstructions != value)
                {
                    this._ProductInstructions = value;
                    this.OnPropertyChanged("ProductInstructions");
                }
            }
        }

        /// <summary>
        /// True only when SpecialInstructions contains a non-whitespace character; null, empty and
        /// blank text give false.
        /// </summary>
        public bool IsSpecialInstructionsVisible
        {
            get
            {
                return !string.IsNullOrWhiteSpace(SpecialInstructions);
            }
        }

        public bool IsSubMenuProduct
        {
            get
            {
                return _IsSubMenuProduct;
            }
            set
            {
                if (this._IsSubMenuProduct != value)
                {
                    this._IsSubMenuProduct = value;
                    this.OnPropertyChanged("IsSubMenuProduct");
                }
            }
        }

        public bool HasSplitter
        {
            get
            {
                return _HasSplitter;
            }
            set
            {
                if (this._HasSplitter != value)
                {
                    this._HasSplitter = value;
                    this.OnPropertyChanged("HasSplitter");
                }
            }
        }

        [NotMapped]
        public bool HasAddOns
        {
            get { return _HasAddOns; }
            set
            {
                if (this._HasAddOns != value)
                {
                    this._HasAddOns = value;
                    this.OnPropertyChanged("HasAddOns");
                }
            }
        }


        public override string ToString()
        {
            // Returns null when Product is null.
            return this.Product?.Name;
        }

        /// <summary>
        /// When either side has Id 0, the base class's Equals decides. Otherwise lines with the
        /// same nonzero Id are equal, whatever their quantities or totals.
        /// </summary>
        public bool Equals(OrderDetail other)
        {
            if (other == null)
                return false;

            if (other == this)
                return true;

            if (Id == 0 || other.Id == 0)
                return base.Equals(other);

            return Id == other.Id;
        }

        /// <summary>
        /// Sealed. Anything that is not an OrderDetail, including null, compares unequal;
        /// everything else goes to the typed Equals on the argument.
        /// </summary>
        public override sealed bool Equals(Object obj)
        {
            OrderDetail orderDetail = obj as OrderDetail;
            if (orderDetail == null)
                return false;

            return orderDetail.Equals(this);
        }

        /// <summary>
        /// Kept in step with Equals, so the hash changes once Id leaves 0. A line should not have
        /// its Id assigned while it sits in a hash-based collection.
        /// </summary>
        public override int GetHashCode()
        {
            return Id == 0 ? base.GetHashCode() : Id.GetHashCode();
        }

        /// <summary>
        /// A clone carrying the same nonzero Id is equal to this line under Equals.
        /// </summary>
        public OrderDetail DeepCopy()
        {
            return JsonSerializeClass.DeepCopy.Clone(this);
        }
    }
}
