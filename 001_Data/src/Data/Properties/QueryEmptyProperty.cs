using Newtonsoft.Json;

namespace ValleLia
{
	/// <summary>
	/// The query empty property class.
	/// </summary>
	[JsonObject]
	public class QueryEmptyProperty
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
		/// Gets or sets the compare mode.
		/// </summary>
		/// <value>
		/// The compare.
		/// </value>
		[JsonProperty("compare")]
		public CompareMode Compare { get; set; } = CompareMode.Undefined;
		#endregion
	}
}
