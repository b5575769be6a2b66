using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace ValleLia.Mobile.Forms
{
    /// <summary>
    /// A bindable object whose plain properties notify their changes through <see cref="SetProperty{T}"/>.
    /// </summary>
    public abstract class ExtendedBindableObject : BindableObject
    {
        /// <summary>
        /// Sets a backing field and raises PropertyChanged when the value changes.
        /// </summary>
        /// <returns>True when the value changed.</returns>
        protected bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
            {
                return false;
            }

            backingStore = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
