using System;
using Newtonsoft.Json;

namespace ValleLia
{
	/// <summary>
	/// The query datetime range property class.
	/// </summary>
	public class QueryDateTimeRangeProperty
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
		/// Gets or sets the start date.
		/// </summary>
		/// <value>
		/// The start date.
		/// </value>
		[JsonProperty("start")]
		public DateTime Start { get; set; }

		/// <summary>
		/// Gets or sets the end date.
		/// </summary>
		/// <value>
		/// The end date.
		/// </value>
		[JsonProperty("end")]
		public DateTime End { get; set; }
		#endregion
	}
}
