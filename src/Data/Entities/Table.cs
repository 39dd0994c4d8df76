/*
 * Bindable models for the table an order is placed at, the table itself and the location it
 * belongs to. OrderTable wraps a Table, and Table holds a name and a Location. Every setter stores
 * the value and raises PropertyChanged only when the new value differs from the stored one.
 */
using Common.MVVM;

namespace Data.Entities
{
    public class OrderTable : BindableModel
    {
        private Table _Table;
        public Table Table
        {
            get { return _Table; }
            set
            {
                if (_Table != value)
                {
                    _Table = value;
                    OnPropertyChanged(nameof(Table));
                }
            }
        }
    }
    public class Table : BindableModel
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

        private Location _Location;
        public Location Location
        {
            get { return _Location; }
            set
            {
                // Only reassigning Location notifies here; renaming the Location raises
                // PropertyChanged on the Location itself, not on this Table.
                if (_Location != value)
                {
                    _Location = value;
                    OnPropertyChanged(nameof(Location));
                }
            }
        }
    }
    public class Location : BindableModel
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
