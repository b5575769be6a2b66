namespace ValleLia
{
	/// <summary>
	/// The page sort interface.
	/// </summary>
	public interface IPageSort
	{
		/// <summary>
		/// Gets or sets the page.
		/// </summary>
		/// <value>
		/// The page.
		/// </value>
		int Page { get; set; }

		/// <summary>
		/// Gets or sets the size.
		/// </summary>
		/// <value>
		/// The size.
		/// </value>
		int Size { get; set; }

		/// <summary>
		/// Gets or sets the sorted column.
		/// </summary>
		/// <value>
		/// The sorted column.
		/// </value>
		string Sort { get; set; }

		/// <summary>
		/// Gets or sets the sort direction.
		/// </summary>
		/// <value>
		/// The direction.
		/// </value>
		SortOrder Direction { get; set; }

		/// <summary>
		/// Sets the maximum page size.
		/// </summary>
		void SetMaxPageSize();
	}
}
