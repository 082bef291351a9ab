/*
 * Contract for a one-dimensional cutting optimizer. The caller loads stock lengths and part
 * lengths, each with a count, and sets the left and right trims and the saw width. ExecuteLinear
 * then runs the optimizer. Results are read back by index: where each part landed, the state of
 * each stock, waste pieces on a stock, and remaining pieces. Clear resets the inputs for a new
 * run.
 */
namespace CydeTo.ProfileOptimizer
{
    public interface IProfileOptimizer
    {
        void Clear();

        /// <summary>
        /// Both Add methods return a bool, so a caller can detect a length or count that was
        /// rejected.
        /// </summary>
        bool AddLinearStock(double aLength, int aCount);

        bool AddLinearPart(double aLength, int aCount);

        double TrimLeft { get; set; }

        double TrimRight { get; set; }

        double SawWidth { get; set; }

        /// <summary>
        /// Returns a string, not a status flag; callers have to interpret the text.
        /// </summary>
        string ExecuteLinear();
        string ComputerHardwareCode();

        int PartCount { get; }

        /// <summary>
        /// For one result part, gives through out parameters the stock index it is cut from, its
        /// length, and its location on that stock.
        /// </summary>
        bool GetResultLinearPart(int aPart,
                                out int aStock,
                                out double aLength,
                                out double aLocation);

        bool GetLinearStockInfo(int aStock,
                               out double aLength,
                               out bool aActive);

        int GetWastePartCountOnStock(int aStock);

        /// <summary>
        /// Takes a stock index and a waste position on that stock, so the position should be below
        /// GetWastePartCountOnStock for the same stock.
        /// </summary>
        int GetWastePartIndexOnStock(
                        int aStock,
                        int aPart);

        bool GetRemainingLinearPart(int aPart,
                                out int aStock,
                                out double aLength,
                                out double aLocation);
    }
}
