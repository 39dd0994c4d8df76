/*
 * A bindable record of one permission held by a user group: an Id, a numeric right id that
 * RightType casts to RightCatalogEnum, a name, a group header and a CanAccess flag. Each setter
 * raises a change notification only when the value actually differs. Equality and hashing use Id
 * alone. DeepCopy builds a new instance through Common.JsonSerializeClass.DeepCopy.Clone.
 */
using System;

namespace Data.Entities
{
    public class UserGroupRight : Common.MVVM.BindableModel, IEquatable<UserGroupRight>
    {
        #region Fields
        private int _Id;
        private int _RightCatalogId;
        private string _Name;
        private string _GroupHeader;
        private bool _CanAccess;

        #endregion

        #region Ctor

        public UserGroupRight()
        {
        }

        #endregion

        #region Properties


        public int Id
        {
            get { return _Id; }
            set
            {
                // Skipping equal values avoids redundant change notifications to listeners.
                if (_Id != value)
                {
                    _Id = value;
                    OnPropertyChanged("Id");
                }
            }
        }



        public int RightCatalogId
        {
            get { return _RightCatalogId; }
            set
            {
                if (_RightCatalogId != value)
                {
                    _RightCatalogId = value;
                    OnPropertyChanged("RightCatalogId");
                }
            }
        }

        /// <summary>
        /// Computed on each read from RightCatalogId. It raises no notification of its own, because
        /// only "RightCatalogId" is signalled when the id changes.
        /// </summary>
        public RightCatalogEnum RightType
        {
            get { return (RightCatalogEnum)RightCatalogId; }
        }



        public string Name
        {
            get { return _Name; }
            set
            {
                // C# string inequality compares contents, so assigning an equal but separate
                // string raises nothing.
                if (_Name != value)
                {
                    _Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }



        public string GroupHeader
        {
            get { return _GroupHeader; }
            set
            {
                if (_GroupHeader != value)
                {
                    _GroupHeader = value;
                    OnPropertyChanged("GroupHeader");
                }
            }
        }



        public bool CanAccess
        {
            get { return _CanAccess; }
            set
            {
                if (_CanAccess != value)
                {
                    _CanAccess = value;
                    OnPropertyChanged("CanAccess");
                }
            }
        }


        #endregion

        #region Methods

        /// <summary>
        /// Returns a new instance from the clone helper. Because equality is Id-based, the copy
        /// compares equal to the source whenever Id carries over.
        /// </summary>
        public UserGroupRight DeepCopy()
        {
            return Common.JsonSerializeClass.DeepCopy.Clone<UserGroupRight>(this);
        }
        #endregion

        #region Default Methods

        public override string ToString()
        {
            // Returns null while Name is unset.
            return Name;
        }

        /// <summary>
        /// Two rights are equal when their Ids match, even if every other field differs; for
        /// example, two instances both left at Id 0 compare equal.
        /// </summary>
        public bool Equals(UserGroupRight other)
        {
            if (other == null)
                return false;
            if (other == this)
                return true;
            return Id == other.Id;
        }

        /// <summary>
        /// Sealed so subclasses cannot change object equality. Null or any non-UserGroupRight gives
        /// false; otherwise it defers to the typed Equals.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            UserGroupRight p = obj as UserGroupRight;

            if (p == null)
            {
                return false;
            }
            return (p.Equals(this));
        }

        /// <summary>
        /// Hashes Id only, consistent with Equals. Changing Id while the item sits in a hash set or
        /// dictionary key would leave it unreachable there.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        #endregion
    }
}
