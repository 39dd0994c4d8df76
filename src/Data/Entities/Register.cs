/*
 * A bindable register with Id, Name and UniqueId that raises a change notification only when a
 * property's value actually changes, and whose equality and hash code depend on Id alone.
 */
using Common.MVVM;
using System;

namespace Data.Entities
{
    public class Register : BindableModel, IEquatable<Register>
    {
        private int _Id;
        public int Id
        {
            get { return _Id; }
            // Comparing before assigning means that setting the same value raises no notification,
            // so bound views are not refreshed for nothing.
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
        private string _UniqueId;

        public string UniqueId
        {
            get { return _UniqueId; }
            set
            {
                if (_UniqueId != value)
                {
                    _UniqueId = value;
                    OnPropertyChanged(nameof(UniqueId));
                }
            }
        }


        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Two instances with the same Id are equal even if Name or UniqueId differ: Id 3 named A
        /// equals Id 3 named B. A null argument gives false.
        /// </summary>
        public bool Equals(Register other)
        {
            if (other == null) return false;
            if (ReferenceEquals(other, this)) return true;
            else
            {
                return Id == other.Id;
            }
        }
        public sealed override bool Equals(object obj) => Equals(obj as Register);

        /// <summary>
        /// Hashes Id only, matching Equals, so an instance whose Id changes while it is a hash set
        /// member or dictionary key stays filed under its old hash.
        /// </summary>
        public override int GetHashCode() => Id.GetHashCode();

        public Register DeepCopy() => Common.JsonSerializeClass.DeepCopy.Clone(this);
    }
}
