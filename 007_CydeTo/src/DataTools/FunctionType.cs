/*
 * Names the integer type codes that a function check's result is compared against.
 */
namespace CydeTo.Services.CcCenterService.DTO
{
    /// <summary>
    /// 功能检查的版本类型(CheckFunctionOutput.Type)：0 是开通的功能
    /// </summary>
    public static class FunctionType
    {
        public const int Feature = 0;
    }
}
