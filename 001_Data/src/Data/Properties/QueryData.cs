using Newtonsoft.Json;

namespace ValleLia
{
	/// <summary>
	///     Query base class
	/// </summary>
	[JsonObject]
	public abstract class QueryData : PageSort
	{
		#region Properties
		
		/// <summary>
		/// Gets or sets the default match mode.
		/// </summary>
		/// <value>
		/// The match.
		/// </value>
		[JsonProperty("default_match")]
		public MatchMode DefaultMatch { get; set; } = MatchMode.Contains;

		/// <summary>
		/// Gets or sets the default mode.
		/// </summary>
		/// <value>
		/// The default mode.
		/// </value>
		[JsonProperty("default_search")]
		public SearchMode DefaultSearch { get; set; } = SearchMode.And;
		#endregion
	}
}
