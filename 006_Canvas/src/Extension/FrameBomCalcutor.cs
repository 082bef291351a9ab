/*
 * Declares a class whose only member is an empty constructor.
 */
namespace Canvas.Extension
{

    /// <summary>
    /// 铝型材料BOM计算器
    /// </summary>
    public class FrameBomCalcutor
    {
        /// <summary>
        /// Sets nothing, so every instance carries no state.
        /// </summary>
        public FrameBomCalcutor()
        {
            
        }
    }
}
