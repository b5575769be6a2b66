namespace Velbetro.Shop.Base.Objects
{
    /// <summary>
    /// One option of a selection list.
    /// </summary>
    public class SelectItem
    {
        /// <summary>
        /// Gets or sets the text shown.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the value sent back.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the option is selected.
        /// </summary>
        public bool Selected { get; set; }
    }
}
