/*
 * Models a cash count as a set of count lines whose totals roll up into a counted total, which is
 * compared with the expected system amount. Each CashCountDetail recomputes Total as Count times
 * Multiplier whenever either changes. CashCount listens to its detail collection's ItemChanged
 * event and re-sums those totals into CountTotal. TotalSystemCount and Variance are computed on
 * read from the stored amounts, and each setter re-announces the ones it affects. Equality and
 * hashing for both classes use Id alone.
 */
using Common.MVVM;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace Data.Entities
{
    public class CashCount : BindableModel, IEquatable<CashCount>
    {
        public CashCount()
        {
            // Assigning through the property rather than the field makes the setter attach the
            // ItemChanged handler and compute CountTotal, which is 0 for the empty collection.
            CashCountDetails = new Common.TrulyObservableCollection<CashCountDetail>();
        }

        /// <summary>
        /// Re-sums every line's Total; lines of 140 and 35 make CountTotal 175, and the CountTotal
        /// setter then re-announces Variance.
        /// </summary>
        private void CashCountDetails_ItemChanged()
        {
            CountTotal = CashCountDetails.Sum(x => x.Total);
        }

        private int _Id;
        public int Id
        {
            get { return _Id; }
            set
            {
                if (_Id != value)
                {
                    _Id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }
        }

        private Common.TrulyObservableCollection<CashCountDetail> _CashCountDetails;

        public Common.TrulyObservableCollection<CashCountDetail> CashCountDetails
        {
            get { return _CashCountDetails; }
            set
            {
                if (_CashCountDetails != value)
                {
                    // The handler is removed from the outgoing collection first, so that
                    // collection stops updating this count.
                    if (_CashCountDetails != null)
                        _CashCountDetails.ItemChanged -= CashCountDetails_ItemChanged;
                    _CashCountDetails = value;
                    OnPropertyChanged(nameof(CashCountDetails));
                    // The new collection is hooked and summed at once, so CountTotal matches it
                    // without waiting for an item change; assigning null leaves CountTotal at its
                    // previous value.
                    if (CashCountDetails != null)
                    {
                        CashCountDetails.ItemChanged += CashCountDetails_ItemChanged;
                        CashCountDetails_ItemChanged();
                    }
                }
            }
        }

        private double _OpeningCount;

        /// <summary>
        /// Each of the three stored amounts re-announces exactly the derived values that read it.
        /// </summary>
        public double OpeningCount
        {
            get { return _OpeningCount; }
            set
            {
                if (_OpeningCount != value)
                {
                    _OpeningCount = value;
                    OnPropertyChanged(nameof(OpeningCount));
                    OnPropertyChanged(nameof(TotalSystemCount));
                    OnPropertyChanged(nameof(Variance));
                }
            }
        }

        private double _SystemCount;

        public double SystemCount
        {
            get { return _SystemCount; }
            set
            {
                if (_SystemCount != value)
                {
                    _SystemCount = value;
                    OnPropertyChanged(nameof(SystemCount));
                    OnPropertyChanged(nameof(TotalSystemCount));
                    OnPropertyChanged(nameof(Variance));
                }
            }
        }

        private double _CountTotal;

        public double CountTotal
        {
            get { return _CountTotal; }
            set
            {
                if (_CountTotal != value)
                {
                    _CountTotal = value;
                    OnPropertyChanged(nameof(CountTotal));
                    OnPropertyChanged(nameof(Variance));
                }
            }
        }

        /// <summary>
        /// Expected cash: an opening count of 100 plus a system count of 250 gives 350.
        /// </summary>
        public double TotalSystemCount
        {
            get
            {
                return SystemCount + OpeningCount;
            }
        }

        /// <summary>
        /// Counted minus expected: counting 340 against 350 gives −10, and a positive result means
        /// more was counted than expected.
        /// </summary>
        public double Variance
        {
            get
            {
                return CountTotal - TotalSystemCount;
            }
        }

        /// <summary>
        /// Id-only; two counts that both have Id 0 are equal.
        /// </summary>
        public bool Equals(CashCount other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(other, this))
                return true;

            return Id == other.Id;
        }

        public sealed override bool Equals(object obj)
        {
            if (!(obj is CashCount other))
                return false;
            else
                return other.Equals(this);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public CashCount DeepCopy()
        {
            return Common.JsonSerializeClass.DeepCopy.Clone(this);
        }
    }
    /// <summary>
    /// One line of a count, whose Total follows its Count and Multiplier.
    /// </summary>
    public class CashCountDetail : BindableModel, IEquatable<CashCountDetail>
    {
        public CashCountDetail()
        {
        }

        private int _Id;
        public int Id
        {
            get { return _Id; }
            set
            {
                if (_Id != value)
                {
                    _Id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }
        }

        private string _Name;
        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name != value)
                {
                    _Name = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }

        private double _Multiplier;

        /// <summary>
        /// Setting Multiplier or Count recomputes Total; for example, Count 7 with Multiplier 20
        /// gives 140. A Total set directly is overwritten on the next change to either value.
        /// </summary>
        public double Multiplier
        {
            get { return _Multiplier; }
            set
            {
                if (_Multiplier != value)
                {
                    _Multiplier = value;
                    OnPropertyChanged(nameof(Multiplier));
                    Total = Count * Multiplier;
                }
            }
        }

        private int _Count;

        public int Count
        {
            get { return _Count; }
            set
            {
                if (_Count != value)
                {
                    _Count = value;
                    OnPropertyChanged(nameof(Count));
                    Total = Count * Multiplier;
                }
            }
        }

        private double _Total;

        public double Total
        {
            get { return _Total; }
            set
            {
                if (_Total != value)
                {
                    _Total = value;
                    OnPropertyChanged(nameof(Total));
                }
            }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Id-only equality, so lookups that rely on Equals cannot tell apart two lines that both
        /// have Id 0.
        /// </summary>
        public bool Equals(CashCountDetail other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(other, this))
                return true;

            return Id == other.Id;
        }

        public sealed override bool Equals(object obj)
        {
            if (!(obj is CashCountDetail other))
                return false;
            else
                return other.Equals(this);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public CashCountDetail DeepCopy()
        {
            return Common.JsonSerializeClass.DeepCopy.Clone(this);
        }
    }
}
