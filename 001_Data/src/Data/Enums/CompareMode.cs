namespace ValleLia
{
	/// <summary>
	/// The compare mode enum.
	/// </summary>
	public enum CompareMode
	{
		/// <summary>
		/// The greater.
		/// </summary>
		Greater,
		/// <summary>
		/// The less.
		/// </summary>
		Less,
		/// <summary>
		/// The equal.
		/// </summary>
		Equal,
		/// <summary>
		/// The greater equal.
		/// </summary>
		GreaterEqual,
		/// <summary>
		/// The less equal.
		/// </summary>
		LessEqual,
		/// <summary>
		/// The not equal.
		/// </summary>
		NotEqual,
		/// <summary>
		/// The undefined.
		/// </summary>
		Undefined
	}
}
