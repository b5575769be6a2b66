namespace Velbetro.Shop.WX.ExchangeData.Enums
{
    /// <summary>
    /// 消息枚举类
    /// </summary>
    public enum MsgType
    {
        /// <summary>
        /// 文本
        /// </summary>
        Text = 1,
        /// <summary>
        /// 图片
        /// </summary>
        Image = 2,
        /// <summary>
        /// 图文
        /// </summary>
        News = 3,
        /// <summary>
        /// 语音
        /// </summary>
        Voice = 4,
        /// <summary>
        /// 视频
        /// </summary>
        Video = 5,
        /// <summary>
        /// 音乐
        /// </summary>
        Music = 6,
        /// <summary>
        /// 积分查询
        /// </summary>
        CreditsCheck = 7,
        /// <summary>
        /// 积分活动
        /// </summary>
        CreditActivity = 9,
        /// <summary>
        /// 红包活动
        /// </summary>
        RedActivity = 10,
        /// <summary>
        /// 转红包（管理员专属）
        /// </summary>
        RedEnvelope = 11,
        /// <summary>
        /// 收到小视频
        /// </summary>
        MsgShortVideo = 101,
        /// <summary>
        /// 收到坐标信息
        /// </summary>
        MsgLocation = 102,
        /// <summary>
        /// 收到链接消息
        /// </summary>
        MsgLink = 103,
        /// <summary>
        /// 关注事件
        /// </summary>
        EventSubscribe = 104,
        /// <summary>
        /// 取消关注事件
        /// </summary>
        EventUnsubscribe = 105,
        /// <summary>
        /// 扫描带参数二维码事件
        /// </summary>
        EventScan = 106,
        /// <summary>
        /// 上报地理位置事件
        /// </summary>
        EventLocation = 107,
        /// <summary>
        /// 菜单点击事件
        /// </summary>
        EventClick = 108,
        /// <summary>
        /// 菜单点击跳转URL事件
        /// </summary>
        EventView = 109,
        /// <summary>
        /// 多独接待事件--会话被创建
        /// </summary>
        EventKFCreateSession = 110,
        /// <summary>
        /// 多独接待事件--会话被关闭
        /// </summary>
        EventKFCloseSession = 111,
        /// <summary>
        /// 多独接待事件--会话被客户转接
        /// </summary>
        EventKFSwitchSession = 112,
        /// <summary>
        /// 卡券事件--审核通过
        /// </summary>
        EventCardPassCheck = 113,
        /// <summary>
        /// 卡券事件--审核未通过
        /// </summary>
        EventCardNotPassCheck = 114,
        /// <summary>
        /// 卡券事件--用户领取卡券
        /// </summary>
        EventUserGetCard = 115,
        /// <summary>
        /// 卡券事件--用户删除卡券
        /// </summary>
        EventUserDelCard = 116,
        /// <summary>
        /// 卡券事件--用户核销卡券
        /// </summary>
        EventUserConsumeCard = 117,
        /// <summary>
        /// 卡券事件--进入会员卡
        /// </summary>
        EventUserViewCard = 118,
        /// <summary>
        /// 卡券事件--从卡券进来进入公众号会话
        /// </summary>
        EventUserEnterSessionFromCard = 119,
        /// <summary>
        /// 跳转链接
        /// </summary>
        View = 201,
        /// <summary>
        /// 投票
        /// </summary>
        Vote = 202,
        /// <summary>
        /// 问卷
        /// </summary>
        Questionnaires = 203,
        /// <summary>
        /// 智能商店（自助商城）
        /// </summary>
        MallHome = 204,
        /// <summary>
        /// 积分商城首页
        /// </summary>
        IntegralHome = 205,
        /// <summary>
        /// 个人中心
        /// </summary>
        My = 206,
        /// <summary>
        /// 用户认证
        /// </summary>
        Authentication = 208,
        /// <summary>
        /// 扫码推事件
        /// </summary>
        ScanCodePush=209,
        /// <summary>
        /// 扫码带提示
        /// </summary>
        ScanCodeWaitMsg =210,
        /// <summary>
        /// 系统拍照
        /// </summary>
        PicSysphoto=211,
        /// <summary>
        /// 拍照或选择相册
        /// </summary>
        PicPhotoOrAlbum=212,
        /// <summary>
        /// 微信相册发图
        /// </summary>
        PicWeixin=213,
        /// <summary>
        /// 位置请求事件
        /// </summary>
        LocationSelect=214,
        /// <summary>
        /// 未知类型
        /// </summary>
        Undefined = 999,
    }

    public static class MsgTypeExtensions
    {
        public static string GetDescription(this MsgType type, Microsoft.Extensions.Localization.IStringLocalizer localizer)
        {
            switch (type)
            {
                case MsgType.Text:
                    return localizer["文本"];
                case MsgType.Image:
                    return localizer["图片"];
                case MsgType.News:
                    return localizer["图文"];
                case MsgType.Voice:
                    return localizer["语音"];
                case MsgType.Video:
                    return localizer["视频"];
                case MsgType.Music:
                    return localizer["音乐"];
                case MsgType.CreditsCheck:
                    return localizer["积分查询"];
                case MsgType.CreditActivity:
                    return localizer["积分活动"];
                case MsgType.RedActivity:
                    return localizer["红包活动"];
                case MsgType.View:
                    return localizer["跳转链接"];
                case MsgType.Vote:
                    return localizer["投票"];
                case MsgType.Questionnaires:
                    return localizer["问卷"];
                case MsgType.MallHome:
                    return localizer["智能首页"];
                case MsgType.IntegralHome:
                    return localizer["积分商城首页"];
                case MsgType.My:
                    return localizer["个人中心"];
                case MsgType.Authentication:
                    return localizer["用户认证"];
                case MsgType.ScanCodePush:
                    return localizer["扫码推事件"];
                case MsgType.ScanCodeWaitMsg:
                    return localizer["扫码带提示"];
                case MsgType.PicSysphoto:
                    return localizer["相机拍照"];
                case MsgType.PicPhotoOrAlbum:
                    return localizer["拍照或选择系统图片"];
                case MsgType.PicWeixin:
                    return localizer["选择微信图片"];
                case MsgType.LocationSelect:
                    return localizer["发送位置"];
                default:
                    return "";
            }
        }

        public static int GetValue(this MsgType type)
        {
            return (int)type;
        }
    }
}
