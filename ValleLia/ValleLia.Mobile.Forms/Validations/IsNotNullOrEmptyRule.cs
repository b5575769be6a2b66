namespace ValleLia.Mobile.Forms.Validations
{
    /// <summary>
    /// The value must be given: not null and, for text, not empty.
    /// </summary>
    public class IsNotNullOrEmptyRule<T> : IValidationRule<T>
    {
        public string ValidationMessage { get; set; }

        public bool Check(T value)
        {
            return value is string text ? !string.IsNullOrEmpty(text) : value != null;
        }
    }
}
