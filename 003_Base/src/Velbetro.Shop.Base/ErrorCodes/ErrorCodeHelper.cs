/*
 * Builds a full error code by joining the system, module, function and error segments in that
 * order, e.g. "A0206001".
 */
namespace Velbetro.Shop.Base.ErrorCodes
{
    class ErrorCodeHelper
    {
        internal static string GetFullErrorCode(string moduleCode, string functionCode, string errorCode)
        {
            return string.Concat(ModuleCodes.SystemCode, moduleCode, functionCode, errorCode);
        }
    }
}
