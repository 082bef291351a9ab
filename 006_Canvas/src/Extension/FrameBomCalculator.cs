/*
 * Builds bill-of-materials data for a window design from the customer, order attributes, script
 * settings and design model given to the constructor. GetCompiler loads a Compiler with
 * order-format labels, frame variables and areas, customer data, order attributes and script
 * variables. ParseOutitemBomCouple turns one coupling bar into a BOM entry with a cut-length
 * formula, a tooltip and a processing note, then adds entries for any cover bars. The
 * calcFormulaTooltip field is shared state that each coupling-bar parse overwrites before passing
 * it on.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.DataTools.Addon;
using CydeTo.Extensions;
using DevExpress.XtraEditors;
using GridCanvas.MyDrawTools;
using DevExpress.XtraPrinting.Native;
using Newtonsoft.Json;
using BarDirType = Canvas.MyDrawTools.BarDirType;

#endregion

namespace Canvas.Extension
{
    public partial class FrameBomCalculator
    {
        #region 字段/属性

        private readonly IColorInfo _colorInfo;
        private readonly CustomerData _customerData;
        private readonly int _scriptId;
        private readonly string _cc_code;
        private readonly int _count;
        private readonly ScriptInfoData _scriptInfoData;
        private readonly int _addonSolutionId;
        private readonly List<OrderAttrData> _orderAttrs;

        private List<OutitemBomData> _outItemBomList = new List<OutitemBomData>(); //门窗概算清单
        private List<OutitemAddonData> _outItemAddonList = new List<OutitemAddonData>();//辅材概算清单
        private List<OutitemGlassData> _outItemGlassList = new List<OutitemGlassData>(); //门窗玻璃概算清单
        private readonly DesignModel _designModel;
        private List<ProcessStepPriceData> _processStepPriceDatas = new List<ProcessStepPriceData>();
        private List<OutitemTagData> _outItemTagDatas = new List<OutitemTagData>();

        /// <summary>
        /// Collects formula-validation logs; the property below hands out this same list instance,
        /// so callers see and can change its contents.
        /// </summary>
        private List<CCFormulaVaildHelper.CCFormulaValidaLog> _ccFormulaValidList = new  List<CCFormulaVaildHelper.CCFormulaValidaLog>();

        public List<CCFormulaVaildHelper.CCFormulaValidaLog> CcFormulaValidList
        {
            get { return _ccFormulaValidList; }
        }

        private List<GasketData> _sealedGasketList { get; set; }
        private readonly CCOrderData _currentOrder;

        /// <summary>
        /// Tooltip text of the most recently parsed coupling bar; it is overwritten on each parse
        /// and then passed to ParseOutitemBom.
        /// </summary>
        private string calcFormulaTooltip;

        private IDataLoader<AddonRelationData> addonRelationDataLoader = DataLoaderFactory.Instance.GetLoader<AddonRelationData>();
        private IDataLoader<AddonData> addonDataLoader = DataLoaderFactory.Instance.GetLoader<AddonData>();
        private IDataLoader<AddonProfileRelationData> addonAuxRelationDataLoader = DataLoaderFactory.Instance.GetLoader<AddonProfileRelationData>();


        #endregion

        /// <summary>
        /// Only designModel is checked for null; the other arguments are stored as given, and
        /// _currentOrder is always null after this constructor.
        /// </summary>
        public FrameBomCalculator(IColorInfo colorInfo,CustomerData customerData, int count, string ccCode, ScriptInfoData sriptInfoData,int addonSolutionId,List<OrderAttrData> orderAttrs,DesignModel designModel)
        {
            if (designModel==null)
            {
                throw new ArgumentNullException("designModel");
            }
            _colorInfo = colorInfo;
            _customerData = customerData;
            _count = count;
            _scriptInfoData = sriptInfoData;
            // Falls back to 0 when the script info or its Script is missing.
            _scriptId = sriptInfoData==null|| sriptInfoData.Script==null? 0 : sriptInfoData.Script.id;
            _addonSolutionId = addonSolutionId;
            _orderAttrs = orderAttrs;
            _designModel = designModel;
            _currentOrder = null;
            _cc_code = ccCode;

        }

        /// <summary>
        /// 装入并编译相关的变量
        /// </summary>
        /// <param name="frames"></param>
        /// <returns></returns>
        private Compiler GetCompiler(IEnumerable<Frame> frames=null)
        {

            var compiler = new Compiler();

            // Order-format labels are produced first, so every later step runs on a compiler that
            // already holds them.
            InitCompiler(compiler);

            // Window variables and areas are skipped when frames is null or empty.
            if (frames!=null && frames.Any())
            {
                WindowCompilerHelper.ProduceWindowVar(compiler,frames.ToList());
                WindowCompilerHelper.ProduceWindowArea(compiler,frames.ToList());
            }
            
            compiler.InitCustomerData(_customerData);

            compiler.InitOrderAttr(_orderAttrs);

            // Script variables are compiled last, after every other variable, and only when at
            // least one frame was given.
            if (frames != null && frames.Any())
            {
                DesignModelCompileMoneyExtension.CompileScriptVars(compiler, _scriptInfoData, true);
            }

            return compiler;
        }

        private void InitCompiler(Compiler compiler)
        {
            if (_scriptInfoData == null || _scriptInfoData.OrderFormats == null)
            {
                return;
            }
            // Labels that are null or empty are skipped, and each remaining label starts with an
            // empty string value.
            _scriptInfoData.OrderFormats.Where(o => !string.IsNullOrEmpty(o.label)).ForEach(o =>
            {
                compiler.Produce(o.label, "");

            });


        }


        private void ParseOutitemBomCouple(ICoupleObject bar, Compiler compiler = null)
        {
            var profile = bar.ProfileData;

            // Takes the span along the bar's direction: the X difference for horizontal bars and
            // the Y difference for any other direction.
            var b = bar.BarDirType == BarDirType.Horizontal ? bar.P2.X - bar.P1.X : bar.P2.Y - bar.P1.Y;
            // The formula adds the remnant at both ends; for example, b=1200 and remnant=5 give
            // "1200+2*5", and remnant=0 gives "1200". The "0.##" format keeps at most two
            // decimals, so 1200.456 becomes "1200.46".
            var formula = profile.remnant == 0d ? string.Format("{0}", b.ToString("0.##")) : string.Format("{0}+2*{1}", b.ToString("0.##"), profile.remnant.ToString("0.##"));

            // The tooltip is set only for vertical and horizontal bars; for any other direction it
            // keeps the previous bar's text.
            if (bar.BarDirType == BarDirType.Vertical)
            {
                var remark = profile.remnant == 0d ? string.Format("{0}（外框总高）", b.ToString("0.##")) : string.Format("{0}（外框总高）+2*{1}(料头）", b.ToString("0.##"), profile.remnant.ToString("0.##"));
                calcFormulaTooltip =  remark ;
            }
            else if (bar.BarDirType == BarDirType.Horizontal)
            {
                var remark = profile.remnant == 0d ? string.Format("{0}（外框总宽）", b.ToString("0.##")) : string.Format("{0}（外框总宽）+2*{1}(料头）", b.ToString("0.##"), profile.remnant.ToString("0.##"));
                calcFormulaTooltip = remark;
            }

            var position = bar.Position.GetDescription();
            // A Mullion's position is replaced by 横 or 竖, depending on whether it is horizontal.
            var bar2 = bar as Mullion;
            if (bar2!=null)
            {
                position = bar2.IsHorizontal() ? "横" : "竖";
            }

            // Without a compiler, the note is empty. Otherwise GetProcessingNote gets a clone of
            // the compiler, and a null result becomes "".
            var processingNote = compiler!=null? GetProcessingNote(bar,position,compiler.Clone())??"" : "";
            bar.ProcessingCache = processingNote;
            // The entry uses the bar's ActualLength and the constructor's count, while the
            // measured span b appears only in the formula text.
            ParseOutitemBom(profile, bar.BarUsage, _count, "", bar.ActualLength, bar.CutType.GetDescription(), formula, calcFormulaTooltip, "", processingNote, "");

            // Each cover bar that is present becomes a separate BOM entry through the
            // single-argument overload.
            if (bar.HasLeftCoverBar)
            {
                ParseOutitemBom(bar.LeftCoverBar);
            }
            if (bar.HasRightCoverBar)
            {
                ParseOutitemBom(bar.RightCoverBar);
            }
        }
    }
}
