using Newtonsoft.Json;

namespace ValleLia
{
	/// <summary>
	/// The query bitwise property class.
	/// </summary>
	[JsonObject]
	public class QueryBitWiseProperty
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
		/// Gets or sets how to compare to result.
		/// </summary>
		/// <value>
		/// How to compare.
		/// </value>
		[JsonProperty("compare")]
		public CompareMode Compare { get; set; } = CompareMode.Equal;

		/// <summary>
		/// Gets or sets the result of the bitwise operation.
		/// </summary>
		/// <value>
		/// The result.
		/// </value>
		[JsonProperty("result")]
		public string Result { get; set; } = "";

		/// <summary>
		/// Gets or sets the bitwise operation mode.
		/// </summary>
		/// <value>
		/// The bitwise operation mode.
		/// </value>
		[JsonProperty("bitwise")]
		public BitWiseMode BitWise { get; set; }
		#endregion
	}
}
