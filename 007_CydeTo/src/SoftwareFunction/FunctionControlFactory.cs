/*
 * Hands out one FunctionControl, created on the first read of Instance and then shared, so every
 * caller sees the product it loaded.
 */
namespace CydeTo.SoftwareFunction
{
    /// <summary>
    /// 工厂
    /// </summary>
    public class FunctionControlFactory
    {
        private static IFunctionControl _functionControl;
        public static IFunctionControl Instance
        {
            get
            {
                return _functionControl ?? (_functionControl = new FunctionControl());
            }
        }
    }
}
