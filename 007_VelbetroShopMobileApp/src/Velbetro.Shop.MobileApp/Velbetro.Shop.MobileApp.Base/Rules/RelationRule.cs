using System;
using System.Collections.Generic;
using ValleLia.Mobile.Forms.Extensions;
using ValleLia.Mobile.Forms.Validations;
using Velbetro.Shop.MobileApp.Localizations;

namespace Velbetro.Shop.MobileApp.Rules
{
    /// <summary>
    /// 关系校验规则.
    /// </summary>
    /// <typeparam name="T">值的类型.</typeparam>
    public class RelationRule<T> : IValidationRule<T>
    {
        /// <summary>
        /// 校验消息.
        /// </summary>
        public string ValidationMessage { get; set; }

        /// <summary>
        /// 比较的方法.
        /// </summary>
        private Func<T, ValidatableObject<T>, bool> CompareFunc { get; set; }

        /// <summary>
        /// 校验的对象.
        /// </summary>
        private List<ValidatableObject<T>> ValidatableObjects { get; set; }

        /// <summary>
        /// 初始化一个<see cref="RelationRule{T}"/>的实例.
        /// </summary>
        /// <param name="compareFunc">比较的方法.</param>
        /// <param name="validatableObjects">校验的相关的对象.</param>
        public RelationRule(Func<T, ValidatableObject<T>, bool> compareFunc, params ValidatableObject<T>[] validatableObjects)
        {
            CompareFunc = compareFunc;
            ValidatableObjects = new List<ValidatableObject<T>>();
            foreach (var item in validatableObjects)
            {
                ValidatableObjects.Add(item);
            }
        }

        /// <summary>
        /// 校验是否符合规则.
        /// </summary>
        /// <param name="value">TextBox的值.</param>
        /// <returns>返回是否校验通过.</returns>
        public bool Check(T value)
        {
            foreach (var validatableObject in ValidatableObjects)
            {
                if (!CompareFunc.Invoke(value, validatableObject))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// 用户名校验规则.
    /// </summary>
    public class UserNameValidationRule : IValidationRule<string>
    {
        /// <summary>
        /// 正则表达式：
        /// ^[0-9a-zA-Z_]{1,}$.
        /// </summary>
        private const string Pattern = @"^[0-9a-zA-Z_]{1,}$";

        /// <summary>
        /// 校验消息.
        /// </summary>
        public string ValidationMessage { get; set; }

        /// <summary>
        /// 校验是否符合规则.
        /// </summary>
        /// <param name="value">TextBox的值.</param>
        /// <returns>返回是否校验通过.</returns>
        public bool Check(string value) =>
            !string.IsNullOrWhiteSpace(value) && System.Text.RegularExpressions.Regex.IsMatch(value, Pattern);
    }

    /// <summary>
    /// 验证码校验规则.
    /// </summary>
    public class VerifyCodeValidationRule : IValidationRule<string>
    {
        /// <summary>
        /// 正则表达式：
        /// ^\d{1,6}$.
        /// </summary>
        private const string Pattern = @"^\d{1,6}$";

        /// <summary>
        /// 校验消息.
        /// </summary>
        public string ValidationMessage { get; set; }

        /// <summary>
        /// 校验是否符合规则.
        /// </summary>
        /// <param name="value">TextBox的值.</param>
        /// <returns>返回是否校验通过.</returns>
        public bool Check(string value) =>
            !string.IsNullOrWhiteSpace(value) && System.Text.RegularExpressions.Regex.IsMatch(value, Pattern);
    }
}
