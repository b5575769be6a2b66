using System;
using Newtonsoft.Json;

namespace ValleLia
{
	/// <summary>
	/// The page sort class.
	/// </summary>
	[JsonObject]
	public class PageSort : IPageSort
	{
		#region Attributes
		private int page;

		/// <summary>
		/// The size.
		/// </summary>
		private int size;
		
		#endregion
		#region Properties
		
		/// <summary>
		/// Gets or sets the page.
		/// </summary>
		/// <value>
		/// The page.
		/// </value>
		[JsonProperty("page")]
		public int Page
		{
			get { return page; }
			set
			{
				if (value < 0)
				{
					throw new ArgumentOutOfRangeException(nameof(Page));
				}

				page = value;
			}
		}

		/// <summary>
		/// Gets or sets the size.
		/// </summary>
		/// <value>
		/// The size.
		/// </value>
		[JsonProperty("size")]
		public int Size
		{
			get { return size; }
			set
			{
				if (value < 0)
				{
					throw new ArgumentOutOfRangeException(nameof(Size));
				}

				size = value > 10000 ? 10000 : value;
			}
		}

		/// <summary>
		/// Gets or sets the sorted column.
		/// </summary>
		/// <value>
		/// The sorted column.
		/// </value>
		[JsonProperty("sort")]
		public string Sort { get; set; }

		/// <summary>
		/// Gets or sets the sort direction.
		/// </summary>
		/// <value>
		/// The direction.
		/// </value>
		[JsonProperty("direction")]
		public SortOrder Direction { get; set; }
		#endregion
		#region Methods

		/// <summary>
		/// Sets the maximum page size.
		/// </summary>
		public void SetMaxPageSize()
		{
			Size = 10000;
		}
		#endregion
	}
}
