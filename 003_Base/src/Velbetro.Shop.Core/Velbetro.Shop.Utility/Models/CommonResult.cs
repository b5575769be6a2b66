namespace Velbetro.Shop.Base.Models
{
    /// <summary>
    /// The outcome of an operation: whether it succeeded and, if not, why.
    /// </summary>
    public class CommonResult
    {
        /// <summary>
        /// Gets or sets whether the operation succeeded.
        /// </summary>
        public bool IsSuccess { get; set; }

        /// <summary>
        /// Gets or sets the message telling why it failed.
        /// </summary>
        public string Message { get; set; }
    }

    /// <summary>
    /// The outcome of an operation with its data.
    /// </summary>
    public class CommonResult<T> : CommonResult
    {
        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        public T Data { get; set; }
    }
}
