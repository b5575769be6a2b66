using System;
using Newtonsoft.Json;

namespace ValleLia
{
	/// <summary>
	/// The query datetime property class.
	/// </summary>
	public class QueryDateTimeProperty
	{
		#region Properties
		
		/// <summary>
		/// Gets or sets the search mode.
		/// </summary>
		/// <value>
		/// The search.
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
		public DateTime Value { get; set; }

		/// <summary>
		/// Gets or sets the compare mode.
		/// </summary>
		/// <value>
		/// The compare.
		/// </value>
		[JsonProperty("compare")]
		public CompareMode Compare { get; set; } = CompareMode.Equal;
		#endregion
	}
}
