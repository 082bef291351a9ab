using CydeTo.DataTools;

namespace Canvas.MyDrawTools
{
    // What the bill of materials asks of the louvre, fold and screen kinds as colour and auxiliary-bar calculators.
    public partial class DoubleLouverLeaf
    {
        // The kind's bars are counted with its leaves' bars, so it adds no length of its own to the frame's colour
        // rows, keeps the order's colours, and sets its bars' formulas when it lays them out.
        public bool ObjType
        {
            get { return false; }
        }

        public double GetValue()
        {
            return 0;
        }

        public void SetColorInfo(IColorInfo color, out IColorInfo myColor)
        {
            myColor = color;
        }

        public void SetFormula(Compiler compiler)
        {
        }
    }

    public partial class FoldLouverLeaf
    {
        public void SetFormula(Compiler compiler)
        {
        }
    }

    public partial class FoldScreenLeaf
    {
        // The kind's bars are counted with its leaves' bars, so it adds no length of its own to the frame's colour
        // rows, keeps the order's colours, and sets its bars' formulas when it lays them out.
        public bool ObjType
        {
            get { return false; }
        }

        public double GetValue()
        {
            return 0;
        }

        public void SetColorInfo(IColorInfo color, out IColorInfo myColor)
        {
            myColor = color;
        }

        public void SetFormula(Compiler compiler)
        {
        }
    }

    public partial class LouverSash
    {
        // The kind's bars are counted with its leaves' bars, so it adds no length of its own to the frame's colour
        // rows, keeps the order's colours, and sets its bars' formulas when it lays them out.
        public bool ObjType
        {
            get { return false; }
        }

        public double GetValue()
        {
            return 0;
        }

        public void SetColorInfo(IColorInfo color, out IColorInfo myColor)
        {
            myColor = color;
        }

        public void SetFormula(Compiler compiler)
        {
        }
    }

    public partial class VScreenSash
    {
        public void SetFormula(Compiler compiler)
        {
        }
    }
}
