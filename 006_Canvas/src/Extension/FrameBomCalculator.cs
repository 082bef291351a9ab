#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Canvas.MyDrawTools;
using Canvas.MyDrawTools.Interface;
using CydeTo;
using CydeTo.API.Services.Models;
using CydeTo.DataTools;
using CydeTo.DataTools.Addon;
using CydeTo.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;
using MyExtensions;
using Newtonsoft.Json;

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

        private List<CCFormulaVaildHelper.CCFormulaValidaLog> _ccFormulaValidList = new  List<CCFormulaVaildHelper.CCFormulaValidaLog>();

        public List<CCFormulaVaildHelper.CCFormulaValidaLog> CcFormulaValidList
        {
            get { return _ccFormulaValidList; }
        }

        private List<GasketData> _sealedGasketList { get; set; }
        private readonly CCOrderData _currentOrder;

        private string calcFormulaTooltip;

        private IDataLoader<AddonRelationData> addonRelationDataLoader = DataLoaderFactory.Instance.GetLoader<AddonRelationData>();
        private IDataLoader<AddonData> addonDataLoader = DataLoaderFactory.Instance.GetLoader<AddonData>();
        private IDataLoader<AddonProfileRelationData> addonAuxRelationDataLoader = DataLoaderFactory.Instance.GetLoader<AddonProfileRelationData>();


        #endregion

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
            // _scriptId is 0 when either the script info or its script is missing. _FillOutitemBom
            // treats 0 as "no script" and skips the frame.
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

            // Order format labels are declared first with empty formulas, so the window, customer,
            // order attribute and script values produced after them take precedence.
            InitCompiler(compiler);

            if (frames!=null && frames.Any())
            {
                WindowCompilerHelper.ProduceWindowVar(compiler,frames.ToList());
                WindowCompilerHelper.ProduceWindowArea(compiler,frames.ToList());
            }
            
            compiler.InitCustomerData(_customerData);

            compiler.InitOrderAttr(_orderAttrs);

            // Script variables are compiled only when frames are given, because they rely on the
            // window variables produced above.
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
            _scriptInfoData.OrderFormats.Where(o => !string.IsNullOrEmpty(o.label)).ForEach(o =>
            {
                compiler.Produce(o.label, "");

            });


        }

        /// <summary>
        /// 生成复杂图形报价
        /// </summary>
        /// <returns></returns>
        public async Task<OrderOutitemMapper> FillOutItemMapper()
        {
            var mapper = new OrderOutitemMapper();

            //将门窗加入outitem表
            //覆盖现有formula
            calcFormulaTooltip = "";
            #region 拷贝属性

            mapper.CopyTo(
                _designModel.Version,
                _colorInfo.ID
            );

            #endregion 拷贝属性

            // Frames are processed in DesignModelSequenceId order, falling back to index when no
            // sequence id is set. Each frame gets its own compiler, so one frame's variables are
            // never read by the next frame's formulas.
            foreach (var frame in _designModel.Frames.OrderBy(o =>o.DesignModelSequenceId.HasValue?o.DesignModelSequenceId.Value:o.index))
            {
                var compiler = GetCompiler(new List<Frame> { frame });
                await PrepareVarData2(compiler, frame);
                compiler.FillOutItemMapper(mapper);
            }


            //流程及费用明细
            FillOutitemProcess(mapper.Outitems);

            // This compiler is built without frames, so it holds only the order format labels,
            // customer data and order attributes. Fee formulas that name frame variables have
            // nothing from the frames to read.
            var compiler_last = GetCompiler();

            // Only fee items of the current product that have both a formula and a variable name
            // are priced. Items with a blank formula or blank name are dropped silently.
            var 计算价格的费用项目 = _scriptInfoData.费用项目.Where(o => o.ProductId ==_colorInfo.ProductID
                &&!string.IsNullOrWhiteSpace(o.formula)
                &&!string.IsNullOrWhiteSpace(o.var_name)
                ).ToList();

            //费用也放在outitem表
            计算价格的费用项目.ForEach(o =>
            {
                using (var outItem = new OutitemData())
                {
                    outItem.productid = string.Empty;
                    outItem.floor = "1";
                    outItem.number = _count.ToString();
                    outItem.unit = "";
                    outItem.cost = "";
                    outItem.fieldname = o.var_name;
                    outItem.productname = o.name;
                    outItem.usage = o.productname;//注意这里不是usage是productname
                    if (!string.IsNullOrWhiteSpace(o.unit_productid))
                    {
                        var unit = _scriptInfoData.GetUnit(o.unit_productid);
                        if (unit!=null)
                        {
                            outItem.unit =unit.Name;
                        }
                    }


                    // An invalid formula is logged but still evaluated below. A failed evaluation
                    // falls back to the default value, and the fee row is still added.
                    var formulaVaild = compiler_last.ValidFormula(o.formula, o.var_name);
                    if (formulaVaild.success==false)
                    {
                        _ccFormulaValidList.Add(formulaVaild);
                    }
                    double subject = compiler_last.Produce(o.var_name, o.formula).GetOrDefault();

                    //询价利润计算
                    var cost = subject;
                    // For inquiry quotes the profit expression is applied to every item except
                    // those of the fee price type, which keep the raw formula result.
                    if (_designModel!=null&&_designModel.Version!=null&& _designModel.Version.quote_from==OrderFormStatus.Inquiry&&o.FVM_PriceType!=FormulaVersionMetadata.费用)
                    {
                        cost = this._currentOrder.ApplyProfitExpression(subject).GetOrDefault();
                    }

                    // Two decimals are always written, for example 12.5 becomes "12.50".
                    outItem.cost = cost.ToString("0.00");
                    outItem.record = o.name;
                    mapper.Outitems.Add(outItem);
                }
            });

            mapper.OutitemCcFormulas=compiler_last.CcFormulaValidator.CcFormulaResults;

            return mapper;
        }

        /// <summary>
        /// 准备报价公式
        /// </summary>
        /// <param name="compiler"></param>
        /// <param name="frame"></param>
        /// <returns></returns>
        private async Task PrepareVarData(Compiler compiler, Frame frame = null)
        {

            if (_scriptInfoData!=null && _scriptInfoData.Variables!=null)
            {
                DesignModelCompileMoneyExtension.CompileScriptVars(compiler, _scriptInfoData);
            }
           
            // The frame must not be null: its Id and MullionLength are read unconditionally below,
            // despite the optional parameter.
            var p = compiler.CompileUnitPriceValue(_customerData, _colorInfo, frame, true);

            _processStepPriceDatas.AddRange(p.ProcessStepPriceDatas);
            _outItemTagDatas.AddRange(p.OutItemTagDatas);

            foreach (var ccFormula in p.CcFormulaResults)
            {
                CCFormulaVaildHelper.CCFormulaValidaLog log = new CCFormulaVaildHelper.CCFormulaValidaLog();
                log.frameId = frame.Id.toInt();
                log.VarName = ccFormula.VarName;
                log.Expression = ccFormula.Expression;
                log.Value = ccFormula.Value;
                _ccFormulaValidList.Add(log);
            }
            


            //优先放进去
            compiler.Produce("mullion_length", frame.MullionLength);

            //生成变量
            if (frame is ILeafObject)
            {
                var leaf = frame as ILeafObject;
                //压线长度
                if (leaf.Height_contain_bottom_decorLine / 1000 > frame.DecorLineConfig.bottom_decorLine_size)
                {
                    frame.decorLine_height = (leaf.Height_contain_bottom_decorLine - leaf.LeftUpLeaf.ActualHeight-leaf.LeftUpLeaf.ActualWidth) / 1000;
                }
                else
                {
                    frame.decorLine_height = (leaf.Height_contain_bottom_decorLine - frame.DecorLineConfig.bottom_decorLine_size*1000) / 1000;
                }
                //干板长度 
                if (leaf.LeftUpLeaf == null)
                {
                    frame.drylining_length = leaf.ActualHeight / 1000;
                }
                else
                {
                    frame.drylining_length = leaf.Height_contain_bottom_decorLine / 1000;
                }

                //横料长
                if (leaf.HasCover())
                {
                    frame.leaf_ct = leaf.GetTopCoveringHandrail().BaseLength / 1000;
                    frame.leaf_cd = leaf.GetDownBar().BaseLength / 1000;
                }
            }
            if (frame.IsDoor())
            {
                var door = frame as IDoorObject;
                var cadHeight = door.Height - GetGameDoorSillHeighConfigOrDefault();

                frame.decorLine_height = door.Height_contain_bottom_decorLine - door.DecorLineConfig.bottom_decorLine_size;


                // 干挂板长度（如果有门基）
                frame.drylining_length = cadHeight;
                // With a door sill the vertical height is divided by the cosine of the sill angle.
                // For example, a cosine of 0.5 turns 2000 into 4000.
                if (door.GateSill!=null)
                {
                    frame.drylining_length = cadHeight/(double)Math.Cos(door.GetAngle().ToAngle());
                }

                //门基直接获取
                foreach (var doorObject in door.AuxiliaryObjects)
                {
                    compiler.Produce("doorsill_height", doorObject.Height);
                    compiler.Produce("doorsill_left", "doorsill_height;");
                    compiler.Produce("doorsill_right", "doorsill_height;");

                    if (doorObject is AntiTheftFrame)
                    {
                        compiler.Produce("anti_thief_door_height", doorObject.Height);
                    }

                }

                if (door.Skylight!=null)
                {
                    frame.bayonet_acreage = door.Skylight.Height;
                }

            }
            if (frame is AntiTheftFrame )
            {
                var atFrame= frame as AntiTheftFrame;
                compiler.Produce("now_sealant_out_wide", (atFrame.SealedGasketWidth != null ? atFrame.SealedGasketWidth.Value : 0) + "");
                compiler.Produce("security_door_baozhao_width", atFrame.underpadding + "");
            }
            else
            {
                //还原以前
                compiler.Produce("now_sealant_out_wide", "0");
                compiler.Produce("security_door_baozhao_width", "0");
            }

            compiler.PushScope();
            // Only left, right and top are searched; the bottom is never visited. Each pass
            // overwrites 查找轴长 and the scope_* lists, which are joined with commas, for example
            // distances 300 and 600 become "300,600".
            var topLeftRightBottoms = new List<CydeTo.DataTools.Enum.TopLeftRightBottom>() {
                CydeTo.DataTools.Enum.TopLeftRightBottom.左,
                CydeTo.DataTools.Enum.TopLeftRightBottom.右,
                CydeTo.DataTools.Enum.TopLeftRightBottom.上
            };
            topLeftRightBottoms.ForEach(g1 =>
            {
                compiler.Produce("查找轴长", g1.GetDescription());
                var avs = this.Handle查找轴长(frame, g1);
                compiler.Produce("_Ds", string.Join(",", avs.Select(o => o.HoleBefore).Select(o => o.ToString()).ToArray()));
                compiler.Produce("scope_ds", string.Join(",", avs.Select(o => o.Distance.ToString()).ToArray()));
                compiler.Produce("scope_Ns", string.Join(",", avs.Select(o => o.PositionNos.toInt()).Select(o => o.ToString()).ToArray()));
                compiler.Produce("scope_Ts", string.Join(",", avs.Select(o => o.Tpye.ToString()).ToArray()));
            });

            compiler.PopScope();

            // Script variables, CAD variables and system variables are produced last and in this
            // order, so they see all frame values set above.
            DesignModelCompileMoneyExtension.CompileScriptVars(compiler, _scriptInfoData);

            //生成cad变量
            CompilerExtension.ProduceFrameCadVars(this._scriptInfoData, compiler);

            compiler.ProduceSysVars();



        }

        /// <summary>
        /// 基于逐条计算每个frame
        /// </summary>
        /// <returns></returns>
        private async Task _FillOutitemBom(IColorInfo color, Frame frame)
        {
            var compiler = this.GetCompiler(new[] { frame });

            //2017-03-12 e双拉报出来的是display,但是cad里面的是普通窗，后面统计的时候就乱了
            frame.FrameKindType = frame.Display ? FrameKindType.Normal : frame.FrameKindType;
            if (_scriptInfoData.Addon != null && _scriptId != 0 && frame.FrameKindType != FrameKindType.Normal && frame.FrameKindType != FrameKindType.Display)
            {
                PrepareVarData(compiler, frame);

                //填充副框xcbaobao名为“包帮”或者”宝帮“的 规定的类型为横向，barid为”2184“或者”2182“框料
                List<OutitemBomData> settled = null;
                var coverBar = frame.GetCoverBar();
                // The sealing strip for the cover bar is added only for colours other than 无色 and
                // 白色木纹, and only when both width and thickness are set. Otherwise settled stays
                // null.
                if (coverBar != null && color.FrameColor != FrameColor.无色 && color.FrameColor != FrameColor.白色木纹)
                {
                    var sealedGasket = frame as ISealedGasket;
                    if (sealedGasket != null)
                    {
                        if (sealedGasket.SealedGasketWidth != null && sealedGasket.SealedGasketThickness != null)
                        {
                            const string usageType = @"封樘胶条";
                            const string usage = @"封圈条";

                            var additional = coverBar.BarId;

                            // When the cover bar has no BarId, the first bar id of its settlement
                            // is used instead.
                            if (string.IsNullOrEmpty(additional))
                            {
                                additional = coverBar.Settle.Barids.Select(o =>
                                    o.Value).FirstOrDefault();
                            }

                            var barInSql = PublicFrame.通过colorid与barid查询型材单价(_colorInfo.ID, additional);

                            var wide = sealedGasket.SealedGasketWidth.Value;
                            var thick = sealedGasket.SealedGasketThickness.Value;
                            // The variable holds width and thickness as text, for example 20 and 3
                            // give "20mm_3mm". The converted result is not used.
                            compiler.Produce(usageType, wide + "mm_" + thick + "mm").ToInt().GetOrDefault();

                            settled = new List<OutitemBomData>();

                            var product = Addon.Create();

                            product.Barid = additional;
                            product.Subject = "";
                            product.Record = barInSql.name + "_" + barInSql.BarCode;
                            product.Usage = usage;
                            product.Barcode = barInSql.BarCode;
                            product.Cost = "";

                            product.Itemsize = "";
                            product.Number = _count;
                            product.Unit = barInSql.unit;
                            product.Additional = additional;
                            product.Memo = barInSql.memo;
                            product.Printmemo = "";
                            product.Productname = barInSql.name;
                            product.Colorid = _colorInfo.ID;

                            var bom = GetOutitemBom(product, frame, 1, "", @"窗户顶数:mainLevel||

铝型材长=窗框料内扣长度;", "", false, "", true, barInSql);

                            settled.Add(bom);
                        }
                    }
                }

                var settled2 = new List<OutitemBomData>();
                frame.Bars.ForEach(o =>
                {
                    if (o.Settable && o.Settle != null)
                    {
                        var barS = o.Settle.FilterHoelsToString(frame.Boss);
                        foreach (var barid in o.Settle.Barids)
                        {
                            var barInSql = PublicFrame.通过colorid与barid查询型材单价(_colorInfo.ID, barid.Value);

                            // When no price row is found for the colour and bar id, the raw bar id
                            // is passed as the id and the memo is left empty.
                            this.ParseOutitemBom(o.Profile, barid.Key, _count, (color == null ? "" : color.QuotationName), barS.Value, "", ""
                                   , (barS.Key), barInSql == null ? barid.Value : barInSql.id + "", barInSql == null ? "" : barInSql.memo);
                        }
                    }

                    if (o.Profile.Addon != null)
                    {
                        var product = Addon.Create();
                        if (o.Add_aux_2182 != null && o.Add_aux_2182.Barid != null)
                        {
                            product = AddonConvertor.Copy(o.Add_aux_2182, product);
                            product.Barid = o.Add_aux_2182.Barid;
                            var itemsis = _colorInfo as ItemSearch;
                            product = AddonConvertor.Handle(product, _scriptInfoData.Tags, itemsis, null);
                            // The tag must match the product colour, the Bar table type and the id
                            // of this auxiliary item.
                            var tag = _scriptInfoData.Tags.FirstOrDefault(p =>
                                      p.ProductId == product.Colorid
                                   && p.TableType == TableType.Bar
                                   && p.TableId == o.Add_aux_2182.Id);
                            // The length is the profile length plus its remnant, for example 1500
                            // + 10 gives "iLength=1510".
                            var bom = GetOutitemBom(product, frame, 1, "", "iLength=" + (o.Profile.ActualLength + o.Profile.Remnant) + "", "", false, "", false, null, tag);
                            settled2.Add(bom);
                        }

                        if (o.A_Aux2181 != null && o.A_Aux2181.Barid != null)
                        {
                            //密封胶条辅料---扇
                            const string usageType = @"密封胶条-扇";
                            var wide = o.A_Aux2181.To.Length;
                            compiler.Produce(usageType, wide + "mm").ToInt().GetOrDefault();
                            var sealadd = Addon.Create();
                            sealadd.Barid = o.A_Aux2181.Barid;
                            sealadd.Itemsize = "";
                            sealadd.Number = _count;
                            sealadd.Unit = o.A_Aux2181.Unit;
                            sealadd.Barcode = o.A_Aux2181.Barcode;
                            sealadd.Usage = o.A_Aux2181.Usage;
                            sealadd.Record = o.A_Aux2181.Record;
                            sealadd.Subject = "";
                            sealadd.Memo = o.A_Aux2181.Memo;
                            sealadd.Printmemo = "";
                            sealadd.Productname = o.A_Aux2181.Productname;
                            sealadd.Colorid = _colorInfo.ID;


                            // The location is keyed by Barid and falls back to Barcode when Barid
                            // is empty.
                            var locationId = !string.IsNullOrEmpty(o.A_Aux2181.Barid) ? o.A_Aux2181.Barid : o.A_Aux2181.Barcode;
                            frame.BarcodeLocationMapper.Add(locationId, o.A_Aux2181.BarLocationId);

                            var lengthFormula = "iLength=" + (o.Profile.ActualLength + o.Profile.Remnant) + "";
                            var usageType2 = Addon.AddonType.SEALED_PROFILE_GASKET.ToString();
                            var bom = GetOutitemBom(sealadd, frame, 1, "", lengthFormula, "", false, usageType2, true);
                            // Each bar with this gasket replaces the list, so only the last bar's
                            // gasket list is kept.
                            _sealedGasketList = o.A_Aux2181.SealedGasketList;
                            settled2.Add(bom);
                        }
                    }
                });
                this.DataOutItemBom(settled, frame);
                this.DataOutItemBom(settled2, frame);
            }
        }

        private void ParseOutitemBomCouple(ICoupleObject bar, Compiler compiler = null)
        {
            var profile = bar.ProfileData;

            // The length is the span along the bar's own direction: X difference for horizontal
            // bars, Y difference otherwise.
            var b = bar.BarDirType == BarDirType.Horizontal ? bar.P2.X - bar.P1.X : bar.P2.Y - bar.P1.Y;
            // One remnant is added at each end, for example 1200 with remnant 15 gives
            // "1200+2*15". With a remnant of 0 the result is just "1200".
            var formula = profile.remnant == 0d ? string.Format("{0}", b.ToString("0.##")) : string.Format("{0}+2*{1}", b.ToString("0.##"), profile.remnant.ToString("0.##"));

            // The tooltip is set only for vertical and horizontal bars. For any other direction it
            // keeps the value left by the previous bar.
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
            // For a Mullion the position is replaced by 横 or 竖 according to its orientation.
            var bar2 = bar as Mullion;
            if (bar2!=null)
            {
                position = bar2.IsHorizontal() ? "横" : "竖";
            }

            // The note is empty when no compiler is given or when GetProcessingNote returns null.
            // It is also cached on the bar.
            var processingNote = compiler!=null? GetProcessingNote(bar,position,compiler.Clone())??"" : "";
            bar.ProcessingCache = processingNote;
            ParseOutitemBom(profile, bar.BarUsage, _count, "", bar.ActualLength, bar.CutType.GetDescription(), formula, calcFormulaTooltip, "", processingNote, "");

            // Cover bars are added after the bar itself, left before right.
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
