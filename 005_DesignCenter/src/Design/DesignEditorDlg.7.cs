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

        public async Task<bool> CompileScriptValidate(List<OrderValidationLog> orderValidationLogs = null)
        {
            return await _modelData.CompileScriptValidate(orderInfoControl1.Customer, orderInfoControl1.DataSource.orderAttrs, _outitemBomList, _outitemGlassList, _outitemAddonList, _ccColorMoneySolution, orderInfoControl1.DataSource.scriptId, orderValidationLogs);
        }

        public async Task<Tuple<List<OutitemMoneyData>, List<OutitemMoneyEndUserData>, List<OutitemCostData>>> CompileMoney()
        {
            LogWriter.LogWrite("CompilerMoney start");
            // The three compilations run one after another on the same order data. The tuple is
            // ordered money, end-user, cost, which is not the order they are computed in, so Item2
            // is the end-user list and Item3 is the cost list.
            var outitemMoneyList = await _modelData.CompileMoney(orderInfoControl1.Customer, OrderInfoData.scriptId, orderInfoControl1.DataSource.orderAttrs, orderInfoControl1.Count, _outitemBomList, _outitemGlassList, _outitemAddonList);
            var outitemCostList = await _modelData.CompileCost(orderInfoControl1.Customer, OrderInfoData.scriptId, orderInfoControl1.DataSource.orderAttrs, orderInfoControl1.Count, _outitemBomList, _outitemGlassList, _outitemAddonList);
            var outitemMoneyEndUserList = await _modelData.CompileMoneyEndUser(orderInfoControl1.Customer, OrderInfoData.scriptId, orderInfoControl1.DataSource.orderAttrs, orderInfoControl1.Count, false, _outitemBomList, _outitemGlassList, _outitemAddonList);

            var result = Tuple.Create(outitemMoneyList, outitemMoneyEndUserList, outitemCostList);
            LogWriter.LogWrite("CompilerMoney end");
            return result;
        }


        public async Task<double> ParseCanvasArea()
        {
            //读取面积解析公式
            var orderScriptData = await ScriptInfoDataHelper.GetScriptInfoById(OrderInfoData.scriptId, false);
            // With no script, no formula, or the formula "实际面积", the drawn canvas area is used and
            // stored in area.
            if (orderScriptData == null || orderScriptData.Script == null || orderScriptData.Script.Parameter == null
                || string.IsNullOrEmpty(orderScriptData.Script.Parameter.AreaAnalysisFormula)
                || orderScriptData.Script.Parameter.AreaAnalysisFormula.Equals("实际面积"))
            {
                area = m_canvas.CanvasArea;
                return m_canvas.CanvasArea;
            }
          
            Compiler compiler = new Compiler();
            await PrepareVarData(compiler);//准备变量数据
            var formula = orderScriptData.Script.Parameter.AreaAnalysisFormula;
            //新增面积(包含最小面积)-解析面积值
            if (formula.Equals("面积(包含最小面积)"))
            {
                // "面积(包含最小面积)" is evaluated as the plain "面积" variable.
                formula = "面积";
            }
            // An unparsable result becomes 0, and a zero result falls back to the canvas area.
            // Either way, area always ends up equal to the returned value.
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
            // A null frame means every window frame on the canvas is compiled. The script id at
            // line 172 follows the same rule.
            var frames = frame != null ? new List<Frame> { frame } : m_canvas.WindowFrames; 
            WindowCompilerHelper.ProduceWindowVar(compiler, frames, OrderInfoData.orderAttrs, _outitemBomList, _outitemGlassList,_outitemAddonList);

            WindowCompilerHelper.ProduceWindowArea(compiler, frames);
            compiler.InitCustomerData(CurrentCustomer);
            compiler.InitOrderAttr(OrderInfoData.orderAttrs);
           
            //产品原材料标识
            compiler.Produce("方管面积", _outitemBomList.Sum(o => {
                try
                {
                    if (o.profile_type == BarType.管材)
                    {
                        // Tube codes are millimetre widths such as "40mm". Trailing 'm' characters
                        // are trimmed and length × width is converted from mm² to m², e.g. 2000 ×
                        // 40 × 0.000001 = 0.08. A code that does not parse adds 0 instead of
                        // failing the sum.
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
                // The colour price is produced only when the order's series and colour both match
                // an entry. Otherwise the variable is left unset.
                var ccColorMoney = _ccColorMoneySolution.FirstOrDefault(p => p.series_id == OrderInfoData.scriptId && p.color_name == colorAttr.value);
                if (ccColorMoney != null)
                {
                    compiler.Produce("颜色报价表", ccColorMoney.money);
                }
            }

            // Bars are counted only on enabled anti-theft frames, while the frame count on the
            // next line includes disabled ones.
            compiler.Produce("防护条数量", frames.Sum(f => f.AntiTheftFrames.Sum(t => t.Enable ? t.AntiTheftBars.Count : 0)));
            //产品防盗框数量-bug #10799 [语法]【优先】界面增加"防盗框数量"参数，用来计算包含防盗框窗扇的扣数
            compiler.Produce("防盗框数量", frames.Sum(p=>p.AntiTheftFrames.Count));
            

            //当前框款式脚本变量
            int? scriptId = frame != null ? frame.ScriptId : OrderInfoData.scriptId;
            ScriptInfoData scriptInfo = await scriptId.GetScriptInfoById(false);
            // Without a script or its variables, the script variables and the leaf minimum-area
            // check are both skipped.
            if (scriptInfo == null || scriptInfo.Variables == null)
            {
                return;
            }
            compiler.CompileScriptVars(scriptInfo, true);

            //检查所有扇最小值
            WindowCompilerHelper.CheckMiniArea(compiler, frames, scriptInfo.MinAreas);
            
        }
       
        #endregion

        /// <summary>
        /// 更新添加物
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void UpdateLeafLock(object sender, EventArgs e)
        {
            var simpleButton = sender as SimpleButton;
            if (simpleButton == null)
            {
                return;
            }

            // _selectedLeaf must be set before this runs, because its members are used directly.
            var leafs = new List<Leaf> { _selectedLeaf };
            foreach (var leaf in leafs)
            {
                // The button's Tag must hold a LeafOpenWay value or the cast throws.
                leaf.LeafOpenWay = (LeafOpenWay)simpleButton.Tag;
                // Moving open ways mark the leaf as an added item, and all other open ways clear
                // it.
                leaf.LeafSourceType = leaf.LeafOpenWay.IsMove() ? LeafSourceType.添加 : LeafSourceType.无;
                await leaf.SetLeafLockModels(leaf.LeafOpenWay);
                if (leaf.DockingFrame != null)
                {
                    leaf.DockingFrame.SetFrameInstallMode();  
                }
                   
            }

            // The canvas is redrawn once, after every leaf has been updated.
            m_canvas.DoInvalidate(true);
        }

        /// <summary>
        /// 轻量级页面更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void flClient_TabPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Switching to the light-model page is refused while framing or when there is no
            // order, and the canvas page is selected again.
            if (e.Page == tpLClient)
            {
                //不管订单有无保存的轻量级 还是 没有保存的轻量级 都不显示面板 所以 return
                if (OrderInfoData == null || OrderInfoData.isFraming)
                {
                    new AlertInfo("添框中，不可以切换到轻量级！").Show();
                    this.flClient.SelectedTabPage = this.tpCanvas;
                    return;
                }
            }

            if (e.Page == tpCanvas)
            {
                if (this.tcEditor.SelectedTabPage.Name.Equals(this.tpWindow.Name))
                    pgProperty.Enabled = false;
            }

            #region 轻量级处理

            var lightModelId = default(int?);
            lightModelId = m_canvas.Env.OrderInfoData.scriptId;
            ScriptInfoData scriptInfoData = await lightModelId.GetScriptInfoById(false);

            //【轻量级原始图的屏蔽问题】订单编辑界面 需要 款式类型对应 top：上轻量级 left：左轻量级 right：右轻量级
            //修改BUG#5470 1-top 轻量级屏蔽逻辑
            if (scriptInfoData == null || scriptInfoData.Script.Parameter.FrameType != FrameType.上轻量级)
            {
                cboFrame.DataSource = new List<FrameData>();  //左侧标签,左侧轻量级
                cboTopLight.DataSource = new List<FrameData>(); //右侧标签 , 右侧轻量级
                chLeft.Enabled = chLeft1.Enabled = chRight.Enabled = false;  //左侧标签点击--轻量级标签点击
                return;
            }
            //左侧标签,左侧轻量级圆弧框型
            cboFrame.DataSource = frameTypes.Where(o => o.arc && o.framePlateType == "SLABSIDE")
                .OrderBy(o => o.orderIndex)
                .ToList();
            //右侧标签 , 右侧轻量级--二次元+半圆+三半圆
            cboTopLight.DataSource =
                frameTypes.Where(o => o.orderIndex == 31 || o.orderIndex == 32 || o.orderIndex == 33)
                    .OrderBy(o => o.orderIndex).ToList();

            // When the tab text contains "D3", chHore, chVert, chTopLeft and chTopRight are set to
            // false, and that same false disables chLeft, chLeft1 and chRight. Otherwise only the
            // last three are enabled and the other four are left as they were.
            chLeft.Enabled =
                chLeft1.Enabled =
                    chRight.Enabled =
                        flClient.Text.Contains("D3")
                            ? chHore.Enabled = chVert.Enabled = chTopLeft.Enabled = chTopRight.Enabled = false
                            : true;
            #endregion


            if (e.Page != flClient.SelectedTabPage)
            {
                modelCommonSettingsView.Save();
                modelCommonSettingsView.CommonSettingsToDoorSizeStructureAttrsView();
                commonSettingView.Save();
            }
        }

        public async Task<bool> CompileScriptAreaExpress()
        {
            bool isShow;
            var ret = await m_canvas.CompileScriptAreaExpress(out isShow);
            if(!ret)
            {
                // Only when isShow is set are the door size structure attributes shown for editing
                // in the settings grid.
                if(isShow)
                {
                    modelCommonSettingsView.CommonSettingsToDoorSizeStructureAttrsView();
                    commonSettingView.Enabled = false;
                    commonSettingView.pgCommonSetting.SelectedObject = modelCommonSettingsView.DoorSizeStructureAttrs;
                    commonSettingView.Show();
                    commonSettingView.Enabled = true;                    
                }
                return false;
            }
            else
            {
                //还原
                commonSettingView.pgCommonSetting.SelectedObject = null;
                modelCommonSettingsView.DoorSizeStructureAttrs = null;
                return true;
            }
        }
    }
}
