/*
 * Bindable models for people and shifts. Only User carries data, a name that raises
 * PropertyChanged when it changes, while Shift, Customer and Driver declare no members of their
 * own.
 */
using Common.MVVM;

namespace Data.Entities
{
    public class User : BindableModel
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
    public class Shift : BindableModel
    {
    }
    public class Customer : BindableModel
    {
    }
    public class Driver : BindableModel
    {
    }
}
