/*
 * Holds one add-on attached to an order line as a bindable model. Each setter stores a new value
 * only when it differs from the old one, then raises a property-changed notice by name. Quantity
 * and Price feed Total through SetTotal. Persistence attributes tie AddOnId to the AddOn
 * navigation property and keep the NotMapped members out of the database mapping. Identity goes by
 * Id once it is nonzero, and falls back to the base class's equality while Id is still 0.
 */
using Common;
using Common.MVVM;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities
{
    public class OrderAddOn : BindableModel, IEquatable<OrderAddOn>
    {
        private int _Id;
        private bool _PrintOnReceipt;
        private AddOn _AddOn;
        private string _Name;
        private double _Quantity;
        private double _ActualQuantity;
        private double _Price;
        private double _Total;
        private double _ActualPrice;
        private AddOnStatusEnum _AddOnStatus;
        private bool _IsAddOnQuantityInVisible;

        public OrderAddOn()
        {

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

        public bool PrintOnReceipt
        {
            get
            {
                return _PrintOnReceipt;
            }
            set
            {
                if (this._PrintOnReceipt != value)
                {
                    this._PrintOnReceipt = value;
                    this.OnPropertyChanged("PrintOnReceipt");
                }
            }
        }

        /// <summary>
        /// Foreign-key value for the AddOn navigation property. It is a plain auto-property, so
        /// changing it raises no notice, and this class does not keep it in step with AddOn.
        /// </summary>
        [ForeignKey("AddOn")]
        public int? AddOnId { get; set; }
        public AddOn AddOn
        {
            get
            {
                return _AddOn;
            }
            set
            {
                if (this._AddOn != value)
                {
                    this._AddOn = value;
                    this.OnPropertyChanged("AddOn");
                }
            }
        }

        /// <summary>
        /// Excluded from the database mapping and raises no change notice; setting it does not
        /// touch AddOn or AddOnId.
        /// </summary>
        [NotMapped]
        public AddOn TempAddOn { get; set; }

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

        public double Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                // The double comparison is exact, so only a value that differs bit for bit
                // triggers the notice and the Total recalculation.
                if (this._Quantity != value)
                {
                    this._Quantity = value;
                    this.OnPropertyChanged("Quantity");
                    // Total is recomputed after the Quantity notice; for example, Quantity 2 with
                    // Price 1.5 gives Total 3.
                    SetTotal();
                }
            }
        }

        /// <summary>
        /// Not persisted and not part of Total; only Quantity feeds the calculation.
        /// </summary>
        [NotMapped]
        public double ActualQuantity
        {
            get
            {
                return _ActualQuantity;
            }
            set
            {
                if (this._ActualQuantity != value)
                {
                    this._ActualQuantity = value;
                    this.OnPropertyChanged("ActualQuantity");
                }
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
                    SetTotal();
                }
            }
        }

        /// <summary>
        /// Derives Total from the current Quantity and Price, and the Total setter raises its
        /// notice only if the product changed. A value assigned to Total directly stays until
        /// Quantity or Price changes again.
        /// </summary>
        void SetTotal()
        {
            Total = Quantity * Price;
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

        /// <summary>
        /// Stored and notified on its own; it takes no part in Total.
        /// </summary>
        public double ActualPrice
        {
            get
            {
                return _ActualPrice;
            }
            set
            {
                if (this._ActualPrice != value)
                {
                    this._ActualPrice = value;
                    this.OnPropertyChanged("ActualPrice");
                }
            }
        }

        public AddOnStatusEnum AddOnStatus
        {
            get
            {
                return _AddOnStatus;
            }
            set
            {
                if (this._AddOnStatus != value)
                {
                    this._AddOnStatus = value;
                    this.OnPropertyChanged("AddOnStatus");
                }
            }
        }

        [NotMapped]
        public bool IsAddOnQuantityInVisible
        {
            get { return _IsAddOnQuantityInVisible; }
            set
            {
                if (this._IsAddOnQuantityInVisible != value)
                {
                    this._IsAddOnQuantityInVisible = value;
                    this.OnPropertyChanged("IsAddOnQuantityInVisible");
                }
            }
        }

        /// <summary>
        /// Read-only text: the description Globals.GetDescription returns for AddOnStatus,
        /// upper-cased. The AddOnStatus setter raises a notice only under the name AddOnStatus, not
        /// under this one.
        /// </summary>
        public string AddOnStatusString
        {
            get
            {
                return Globals.GetDescription(AddOnStatus).ToUpper();
            }
        }


        /// <summary>
        /// Returns Name, which is null until it is set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Null is never equal, and the same instance always is. When either side still has the
        /// default Id 0, the base class's Equals decides. Otherwise two add-ons with the same
        /// nonzero Id are equal even if their other fields differ.
        /// </summary>
        public bool Equals(OrderAddOn other)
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
        /// Sealed, so subclasses cannot change the untyped path. Null or any object that is not an
        /// OrderAddOn gives false; anything else goes to the typed Equals on the argument.
        /// </summary>
        public override sealed bool Equals(Object obj)
        {
            OrderAddOn orderAddOn = obj as OrderAddOn;
            if (orderAddOn == null)
                return false;

            return orderAddOn.Equals(this);
        }

        /// <summary>
        /// Matches Equals: uses the Id once it is nonzero, and the base hash while Id is 0. The
        /// hash therefore changes when Id moves away from 0, so an object should not have its Id
        /// assigned while it sits in a hash-based collection.
        /// </summary>
        public override int GetHashCode()
        {
            return Id == 0 ? base.GetHashCode() : Id.GetHashCode();
        }

        /// <summary>
        /// A clone that carries the same nonzero Id counts as equal to this object under Equals and
        /// GetHashCode.
        /// </summary>
        public OrderAddOn DeepCopy()
        {
            return JsonSerializeClass.DeepCopy.Clone(this);
        }
    }
}
