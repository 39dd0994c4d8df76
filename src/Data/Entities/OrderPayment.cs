/*
 * Bindable models for a payment made against an order and for its payment type. Each setter stores
 * the new value and raises PropertyChanged with the property's name only when that value differs,
 * so assigning the same value again notifies no one.
 */
using Common.MVVM;

namespace Data.Entities
{
    public class OrderPayment : BindableModel
    {
        private PaymentType _PaymentType;
        public PaymentType PaymentType
        {
            get { return _PaymentType; }
            set
            {
                if (_PaymentType != value)
                {
                    _PaymentType = value;
                    OnPropertyChanged(nameof(PaymentType));
                }
            }
        }

        private double _Amount;
        public double Amount
        {
            get { return _Amount; }
            set
            {
                // Exact double comparison: any difference, however small, counts as a change and
                // notifies.
                if (_Amount != value)
                {
                    _Amount = value;
                    OnPropertyChanged(nameof(Amount));
                }
            }
        }
    }
    public class PaymentType : BindableModel
    {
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
    }
}
