/*
 * Tests an integer module setting against UsingModuleEnum flags, one predicate per module, beside
 * a cache-name format template with one {0} placeholder.
 */
namespace Velbetro.Shop.Base.Extensions
{
    public static class ModuleJudgeExtention
    {
        public const string UsingModuleCacheName = "velbetro.usingmudule.agency.{0}";

        public static bool UsingMall(int usingModule)
        {
            // HasFlag is true when every bit of the Mall flag is set, so other set bits do not
            // change the result.
            return ((UsingModuleEnum)usingModule).HasFlag(UsingModuleEnum.Mall);
        }
        public static bool UsingWechat(int usingModule)
        {
            return ((UsingModuleEnum)usingModule).HasFlag(UsingModuleEnum.Wechat);
        }
        public static bool UsingTransportation(int usingModule)
        {
            return ((UsingModuleEnum)usingModule).HasFlag(UsingModuleEnum.Transportation);
        }
        public static bool UsingWarehousing(int usingModule)
        {
            return ((UsingModuleEnum)usingModule).HasFlag(UsingModuleEnum.Warehousing);
        }

    }
}
