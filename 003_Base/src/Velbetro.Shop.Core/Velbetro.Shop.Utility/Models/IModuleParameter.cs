/*
 * Declares the integer module-permission value that implementing models must expose for reading
 * and setting.
 */
namespace Velbetro.Shop.Base.Models
{
    public interface IModuleParameter
    {
        /// <summary>
        /// 使用模块权限
        /// <para>系統權限配置查看UsingModuleEnum</para>
        /// </summary>
        int UsingModules { get; set; }
    }
}
