/*
 * Plain record of a phone number with its receive time and two status flags; unlike the bindable
 * entities, it raises no change notifications. Equality uses Id when both sides are non-zero.
 * Otherwise it falls back to object reference equality, so a log with Id 0 equals only itself.
 */
using System;

namespace Data.Entities
{
    public class CallInfoLog : IEquatable<CallInfoLog>
    {
        public int Id { get; set; }

        public string PhoneNumber { get; set; }

        public DateTime ReceiveTime { get; set; }
        public bool IsProcessed { get; set; }
        public bool IsCleared { get; set; }

        public override string ToString()
        {
            return ReceiveTime.ToString();
        }

        public bool Equals(CallInfoLog other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(other, this))
                return true;

            if (Id == 0 || other.Id == 0)
                return base.Equals(other);

            return Id == other.Id;
        }

        public sealed override bool Equals(object obj)
        {
            if (!(obj is CallInfoLog other))
                return false;
            else
                return other.Equals(this);
        }

        public override int GetHashCode()
        {
            return Id == 0 ? base.GetHashCode() : Id.GetHashCode();
        }
    }
}
