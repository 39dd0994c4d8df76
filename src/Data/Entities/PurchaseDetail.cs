/*
 * Holds one purchase line for a bound view, with change notifications on each property. A change
 * to Quantity, Multiplier or Price calls SetTotal, which recomputes Total and then copies it into
 * NetTotal. Equality and hashing follow Id once both sides have a nonzero Id, and DeepCopy passes
 * the instance to a shared cloning helper.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Common.MVVM;

namespace Data.Entities
{
    public class PurchaseDetail : BindableModel, IEquatable<PurchaseDetail>
    {
        public PurchaseDetail()
        {
            // Only Quantity is seeded, so Multiplier and Price start at 0 and Total stays 0 (1 × 0
            // × 0) until both are set.
            Quantity = 1;
        }

        int _Id;
        public int Id
        {
            get => _Id;
            set
            {
                if (_Id != value)
                {
                    _Id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }
        }


        /// <summary>
        /// Marks ProductId as the foreign key of the Product navigation property; it is a plain
        /// auto-property and, unlike Product, raises no change notification.
        /// </summary>
        [ForeignKey(nameof(Product))]
        public int? ProductId { get; set; }
        Product _Product;
        public Product Product
        {
            get => _Product;
            set
            {
                if (_Product != value)
                {
                    _Product = value;
                    OnPropertyChanged(nameof(Product));
                }
            }
        }

        double _Multiplier;
        public double Multiplier
        {
            get => _Multiplier;
            set
            {
                if (_Multiplier != value)
                {
                    _Multiplier = value;
                    OnPropertyChanged(nameof(Multiplier));
                    SetTotal();
                }
            }
        }

        double _Quantity;
        public double Quantity
        {
            get => _Quantity;
            set
            {
                if (_Quantity != value)
                {
                    _Quantity = value;
                    OnPropertyChanged(nameof(Quantity));
                    // Raised after the Quantity notification but before SetTotal, so
                    // QuantityOnChanged handlers see the new Quantity with the old Total and
                    // NetTotal.
                    QuantityOn_Changed();
                    SetTotal();
                }
            }
        }
        public event GlobalEntities.MyEventHandler QuantityOnChanged;
        void QuantityOn_Changed()
        {
            if (QuantityOnChanged != null)
                QuantityOnChanged.Invoke();
        }

        double _Price;
        public double Price
        {
            get => _Price;
            set
            {
                if (_Price != value)
                {
                    _Price = value;
                    OnPropertyChanged(nameof(Price));
                    SetTotal();
                }
            }
        }

        double _Total;
        public double Total
        {
            get => _Total;
            set
            {
                if (_Total != value)
                {
                    _Total = value;
                    OnPropertyChanged(nameof(Total));
                }
            }
        }

        double _NetTotal;
        public void SetTotal()
        {
            // Example: Quantity 2, Multiplier 1.5 and Price 10 give Total 30, and NetTotal follows
            // as 30.
            Total = Quantity * Multiplier * Price;

            SetNetTotal();
        }
        public void SetNetTotal()
        {
            NetTotal = Total;
        }
        public double NetTotal
        {
            get => _NetTotal;
            set
            {
                if (_NetTotal != value)
                {
                    _NetTotal = value;
                    OnPropertyChanged(nameof(NetTotal));
                }
            }
        }

        public override string ToString()
        {
            return Product?.Name;
        }
        public bool Equals(PurchaseDetail other)
        {
            if (other is null)
                return false;

            if (ReferenceEquals(other, this))
                return true;

            // When either side has Id 0, the Id decides nothing, so the comparison falls back to
            // the base class's Equals.
            if (Id == 0 || other.Id == 0)
                return base.Equals(other);

            return Id == other.Id;
        }

        public sealed override bool Equals(object obj)
        {
            PurchaseDetail purchaseDetail = obj as PurchaseDetail;
            if (purchaseDetail is null)
                return false;

            // The typed Equals is called on the argument with this as other; that check is
            // symmetric, so the result matches this.Equals(obj).
            return purchaseDetail.Equals(this);
        }

        public override int GetHashCode()
        {
            // Matches Equals: a nonzero Id hashes by Id, otherwise the base hash is used, so
            // assigning an Id changes the hash of an instance already stored in a hash-based
            // collection.
            return Id == 0 ? base.GetHashCode() : Id.GetHashCode();
        }
        public PurchaseDetail DeepCopy()
        {
            return Common.JsonSerializeClass.DeepCopy.Clone(this);
        }
    }
}
