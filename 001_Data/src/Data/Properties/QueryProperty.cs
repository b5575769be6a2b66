using Newtonsoft.Json;

namespace ValleLia
{
	/// <summary>
	/// The query property class.
	/// </summary>
	[JsonObject]
	public class QueryProperty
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
		/// Gets or sets the match mode.
		/// </summary>
		/// <value>
		/// The match mode.
		/// </value>
		[JsonProperty("match")]
		public MatchMode Match { get; set; } = MatchMode.Undefined;
		#endregion
	}
}
