using System.Collections.Generic;
using System.Linq;

namespace ValleLia.Mobile.Forms.Validations
{
    /// <summary>
    /// A value with its validation rules; <see cref="Validate"/> checks them and keeps the messages of the broken ones.
    /// </summary>
    public class ValidatableObject<T> : ExtendedBindableObject, IValidity
    {
        private T _value;
        private bool _isValid = true;
        private List<string> _errors = new List<string>();

        public ValidatableObject()
        {
        }

        public ValidatableObject(params IValidationRule<T>[] validations)
        {
            Validations.AddRange(validations);
        }

        public List<IValidationRule<T>> Validations { get; } = new List<IValidationRule<T>>();

        public T Value
        {
            get => _value;
            set => SetProperty(ref _value, value);
        }

        /// <summary>
        /// Gets whether the last validation passed (true before the first one).
        /// </summary>
        public bool IsValid
        {
            get => _isValid;
            private set => SetProperty(ref _isValid, value);
        }

        /// <summary>
        /// Gets the messages of the rules the value broke at the last validation.
        /// </summary>
        public List<string> Errors
        {
            get => _errors;
            private set => SetProperty(ref _errors, value);
        }

        public bool Validate()
        {
            Errors = Validations.Where(rule => !rule.Check(Value)).Select(rule => rule.ValidationMessage).ToList();
            IsValid = Errors.Count == 0;
            return IsValid;
        }
    }
}
