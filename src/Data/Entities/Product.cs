/*
 * Declares a product whose Name setter raises PropertyChanged only when the new value differs,
 * plus three bindable classes that add no members of their own.
 */
using Common.MVVM;

namespace Data.Entities
{
    public class Product : BindableModel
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
    public class Category : BindableModel
    {
    }
    public class OrderOption : BindableModel
    {
    }
    public class Course : BindableModel
    {
    }
}
