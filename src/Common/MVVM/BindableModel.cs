/*
 * Gives entity classes a PropertyChanged event; subclasses call OnPropertyChanged with a property
 * name to tell bound views a value changed.
 */
using System.ComponentModel;

namespace Common.MVVM
{
    public abstract class BindableModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
