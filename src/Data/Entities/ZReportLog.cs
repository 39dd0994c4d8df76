/*
 * A bindable log entry for one Z report, holding FromDate and CreationDate timestamps, float,
 * service-charge and discount totals, and a head count. Every setter raises a change notification
 * only when the value really changes. Identity for Equals and GetHashCode is Id alone. ToString
 * shows CreationDate, and DeepCopy clones through the shared Common.JsonSerializeClass helper.
 */
using System;

namespace Data.Entities
{
    public class ZReportLog : Common.MVVM.BindableModel, IEquatable<ZReportLog>
    {
        #region Fields
        private int _Id;
        private DateTime _FromDate;
        private DateTime _CreationDate;
        private double _FloatCount;
        private double _ServiceCharges;
        private double _TotalDiscounts;
        private int _TotalNumberOfPeople;


        #endregion

        #region Ctor

        /// <summary>
        /// Leaves both dates at DateTime.MinValue and all numbers at zero until set.
        /// </summary>
        public ZReportLog()
        {
        }

        #endregion

        #region Properties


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

        public DateTime FromDate
        {
            get { return _FromDate; }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so a UTC value and a
                // local value with the same ticks count as unchanged.
                if (_FromDate != value)
                {
                    _FromDate = value;
                    OnPropertyChanged("FromDate");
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

        public double FloatCount
        {
            get { return _FloatCount; }
            set
            {
                // Exact double comparison: any tiny difference, such as 0.30000000000000004
                // against 0.3, counts as a change and raises a notification.
                if (_FloatCount != value)
                {
                    _FloatCount = value;
                    OnPropertyChanged("FloatCount");
                }
            }
        }

        public double ServiceCharges
        {
            get => _ServiceCharges;
            set
            {
                if (_ServiceCharges != value)
                {
                    _ServiceCharges = value;
                    // nameof keeps the notified name in step with a property rename, unlike the
                    // string literals used above.
                    OnPropertyChanged(nameof(ServiceCharges));
                }
            }
        }

        public double TotalDiscounts
        {
            get { return _TotalDiscounts; }
            set
            {
                if (_TotalDiscounts != value)
                {
                    _TotalDiscounts = value;
                    OnPropertyChanged(nameof(TotalDiscounts));
                }
            }
        }

        public int TotalNumberOfPeople
        {
            get { return _TotalNumberOfPeople; }
            set
            {
                // Head count is an int, so assigning the same whole number raises nothing.
                if (_TotalNumberOfPeople != value)
                {
                    _TotalNumberOfPeople = value;
                    OnPropertyChanged(nameof(TotalNumberOfPeople));
                }
            }
        }

        #endregion

        #region Default Methods

        public override string ToString()
        {
            // Uses the current culture's default date-time format. For a default-constructed log
            // it shows DateTime.MinValue.
            return CreationDate.ToString();
        }

        /// <summary>
        /// Equal when Ids match; for example, two logs with Id 5 but different totals compare
        /// equal.
        /// </summary>
        public bool Equals(ZReportLog other)
        {
            if (other == null)
                return false;
            if (other == this)
                return true;
            return Id == other.Id;
        }

        /// <summary>
        /// Sealed so subclasses keep Id-based equality. Null or any other type yields false.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            ZReportLog p = obj as ZReportLog;

            if (p == null)
            {
                return false;
            }
            return (p.Equals(this));
        }

        public override int GetHashCode()
        {
            // Hashes Id only, matching Equals. Changing Id on a log stored as a dictionary key or
            // in a set would strand it there.
            return Id.GetHashCode();
        }

        public ZReportLog DeepCopy()
        {
            // Returns a separate instance from the clone helper rather than sharing this one.
            return Common.JsonSerializeClass.DeepCopy.Clone<ZReportLog>(this);
        }
        #endregion
    }
}
