/*
 * Bindable records for cash pickups. CashPickup holds an amount, a creation time, a free-text
 * details string and optional links to a user, shift and register. Each link is a nullable foreign
 * key plus a notifying navigation property. CashPickupType is a simple named lookup. Only the
 * navigation and value setters notify; the foreign-key properties are plain auto-properties.
 * Equality and hashing for both classes use Id alone. CashPickup can also produce a deep copy and
 * a serialized string through the shared Common.JsonSerializeClass helpers.
 */
using Common.MVVM;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities
{
    public class CashPickup : BindableModel, IEquatable<CashPickup>
    {
        public CashPickup() { }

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

        private double _Amount;

        public double Amount
        {
            get { return _Amount; }
            set
            {
                if (_Amount != value)
                {
                    _Amount = value;
                    OnPropertyChanged(nameof(Amount));
                }
            }
        }

        /// <summary>
        /// ForeignKey ties UserId to the User navigation below; ShiftId and RegisterId follow the
        /// same pattern, and all three are nullable, so a pickup may lack any of these links.
        /// </summary>
        [ForeignKey("User")]
        public int? UserId { get; set; }

        public User User
        {
            get { return _User; }
            set
            {
                if (_User != value)
                {
                    _User = value;
                    OnPropertyChanged(nameof(User));
                }
            }
        }

        private User _User;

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
                    OnPropertyChanged(nameof(Shift));
                }
            }
        }

        private Shift _Shift;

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
                    OnPropertyChanged(nameof(Register));
                }
            }
        }

        private Register _Register;

        private DateTime _CreationTime;

        /// <summary>
        /// Not set in this class; a new instance holds DateTime's default value until the caller
        /// assigns a time.
        /// </summary>
        public DateTime CreationTime
        {
            get { return _CreationTime; }
            set
            {
                if (_CreationTime != value)
                {
                    _CreationTime = value;
                    OnPropertyChanged(nameof(CreationTime));
                }
            }
        }


        #region Extra Stuff

        private string _CashPickupDetails;

        /// <summary>
        /// Free-form string; nothing in this class parses or builds it.
        /// </summary>
        public string CashPickupDetails
        {
            get { return _CashPickupDetails; }
            set
            {
                if (_CashPickupDetails != value)
                {
                    _CashPickupDetails = value;
                    OnPropertyChanged(nameof(CashPickupDetails));
                }
            }
        }


        #endregion Extra Stuff

        /// <summary>
        /// The null-conditional access returns null when no User is attached instead of throwing.
        /// </summary>
        public override string ToString()
        {
            return User?.Name;
        }

        /// <summary>
        /// Id-only; two pickups that both have Id 0 are equal.
        /// </summary>
        public bool Equals(CashPickup other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(other, this))
                return true;

            return Id == other.Id;
        }

        public sealed override bool Equals(object obj)
        {
            if (!(obj is CashPickup other))
                return false;
            else
                return other.Equals(this);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public CashPickup DeepCopy()
        {
            return Common.JsonSerializeClass.DeepCopy.Clone(this);
        }

        /// <summary>
        /// Returns the instance as text via Common.JsonSerializeClass.JsonSerialize, whereas
        /// DeepCopy returns a new object.
        /// </summary>
        public string SerializedObject()
        {
            return Common.JsonSerializeClass.JsonSerialize(this);
        }
    }
    /// <summary>
    /// Named lookup compared by Id alone; ToString returns Name.
    /// </summary>
    public class CashPickupType : BindableModel, IEquatable<CashPickupType>
    {
        public CashPickupType()
        { }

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

        #region Extra Stuff

        public override string ToString()
        {
            return Name;
        }

        public bool Equals(CashPickupType other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(other, this))
                return true;

            return Id == other.Id;
        }

        public sealed override bool Equals(object obj)
        {
            if (!(obj is CashPickupType other))
                return false;
            else
                return other.Equals(this);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
        #endregion Extra Stuff

        public CashPickupType DeepCopy()
        {
            return Common.JsonSerializeClass.DeepCopy.Clone(this);
        }
    }
}
