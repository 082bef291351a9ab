using System.Collections.Generic;

namespace CydeTo.DataTools
{
    /// <summary>
    /// One stock bar of a cutting optimizer's result: the stock it is cut from, how many such bars,
    /// the parts cut from it and what is left.
    /// </summary>
    public class OptimizerResultRow
    {
        public OptimizerStockData StockData { get; set; }
        public List<OptimizerPart> PartList { get; set; }
        public double Length { get; set; }
        public int Count { get; set; }
        public string UsageRatio { get; set; }
        public double LeftLength { get; set; }
        public string ContentWithCutAngleAndBarP { get; set; }
    }

    /// <summary>
    /// The stock bar an optimizer row is cut from.
    /// </summary>
    public class OptimizerStockData
    {
        public string Name { get; set; }
        public string Code { get; set; }
        public string Color { get; set; }
    }

    /// <summary>
    /// A part cut from a stock bar, with the bill-of-materials row it belongs to.
    /// </summary>
    public class OptimizerPart
    {
        public OptimizerPartData Part { get; set; }
    }

    public class OptimizerPartData
    {
        public OutitemBomData BomData { get; set; }
    }
}
