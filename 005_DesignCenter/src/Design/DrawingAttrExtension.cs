using CydeTo.DataTools;

namespace DesignCenter.Design
{
    /// <summary>
    /// The attributes an order's drawing carries.
    /// </summary>
    public static class DrawingAttrExtension
    {
        /// <summary>
        /// The drawing carries the window code it is saved under.
        /// </summary>
        public static System.Threading.Tasks.Task SetDrawingAttr(this CCOrderData order, string ccCode)
        {
            order.cc_code = ccCode;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
