/*
 * Records one product template application: the applying agency, template id, whether the product
 * existed, reason, product name and details, three images by id and URL, status, refusal reason
 * and resulting product code.
 */
using System;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class ProductTemplateApplyResult
    {
        public long Id { get; set; }
        public long HeadCId { get; set; }
        public long AgencyId { get; set; }
        public string AgencyName { get; set; }

        /// <summary>
        /// 判断此货品以前是否存在
        /// </summary>
        public bool IsExisted { get; set; }

        public long TemplateId { get; set; }

        public string ApplyReason { get; set; }

        public string ProductName { get; set; }

        public string DetailInfo { get; set; }

        /// <summary>
        /// Each ImgIdN pairs by number with ImgUrlN.
        /// </summary>
        public long ImgId1 { get; set; }

        public long ImgId2 { get; set; }

        public long ImgId3 { get; set; }

        public string ImgUrl1 { get; set; }

        public string ImgUrl2 { get; set; }

        public string ImgUrl3 { get; set; }

        public DateTime Created { get; set; }

        /// <summary>
        /// Status is a plain int with no allowed values enforced here.
        /// </summary>
        public int Status { get; set; }

        public string RefusedReason { get; set; }

        public string ResultProductCode { get; set; }
    }
}
