using System.Collections.Generic;
using Acr.UserDialogs;
using ValleLia.Mobile.Client;
using ValleLia.Mobile.Forms.Validations;

namespace ValleLia.Mobile.Forms.ViewModels
{
    /// <summary>
    /// The base of the app's view models: busy state, title, dialogs, the shared API clients and validation.
    /// </summary>
    public abstract class ViewModelBase : ExtendedBindableObject
    {
        private bool _isBusy;
        private string _title;
        private List<IValidity> _validities;

        protected ViewModelBase()
        {
        }

        /// <summary>
        /// Gets the dialogs (alerts, confirmations, toasts, loading).
        /// </summary>
        public IUserDialogs DialogService => UserDialogs.Instance;

        /// <summary>
        /// Gets or sets whether the view model is waiting for work to finish.
        /// </summary>
        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        /// <summary>
        /// Gets or sets the title of the view.
        /// </summary>
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        /// <summary>
        /// Gets whether every object registered by <see cref="AddValidity"/> is valid; each is validated, so each shows its errors.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (_validities == null)
                {
                    _validities = new List<IValidity>();
                    AddValidity(_validities);
                }

                bool valid = true;
                foreach (var validity in _validities)
                {
                    valid &= validity.Validate();
                }
                return valid;
            }
        }

        /// <summary>
        /// Gets the app's shared client of type <typeparamref name="T"/>.
        /// </summary>
        public T GetClient<T>() where T : IMobileClient, new()
        {
            return ApplicationManager.Current.GetClient<T>();
        }

        /// <summary>
        /// Registers the objects that <see cref="IsValid"/> validates; called once, on the first use of IsValid.
        /// </summary>
        protected virtual void AddValidity(IList<IValidity> validities)
        {
        }
    }
}
