using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Templates
{
	/// <summary>
	/// 券分组表（标签）实体类
	/// </summary>
	[JsonObject]

	public class GroupTemplate
	{
		[JsonProperty("id")]
		public long Id { set; get; }


		/// <summary>
		/// 母公司Id
		/// </summary>
		[JsonProperty("head_c_id")]
		public long HeadCId { set; get; }


		/// <summary>
		/// 代理商Id
		/// </summary>
		[JsonProperty("agency_id")]
		public long AgencyId { set; get; }


		/// <summary>
		/// 上级分组
		/// </summary>
		[JsonProperty("parent_id")]
		public long ParentId { set; get; }


		[JsonProperty("classify_id")]
		public long ClassifyId { set; get; }


		/// <summary>
		/// 图片Id
		/// </summary>
		[JsonProperty("img_id")]
		public long ImgId { set; get; }


		/// <summary>
		/// 名称
		/// </summary>
		[JsonProperty("name")]
		public string Name { set; get; }


		/// <summary>
		/// 分组类型
		/// </summary>
		[JsonProperty("mall_type")]
		public EMallType MallType { set; get; }


		/// <summary>
		/// 分组类型
		/// </summary>
		[JsonProperty("type")]
		public EGroupType Type { set; get; }


		/// <summary>
		/// 排序值
		/// </summary>
		[JsonProperty("queue")]
		public int Queue { set; get; }


		/// <summary>
		/// 是否允许前台显示
		/// </summary>
		[JsonProperty("is_front_disabled")]
		public bool IsFrontDisabled { set; get; }


		/// <summary>
		/// 删除
		/// </summary>
		[JsonProperty("is_del")]
		public bool IsDel { set; get; }

	}
}
