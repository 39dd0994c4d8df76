/*
 * A bindable access-right entry with Id, Name, GroupHeader and a CanAccess flag. Each setter
 * raises a notification only on a real change. Equality and hashing use Id alone, so entries that
 * share an Id but differ in access compare equal.
 */
using static Common.JsonSerializeClass;
using Common.MVVM;
using System;

namespace Data.Entities
{
    public class RightCatalog : BindableModel, IEquatable<RightCatalog>
    {
        public RightCatalog DeepCopy() => Common.JsonSerializeClass.DeepCopy.Clone(this);

        private int _Id;
        public int Id
        {
            get { return _Id; }
            set { if (_Id != value) { _Id = value; OnPropertyChanged(nameof(Id)); } }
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

        private string _GroupHeader;
        public string GroupHeader
        {
            get { return _GroupHeader; }
            set
            {
                if (_GroupHeader != value)
                {
                    _GroupHeader = value;
                    OnPropertyChanged(nameof(GroupHeader));
                }
            }
        }

        private bool _CanAccess;

        public bool CanAccess
        {
            get { return _CanAccess; }
            // Setting CanAccess to its current value raises nothing; only a switch from true to
            // false or from false to true notifies.
            set { if (_CanAccess != value) { _CanAccess = value; OnPropertyChanged(nameof(CanAccess)); } }
        }

        /// <summary>
        /// Returns Name, which is null until it is set because the field starts out null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }


        /// <summary>
        /// The same-reference check is a shortcut. Otherwise only Id is compared, so Id 7 with
        /// CanAccess true equals Id 7 with CanAccess false.
        /// </summary>
        public bool Equals(RightCatalog other)
        {
            if (other == null) return false;
            if (ReferenceEquals(other, this)) return true;
            else
            {
                return Id == other.Id;
            }
        }
        public sealed override bool Equals(object obj) => Equals(obj as RightCatalog);

        public override int GetHashCode() => Id.GetHashCode();

    }
}
