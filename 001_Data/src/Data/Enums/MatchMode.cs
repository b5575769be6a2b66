namespace ValleLia
{
	/// <summary>
	/// The match mode enum.
	/// </summary>
	public enum MatchMode
	{
		/// <summary>
		/// The begins with.
		/// </summary>
		BeginsWith,
		/// <summary>
		/// The ends with.
		/// </summary>
		EndsWith,
		/// <summary>
		/// The contains.
		/// </summary>
		Contains,
		/// <summary>
		/// The exact.
		/// </summary>
		Exact,
		/// <summary>
		/// The undefined.
		/// </summary>
		Undefined
	}
}
