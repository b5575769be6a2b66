namespace ValleLia
{
	/// <summary>
	/// The sort order enum.
	/// </summary>
	public enum SortOrder
	{
		/// <summary>
		/// The ascending.
		/// </summary>
		Ascending = 1,
		/// <summary>
		/// The descending.
		/// </summary>
		Descending = 2
	}
}
