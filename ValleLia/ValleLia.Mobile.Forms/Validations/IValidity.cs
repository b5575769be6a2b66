namespace ValleLia.Mobile.Forms.Validations
{
    /// <summary>
    /// Something that can check itself.
    /// </summary>
    public interface IValidity
    {
        /// <summary>
        /// Gets whether the last validation passed.
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Checks the object now.
        /// </summary>
        /// <returns>True when it is valid.</returns>
        bool Validate();
    }
}
