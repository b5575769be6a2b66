using Newtonsoft.Json;
using System.Collections.Generic;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 分类表实体类
	/// </summary>
	[JsonObject]

	public class ClassifyTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		/// <summary>
		/// 母公司Id
		/// </summary>
		[JsonProperty("head_c_id")]
		public long HeadCId { set; get; }


		/// <summary>
		/// 图片Id
		/// </summary>
		[JsonProperty("img_id")]
		public long ImgId { set; get; }


		/// <summary>
		/// 分类名称
		/// </summary>
		[JsonProperty("name")]
		public string Name { set; get; }


		/// <summary>
		/// 排序值
		/// </summary>
		[JsonProperty("queue")]
		public int Queue { set; get; }


		/// <summary>
		/// 是否删除
		/// </summary>
		[JsonProperty("is_del")]
		public bool IsDel { set; get; }

	}
}
