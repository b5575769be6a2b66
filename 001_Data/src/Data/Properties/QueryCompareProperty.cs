using Newtonsoft.Json;

namespace ValleLia
{
	/// <summary>
	/// The query compare property class.
	/// </summary>
	[JsonObject]
	public class QueryCompareProperty
	{
		#region Properties
		
		/// <summary>
		/// Gets or sets the search mode.
		/// </summary>
		/// <value>
		/// The search mode.
		/// </value>
		[JsonProperty("search")]
		public SearchMode Search { get; set; }

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>
		/// The value.
		/// </value>
		[JsonProperty("value")]
		public object Value { get; set; }

		/// <summary>
		/// Gets or sets the compare.
		/// </summary>
		/// <value>
		/// The compare.
		/// </value>
		[JsonProperty("compare")]
		public CompareMode Compare { get; set; } = CompareMode.Equal;

		/// <summary>
		/// Gets or sets the match.
		/// </summary>
		/// <value>
		/// The match.
		/// </value>
		[JsonProperty("match")]
		public MatchMode Match { get; set; } = MatchMode.Undefined;
		#endregion
	}
}
