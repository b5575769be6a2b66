namespace ValleLia.Mobile.Forms.Validations
{
    /// <summary>
    /// A rule a value must keep, with the message shown when it does not.
    /// </summary>
    public interface IValidationRule<T>
    {
        string ValidationMessage { get; set; }

        bool Check(T value);
    }
}
