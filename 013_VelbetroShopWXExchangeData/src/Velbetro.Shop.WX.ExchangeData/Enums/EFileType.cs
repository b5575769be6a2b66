namespace Velbetro.Shop.WX.ExchangeData.Enums
{
    /// <summary>
    /// 微信资料文件类型
    /// </summary>
    public enum EFileType
    {
        /// <summary>
        /// 图片 */.*g|.*gif|.*png|.*jpeg/i
        /// </summary>
        Img = 1,
        /// <summary>
        /// 语音 */.*mp3|.*wma|.*wav|.*amr|.*ogg|.*m4a|.*spx/i
        /// </summary>
        Voice = 2,
        /// <summary>
        /// 视频 */.*rm|.*rmvb|.*wmv|.*avi|.*mpg|.*mpeg|.*mp4|.*wav|.*mov|.*3gp|.*flv/i
        /// </summary>
        Video = 3,

        /// <summary>
        /// 其它
        /// </summary>
        Undefined = 4
    }
}
