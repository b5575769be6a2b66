namespace ValleLia
{
	/// <summary>
	/// The search mode.
	/// </summary>
	public enum SearchMode
	{
		/// <summary>
		/// The undefined search operator.
		/// </summary>
		Undefined,

		/// <summary>
		/// The and search operator.
		/// </summary>
		And,

		/// <summary>
		/// The or search operator.
		/// </summary>
		Or
	}
}
