/*
 * Attaches a run time of day, as an hour and a minute, to AutoAnalysisType members and reads it
 * back through reflection. GetTimeHour and GetTimeMinute both pass the enum's type and the value's
 * ToString name to GetAttr. Each falls back on its own default when no attribute is found, giving
 * 05:30 in that case.
 */
using Velbetro.Shop.Analysis.ExchangeData.Enums;
using System;
using System.Reflection;

namespace Velbetro.Shop.Analysis.ExchangeData.Attributes
{
    /// <summary>
    /// 类型标记
    /// </summary>
    public class TimeAttribute : Attribute
    {
        /// <summary>
        /// 小时
        /// </summary>
        public int Hour { get; set; }

        /// <summary>
        /// 分钟
        /// </summary>
        public int Minute { get; set; }

    }

    /// <summary>
    /// A value with no named member, such as (AutoAnalysisType)99, has ToString "99". That matches
    /// no member, so it also gets the defaults.
    /// </summary>
    public static class TimeExtension
    {
        /// <summary>
        /// 获取执行小时
        /// </summary>
        /// <param name="en"></param>
        /// <returns></returns>
        public static int GetTimeHour(this Enums.AutoAnalysisType en)
        {
            var attr = GetAttr(en.GetType(), en.ToString());
            // The hour default of 5 and the minute default of 30 apply independently.
            if (attr == null) return 05;
            return attr.Hour;
        }

        /// <summary>
        /// 获取执行分钟
        /// </summary>
        /// <param name="en"></param>
        /// <returns></returns>
        public static int GetTimeMinute(this Enums.AutoAnalysisType en)
        {
            var attr = GetAttr(en.GetType(), en.ToString());
            if (attr == null) return 30;
            return attr.Minute;
        }

        /// <summary>
        /// 获取特性
        /// </summary>
        /// <param name="type"></param>
        /// <param name="en"></param>
        /// <returns></returns>
        public static TimeAttribute GetAttr(Type type, string en)
        {
            // GetMember matches by exact member name and returns an empty array when nothing
            // matches.
            var member = type.GetMember(en);
            if (member != null && member.Length > 0)
            {
                // Only the first matched member is examined.
                var attr = member[0].GetCustomAttribute(typeof(TimeAttribute), false);
                if (attr != null)
                {
                    return (TimeAttribute)attr;
                }
            }
            // Null means the name matched no member, or the member has no TimeAttribute.
            return null;
        }
    }
}
