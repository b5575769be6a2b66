/*
 * Marks a record's change state: default, created, edited or deleted.
 */
namespace Velbetro.Shop.Base.Enums
{
    /// <summary>
    /// 数据状态(0.默认;1.新增;2.编辑;3.删除)
    /// </summary>
    public enum EDataStatus
    {
        Default = 0,
        Create = 1,
        Edit = 2,
        Delete = 3
    }
}
