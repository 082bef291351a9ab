using System;
using System.Collections.Generic;
using System.Linq;
using CydeTo.DataTools;
using CydeTo.Extensions;

namespace Canvas.MyDrawTools
{
    // The bill of materials' view of a bar: its kind and use (by default those of its profile and its owner), its
    // cut, its mark, its length formula as worked out by SetNumResult, and the mullions docked to it.
    public partial class Bar
    {
        private BarType? m_barType;
        private BomUsage? m_barUsage;
        private string m_cutDesc;

        /// <summary>
        /// What the bar belongs to: a screen leaf's, a leaf's or else the frame's.
        /// </summary>
        public BomUsage BarUsage
        {
            get { return m_barUsage ?? (Owner is ScreenLeaf ? BomUsage.ScreenLeaf : Owner is Leaf ? BomUsage.Leaf : BomUsage.Frame); }
            set { m_barUsage = value; }
        }

        /// <summary>
        /// The cut of the bar's two ends, from its cut condition unless one is set.
        /// </summary>
        public string CutDesc
        {
            get { return m_cutDesc ?? BarCutCondition.CutCondition(this); }
            set { m_cutDesc = value; }
        }

        public bool IsArc { get; set; }

        public string ProcessingCache { get; set; }

        public bool FormulaValid { get; set; } = true;

        public string FormulaValidJson { get; set; }

        public List<IGrowableDrawObject> AllGrowables
        {
            get { return UpGrowables.Concat(DownGrowables).Concat(LeftGrowables).Concat(RightGrowables).Distinct().ToList(); }
        }

        public List<Mullion> UpMullions
        {
            get { return UpGrowables.OfType<Mullion>().ToList(); }
        }

        public List<Mullion> DownMullions
        {
            get { return DownGrowables.OfType<Mullion>().ToList(); }
        }

        public List<Mullion> LeftMullions
        {
            get { return LeftGrowables.OfType<Mullion>().ToList(); }
        }

        public List<Mullion> RightMullions
        {
            get { return RightGrowables.OfType<Mullion>().ToList(); }
        }

        /// <summary>
        /// Works out the bar's cut length by its profile's length formula (主料 is the drawn length); without a
        /// formula the length is the drawn one. A formula that fails leaves the bar marked invalid, with the error.
        /// </summary>
        public void SetNumResult(Compiler compiler)
        {
            var formula = ProfileData == null ? null : ProfileData.length_formula;
            if (string.IsNullOrWhiteSpace(formula))
            {
                FormulaString = ActualLength.ToString("0.##");
                FormulaTooltip = FormulaString + "（" + Position.GetDescription() + "）";
                FormulaValid = true;
                return;
            }
            compiler.Produce("主料", ActualLength);
            FormulaTooltip = formula;
            try
            {
                FormulaString = compiler.ParseExpression(formula);
                Convert.ToDouble(compiler.ParseValue(formula));
                FormulaValid = true;
                FormulaValidJson = null;
            }
            catch (Exception e)
            {
                FormulaValid = false;
                FormulaValidJson = Newtonsoft.Json.JsonConvert.SerializeObject(new { formula, error = e.Message });
            }
        }
    }
}
