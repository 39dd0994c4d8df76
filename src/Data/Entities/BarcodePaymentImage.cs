/*
 * Bindable image record that stores raw image bytes and re-announces the derived LowImageDisplay
 * whenever the byte array reference changes; that image is rebuilt from the bytes by
 * Common.Globals.ByteArrayToImage on each read. Equality and hashing use Id alone, so two
 * instances that both have Id 0 compare equal.
 */
using Common.MVVM;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Data.Entities
{
    public class BarcodePaymentImage : BindableModel, IEquatable<BarcodePaymentImage>
    {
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

        private byte[] _LowImage;
        /// <summary>
        /// MaxLength without a length removes the size cap on the stored bytes. The setter compares
        /// references, so editing bytes inside the current array raises no notification.
        /// </summary>
        [MaxLength]
        public byte[] LowImage
        {
            get { return _LowImage; }
            set
            {
                if (_LowImage != value)
                {
                    _LowImage = value;
                    OnPropertyChanged(nameof(LowImage));
                    OnPropertyChanged(nameof(LowImageDisplay));
                }
            }
        }

        [NotMapped]
        public System.Drawing.Image LowImageDisplay
        {
            get
            {
                return Common.Globals.ByteArrayToImage(LowImage);
            }
        }

        public bool Equals(BarcodePaymentImage other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(other, this))
                return true;

            return Id == other.Id;
        }

        /// <summary>
        /// Sealed; null and objects of any other type return false.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            if (!(obj is BarcodePaymentImage other))
                return false;
            else
                return other.Equals(this);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}
