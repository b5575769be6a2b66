/*
 * Collects image ids from group product results and writes image URLs back onto them from an image
 * dictionary. The list overloads loop over the single-result overloads, so ids come out through
 * GetImgIds and URLs go in through SetImgUrls, keyed by each result's ImgId.
 */
using System.Collections.Generic;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;
using static System.Net.Mime.MediaTypeNames;
using Velbetro.Shop.Mall.ExchangeData.Models.Results;

namespace Velbetro.Shop.Mall.ExchangeData.Extensions
{
    /// <summary>
    /// 商品组扩展方法
    /// </summary>
    public static class GroupProductInfoResultExtension
    {
        //图片ids扩展方法
        public static List<long> GetImgIds(this List<GroupProductInfoResult> results)
        {
            List<long> output = new List<long>();
            foreach (GroupProductInfoResult result in results)
            {
                // Ids are appended in list order, and duplicates are kept.
                output.AddRange(result.GetImgIds());
            }
            return output;

        }
        //图片路径查询扩展方法
        public static void SetImgUrls(this List<GroupProductInfoResult> results, Velbetro.Shop.Base.Models.ImgDictionary imgUrlDic)
        {
            foreach (GroupProductInfoResult result in results)
            {
                result.SetImgUrls(imgUrlDic);
            }
        }
        //图片ids扩展方法
        public static List<long> GetImgIds(this GroupProductInfoResult result)
        {
            List<long> output = new List<long>();

            // An id of zero or less is skipped, so it is never collected.
            if (result.ImgId > 0)
            {
                output.Add(result.ImgId);
            }

            return output;

        }
        //图片路径查询扩展方法
        public static void SetImgUrls(this GroupProductInfoResult result, Velbetro.Shop.Base.Models.ImgDictionary imgUrlDic)
        {
            string url = "";
            // The returned bool is ignored, so ImgUrl takes whatever the out value is, even when
            // no entry matches.
            imgUrlDic.TryGetValue(result.ImgId, out url);
            result.ImgUrl = url;
        }
    }
}
