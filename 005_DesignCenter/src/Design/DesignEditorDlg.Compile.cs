/*
 * Validation, pricing and area calculation for the design editor are handled here. Most work goes
 * to the model data or a Compiler. Inputs come from the order info control's customer, attributes
 * and count, plus the dialog's BOM, glass and addon output lists, which are read as they stand.
 * ParseCanvasArea runs the script's area formula, falls back to the canvas area, and stores
 * whichever value it returns in the area field. CompileWindowArea loads frame variables, areas,
 * customer, order attributes and derived quantities into a compiler before it compiles the script
 * variables and checks minimum areas.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.MainFrame;
using CydeTo.MathUtil;
using CydeTo.Properties;
using CydeTo.Time;
using CydeTo.Utils;
using Canvas.Extension;
using Canvas.MyDrawTools;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using netDxf;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Tables;
using Canvas;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.Utils;

#endregion

namespace DesignCenter.Design
{
    /// <summary>
    /// 绘图主界面
    /// </summary>
    public partial class DesignEditorDlg : MdiBaseModule, ICanvasOwner 
    {
        #region fields

        #endregion

        #region public method

        /// <summary>
        /// The result comes wholly from the model data's validation; the color money solution and
        /// the optional log list are passed straight through.
        /// </summary>
        public async Task<bool> CompileScriptValidate(List<OrderValidationLog> orderValidationLogs = null)
        {
            return await _modelData.CompileScriptValidate(orderInfoControl1.Customer, orderInfoControl1.DataSource.orderAttrs, _outitemBomList, _outitemGlassList, _outitemAddonList, _ccColorMoneySolution, orderInfoControl1.DataSource.scriptId, orderValidationLogs);
        }

        public async Task<Tuple<List<OutitemMoneyData>, List<OutitemMoneyEndUserData>, List<OutitemCostData>>> CompileMoney()
        {
            LogWriter.LogWrite("CompilerMoney start");
            // Money, cost and end-user money are compiled in turn with the same inputs, each
            // awaited before the next starts.
            var outitemMoneyList = await _modelData.CompileMoney(orderInfoControl1.Customer, OrderInfoData.scriptId, orderInfoControl1.DataSource.orderAttrs, orderInfoControl1.Count, _outitemBomList, _outitemGlassList, _outitemAddonList);
            var outitemCostList = await _modelData.CompileCost(orderInfoControl1.Customer, OrderInfoData.scriptId, orderInfoControl1.DataSource.orderAttrs, orderInfoControl1.Count, _outitemBomList, _outitemGlassList, _outitemAddonList);
            // The end-user call passes an extra false flag that the other two calls lack.
            var outitemMoneyEndUserList = await _modelData.CompileMoneyEndUser(orderInfoControl1.Customer, OrderInfoData.scriptId, orderInfoControl1.DataSource.orderAttrs, orderInfoControl1.Count, false, _outitemBomList, _outitemGlassList, _outitemAddonList);

            // The tuple holds money, end-user money and cost in that order, which is not the order
            // of compilation, so callers read Item2 as end-user money and Item3 as cost.
            var result = Tuple.Create(outitemMoneyList, outitemMoneyEndUserList, outitemCostList);
            LogWriter.LogWrite("CompilerMoney end");
            return result;
        }


        public async Task<double> ParseCanvasArea()
        {
            //读取面积解析公式
            var orderScriptData = await ScriptInfoDataHelper.GetScriptInfoById(OrderInfoData.scriptId, false);
            // The canvas area is used when the script, its parameter or the formula is missing, or
            // when the formula is "实际面积".
            if (orderScriptData == null || orderScriptData.Script == null || orderScriptData.Script.Parameter == null
                || string.IsNullOrEmpty(orderScriptData.Script.Parameter.AreaAnalysisFormula)
                || orderScriptData.Script.Parameter.AreaAnalysisFormula.Equals("实际面积"))
            {
                area = m_canvas.CanvasArea;
                return m_canvas.CanvasArea;
            }
          
            Compiler compiler = new Compiler();
            // Variables are produced before parsing so the formula can refer to them.
            await PrepareVarData(compiler);//准备变量数据
            var formula = orderScriptData.Script.Parameter.AreaAnalysisFormula;
            //新增面积(包含最小面积)-解析面积值
            if (formula.Equals("面积(包含最小面积)"))
            {
                // The "面积(包含最小面积)" option is evaluated as the plain "面积" variable.
                formula = "面积";
            }
            var paserArea = Util.ToDouble(compiler.ParseValue(formula, true).ToString(), 0);
            if (MyMath.IsMathZero(paserArea))
            {
                area = m_canvas.CanvasArea;
                return m_canvas.CanvasArea;
            }
           
            area = paserArea;
            return paserArea;
        }
        #endregion

        #region private method

        private async Task CompileWindowArea(Compiler compiler, Frame frame)
        {
            // When a frame is given, only that frame is compiled; otherwise all window frames are.
            var frames = frame != null ? new List<Frame> { frame } : m_canvas.WindowFrames; 
            WindowCompilerHelper.ProduceWindowVar(compiler, frames, OrderInfoData.orderAttrs, _outitemBomList, _outitemGlassList,_outitemAddonList);

            WindowCompilerHelper.ProduceWindowArea(compiler, frames);
            compiler.InitCustomerData(CurrentCustomer);
            compiler.InitOrderAttr(OrderInfoData.orderAttrs);
           
            //产品原材料标识
            compiler.Produce("方管面积", _outitemBomList.Sum(o => {
                // A parse failure counts that item as 0.
                try
                {
                    if (o.profile_type == BarType.管材)
                    {
                        // TrimEnd removes trailing 'm' characters from the code, so "40mm" gives
                        // 40. With length 1000, 1000*40*0.000001 = 0.04 is passed to CalcuArea.
                        return MyMath.CalcuArea(o.length * double.Parse(o.code.TrimEnd("mm".ToCharArray())) * 0.000001);
                    }
                }catch{}
                return 0.0;
            }));


            //产品几何参数标识
            compiler.Produce("圆弧高度", 
                frames.OfType<FrameArc>().ToList().Sum(fa => fa.ArcHeight) + 
                frames.OfType<FrameJoinedArc>().ToList().Sum(fa=>fa.ArcHeight)+
                frames.OfType<FrameJoinedArc2>().ToList().Sum(fa => fa.ArcHeight)
            );

            //产品颜色报价(已选择色系对应的优先语法编辑器面板右下角的(颜色报价),取色系配置的颜色报价值) bug 12028
            var colorAttr = OrderInfoData.orderAttrs.FirstOrDefault(p => p.label == "颜色");
            if (colorAttr != null)
            {
                // The color quote is only produced when an entry matches both the order's script
                // id and the selected color value.
                var ccColorMoney = _ccColorMoneySolution.FirstOrDefault(p => p.series_id == OrderInfoData.scriptId && p.color_name == colorAttr.value);
                if (ccColorMoney != null)
                {
                    compiler.Produce("颜色报价表", ccColorMoney.money);
                }
            }

            // Only enabled anti-theft frames add their bar counts, while the frame count below
            // includes every anti-theft frame.
            compiler.Produce("防护条数量", frames.Sum(f => f.AntiTheftFrames.Sum(t => t.Enable ? t.AntiTheftBars.Count : 0)));
            //产品防盗框数量-bug #10799 [语法]【优先】界面增加"防盗框数量"参数，用来计算包含防盗框窗扇的扣数
            compiler.Produce("防盗框数量", frames.Sum(p=>p.AntiTheftFrames.Count));
            

            //当前框款式脚本变量
            int? scriptId = frame != null ? frame.ScriptId : OrderInfoData.scriptId;
            // A given frame uses its own script id; otherwise the order's script id is used.
            ScriptInfoData scriptInfo = await ScriptInfoDataHelper.GetScriptInfoById(scriptId, false);
            // Returning here skips script variables and the minimum-area check, but the variables
            // already produced stay in the compiler.
            if (scriptInfo == null || scriptInfo.Variables == null)
            {
                return;
            }
            compiler.CompileScriptVars(scriptInfo, true);

            //检查所有扇最小值
            WindowCompilerHelper.CheckMiniArea(compiler, frames, scriptInfo.MinAreas);
            
        }
       
        #endregion



    }
}
