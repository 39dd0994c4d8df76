using Common;
using Common.MVVM;
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities
{
    /// <summary>
    /// Group of order lines whose totals are sums over OrderDetails. They are recalculated from the
    /// lines and push nothing back into them.
    /// </summary>
    public class OrderDetailGroup : BindableModel, IEquatable<OrderDetailGroup>
    {
        private int _Id;
        private string _Name;
        private TrulyObservableCollection<OrderDetail> _OrderDetails;
        private double _VatTotal;
        private double _AddOnTotal;
        private double _DiscountTotal;
        private double _Total;
        private bool _IsMealDeal;
        private Course _Course;

        public OrderDetailGroup()
        {
            // Assigned through the property so the ItemChanged subscription is made. All totals
            // start at 0.
            OrderDetails = new TrulyObservableCollection<OrderDetail>();
        }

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

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                if (this._Name != value)
                {
                    this._Name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        public TrulyObservableCollection<OrderDetail> OrderDetails
        {
            get
            {
                return _OrderDetails;
            }
            set
            {
                if (this._OrderDetails != value)
                {
                    // Unsubscribed before the swap so the old collection no longer updates this
                    // group.
                    if (this._OrderDetails != null)
                        this._OrderDetails.ItemChanged -= OrderDetails_ItemChanged;
                    this._OrderDetails = value;
                    this.OnPropertyChanged("OrderDetails");
                    if (OrderDetails != null)
                    {
                        // Recomputed at once so the totals match the new lines. Assigning null
                        // leaves the last totals in place.
                        OrderDetails.ItemChanged += OrderDetails_ItemChanged;
                        OrderDetails_ItemChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Total sums each line's Total, which is Quantity * Price and excludes add-ons; add-ons
        /// and discounts have their own sums. Example: lines with Total 10 and 5 and AddOnTotal 2
        /// and 0 give Total 15 and AddOnTotal 2. An empty collection gives 0 for all four.
        /// </summary>
        void OrderDetails_ItemChanged()
        {
            Total = OrderDetails.Sum(x => x.Total);
            VatTotal = OrderDetails.Sum(x => x.VatTotal);
            AddOnTotal = OrderDetails.Sum(x => x.AddOnTotal);
            DiscountTotal = OrderDetails.Sum(x => x.DiscountTotal);
        }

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
                }
            }
        }

        public bool IsMealDeal
        {
            get
            {
                return _IsMealDeal;
            }
            set
            {
                if (this._IsMealDeal != value)
                {
                    this._IsMealDeal = value;
                    this.OnPropertyChanged("IsMealDeal");
                }
            }
        }

        /// <summary>
        /// CourseId and Course are set independently. CourseId raises no change notification.
        /// </summary>
        [ForeignKey("Course")]
        public int? CourseId { get; set; }
        public Course Course
        {
            get
            {
                return _Course;
            }
            set
            {
                if (this._Course != value)
                {
                    this._Course = value;
                    this.OnPropertyChanged("Course");
                }
            }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// While either Id is 0 the base comparison decides, since unsaved groups all share Id 0.
        /// </summary>
        public bool Equals(OrderDetailGroup other)
        {
            if (other == null)
                return false;

            if (other == this)
                return true;

            if (Id == 0 || other.Id == 0)
                return base.Equals(other);

            return Id == other.Id;
        }

        public override sealed bool Equals(Object obj)
        {
            OrderDetailGroup orderDetailGroup = obj as OrderDetailGroup;
            if (orderDetailGroup == null)
                return false;

            return orderDetailGroup.Equals(this);
        }

        /// <summary>
        /// Matches Equals. The hash changes when Id is first assigned.
        /// </summary>
        public override int GetHashCode()
        {
            return Id == 0 ? base.GetHashCode() : Id.GetHashCode();
        }

        public OrderDetailGroup DeepCopy()
        {
            return JsonSerializeClass.DeepCopy.Clone(this);
        }
    }
}
