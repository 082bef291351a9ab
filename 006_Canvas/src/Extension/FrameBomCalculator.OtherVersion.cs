// Other copies of FrameBomCalculator members, moved here from the files named below and kept out
// of the build: each member stands built once, in the file named beside it.
namespace Canvas.Extension
{
    public partial class FrameBomCalculator
    {
        // From FrameBomCalculator.cs: FillOutItemMapper, PrepareVarData and _FillOutitemBom of another version (FrameBomCalculator.OutItemMapper/.VarData/.OutitemBom hold the ones built)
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

        // From FrameBomCalculator.ProcessingNotes.cs: FillOutitemAddonDefault, FillOutItemGlass and _FillOutitemAddon of another version (.OutitemBom/.GlassPanes/.GlassLines hold the ones built)
        private async Task FillOutitemAddonDefault(IEnumerable<Frame> frames)
        {
            try
            {
                var defaultAddon = AddonDataHelper.GetDefaultAddonSolutionItemDatas();

                await Task.Run(() =>
                {
                    List<Task> tasks = new List<Task>();
                    foreach (var frame in frames)
                    {
                        Task task = _FillOutitemAddon(frame);
                    }
                    Task.WaitAll(tasks.ToArray());
                });
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, CydeTo.Program.Vendor);
            }
        }

        private async void FillOutItemGlass(Frame frame)
        {
            try
            {
                List<Glass> glassList;
                var process = await Task.Run(async () =>
                {
                    glassList = frame.AllGlasses.Where(glass => CydeTo.Number.GreatThan(glass.Height, 0)).ToList();

                    RtnGlassByCustomerVip(ref glassList);

                    var compiler = GetCompiler(null);

                    Dictionary<Glass, decimal> dictionary = new Dictionary<Glass, decimal>();

                    decimal big = 0;

                    foreach (Glass glass in glassList)
                    {

                        var processingNote = string.Empty;
                        var glassProcessingNote = string.Empty;
                        var lightAlloyGlassNote = string.Empty; //特殊工艺为铝槽的处理
                        var glassMark = string.Empty; //玻璃被标记的值，添加到了处理备注中
                        if (glass.ProfileData != null)
                        {
                            WindowCompilerHelper.ProduceGlassVar_v35652(compiler, glass);

                            compiler.Produce("包边处理", "不带");
                            compiler.Produce("镀膜处理", "不带");
                            #region 包边处理
                            if (glass.IfHandleEdge)
                            {
                                compiler.Produce("包边处理", "带");
                                compiler.Produce("先镀膜后包边", glass.IsPlateBeforeEdge);

                                processingNote += "，" + GetGlassEdgeBarHandleNote(glass, compiler);
                            }
                            else
                            {
                                //无包边处理，设为空值
                                compiler.Produce("包边处理方向", "");
                                compiler.Produce("包边处理边", "");
                                compiler.Produce("包边处理类型", "");
                                compiler.Produce("包边处理加工类型", "");
                            }
                            #endregion
                            #region 镀膜处理
                            if (glass.IfPlate)
                            {
                                compiler.Produce("镀膜处理", "带");
                                processingNote += "，" + glass.PlatingCategory + "镀膜 数量" + glass.PlatingCount;
                            }

                            #endregion
                            glassProcessingNote = GetGlassProcessingNote(glass.ProfileData, compiler);
                            processingNote += "，" + glassProcessingNote;
                        }

                        lightAlloyGlassNote = GetLightAlloyGlassNote(glass.ProfileData, // 获取特殊工艺玻璃铝槽在某个位置的备注
                            frame.BarCutDatas.Select(x => x.ProfileData).ToList(),
                            frame.BarCutDatas
                            , compiler);

                        //处理事项结束
                        if (!string.IsNullOrEmpty(lightAlloyGlassNote))
                        {
                            processingNote += "，" + lightAlloyGlassNote;
                        }

                        bool itemClear = false;
                        int valueId = 0;
                        if (glass.ProfileData != null)
                        {
                            var value = await _WholeServiceClient.GetClearValueData(new TQPagination
                            {
                                Conditions = new List<TQPaginationCondition>
                                {
                                    new TQPaginationCondition
                                    {
                                     ColumnId="type",
                                     OpreatorType=OpreatorType.Equal,
                                      Values=new object[]{101}
                                    }
                                }
                            });


                            if (value.Total > 0)
                            {
                                foreach (var item in value.Rows)
                                {
                                    var fo = item.GetFormulaOrDefault();
                                    if (!string.IsNullOrEmpty(fo))
                                    {
                                        if (compiler.ParseCondition(fo, ""))
                                        {
                                            itemClear = true;
                                            valueId = item.value;
                                            LocalLog.LogHelper.LogMessage($"ok,{valueId},value:{item.name}");
                                            break;
                                        }
                                    }
                                }

                                if (!itemClear)
                                {
                                    valueId = value.Rows[0].value;
                                }
                            }

                        }

                        float weightValue = 0;
                        //条码区域：
                        string barCodeNote = string.Empty;
                        if (itemClear)
                        {
                            weightValue = 0;
                            //条码区域：
                            barCodeNote = "条码区域";//无
                        }
                        else
                        {
                            decimal volumn = 0;
                            var bars = frame.BarCutDatas.Where(x => x.GrowableData.ID == glass.ID).ToList();
                            GetRowGlassSize(glass, compiler);
                            String cachKey = "";
                            foreach (var rowBar in bars)
                            {
                                if (rowBar.ProfileData != null)
                                {
                                    cachKey += rowBar.ProfileData.code;

                                    if (rowBar.ColorItem != null)
                                    {
                                        cachKey += "_" + rowBar.ColorItem.paint_no;
                                    }

                                }
                                else
                                {
                                    cachKey += glass.GlassData.code;
                                    if (glass.ColorItem != null)
                                    {
                                        cachKey += glass.ColorItem.paint_no;
                                    }
                                    cachKey += GetSpecNote(glass.GlassData.thick, glass.GlassData.code, compiler);

                                }
                                var weightTmp = rowBar.ProfileData.GetPosWeight(compiler, rowBar.Position, CommonValue.GetProfileWeightPositionString);
                                weightValue = weightValue + weightTmp;
                                var canCalcVolumn = CalcRowOutitem_v36157(compiler, _designModel, rowBar, glass.ID, cachKey);
                                if (canCalcVolumn)
                                {
                                    if (rowBar.ProfileData.unit == "M2")
                                    {

                                        if (CydeTo.Number.GreatThan(rowBar.ProfileData.LengthA, 0))
                                        {
                                            volumn += rowBar.ProfileData.LengthA * weightTmp;
                                        }
                                        else
                                        {
                                            volumn += (decimal)rowBar.Height * rowBar.ProfileData.s_height * weightTmp;
                                        }
                                    }
                                    else if (string.IsNullOrEmpty(rowBar.ProfileData.length_formula))
                                    {
                                        volumn += ((decimal)rowBar.Height + rowBar.ProfileData.cut_length) * weightTmp;
                                    }
                                }
                            }
                            //条码区域：
                            barCodeNote = "玻扇";//其它
                            string cutName = "";
                            if (glass.ProfileData != null)
                            {
                                cutName = compiler.ParseName(glass.ProfileData.cut_name);
                            }
                            if(!string.IsNullOrEmpty(cutName))
                            {
                                barCodeNote = cutName;
                            }
                            weightValue = CydeTo.Number.Normal(weightValue * (float)volumn);
                        }




                        var data = new OutitemData
                        {
                            order_id = _currentOrder == null ? 0 : _currentOrder.id,
                            name = compiler.ParseName("玻璃"),
                            spec = compiler.ParseName(""),
                            color = compiler.ParseName(""),
                            quantity = 1,
                            unit = "个",
                            note = processingNote,
                            requirement = "",
                            length = glass.RealWidth,
                            width = glass.RealHeight,
                            price = 0,
                            cost = 0,
                            rebate_money = 0,
                            weight = weightValue,
                            code = glass.ProfileData == null ? "" : glass.ProfileData.code,
                            //条码区域：
                            barcode_note = barCodeNote,
                            clear_itemData = itemClear,
                            value_id = valueId
                        };

                        dictionary.Add(glass, (decimal)weightValue);

                        big += (decimal)weightValue;
                    }

                    return new
                    {
                        BigWeight = big,
                        AveragePrice = frame.Customer == null
                                    ? 0
                                    : (double)frame.Customer.AveragePrices.Glass,
                        Dictionary = dictionary
                    };
                });

                //操作UI
                foreach (var kv in process.Dictionary)
                {
                    CalcOutitemPriceByGrowable(
                        frame.CCOrder.isMeasure
                        , frame.Customer
                        , 0.0
                        , CCCalc.Numbers.Normal((decimal)(kv.Key.Design.FrameWidth * kv.Key.Design.FrameHeight / 1000000))
                        , process.BigWeight
                        , (decimal)process.AveragePrice
                        , kv.Value
                        , frame.ID
                        , kv.Key.ID
                        , null
                        );
                }

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }
        }

        private async Task _FillOutitemAddon(Frame frame)
        {
            try
            {
                var task = Task.Run(() =>
                {
                    List<OutitemAddonData> items = _outItemAddonList.Where(x => x.FrameId == frame.ID).ToList();
                    Compiler compiler = GetCompiler(null);

                    if (frame.CCOrder.frame_category == 2)
                    {
                        CalcCornerAddon(frame, 0, compiler, 4, "//");
                    }
                    else
                    {
                        if (frame.Design.PackType != 4 && frame.Design.PackType != 5 && frame.Design.PackType != 6)
                        {
                            foreach (var b in frame.Bars)
                            {
                                var bar = b as Bar;
                                if (bar != null && (bar.BarType == BarType.BindTopH || bar.BarType == BarType.BindTopV) && (frame.Design.PackType > 3 && frame.Design.PackType < 7))
                                    continue;
                                CalcAddon(bar.ProfileData, ((IPosObject)bar).PositionString, compiler, 1);
                            }
                        }
                        else
                        {
                            if (frame.BottomBar != null)
                                CalcAddon(frame.BottomBar.ProfileData, ((IPosObject)frame.BottomBar).PositionString, compiler, 1);
                            if (frame.TopBar != null)
                                CalcAddon(frame.TopBar.ProfileData, ((IPosObject)frame.TopBar).PositionString, compiler, 1);
                        }
                        if (frame.Design.PackType == 2 && frame.FillLeaf)
                        {
                            frame.FillLeaf = false;
                        }
                        foreach (var s in frame.SashList)
                        {
                            if (s.HasRailAllocateDrawLeaf)
                            {
                                var bar = s.LeafSashBar;
                                if (bar != null)
                                    CalcAddon(bar.ProfileData, ((IPosObject)bar).PositionString, compiler, 1);
                            }
                        }
                    }

                    return items;
                });
#if DEBUG
                LogWriter.LogWrite("******FillOutitemAddon_START******");
                DevExpress.Utils.WaitDialogForm wait = new DevExpress.Utils.WaitDialogForm("加载六性辅件中...");
                wait.ShowInTaskbar = false;
                wait.LookAndFeel.SkinName = Program.CurrentUserEntity.UISkin;
                wait.TopMost = true;
                wait.Owner = CydeTo.Program.MainForm;
                LogWriter.LogWrite("frame.Code" + frame.Code + "******开始CalcAddon ");
                wait.ShowWaitForm();
                (await task).ForEach(outitem =>
                {
                    FillOutitemAddon(frame, outitem);
                });
                wait.CloseWaitForm();
                LogWriter.LogWrite("******end FillOutitemAddon******");
                string logStr = "**InsertOutitemAddon Start** macselect:" + CydeTo.Program.CurrentOrg.mac_service_address + ";logok:" + CydeTo.Program.CurrentOrg.use_cm_log_service_address;
                LogWriter.LogWrite(logStr);
#else
                foreach(var item in (await task))
                {
                    FillOutitemAddon(frame, item);
                }
#endif
            }
            catch (Exception ex)
            {
                CydeTo.Time.LogWriter.LogError(ex);
                XtraMessageBox.Show(ex.Message, CydeTo.Program.Vendor);
            }

        }

        // From FrameBomCalculator.AddonLines.cs: _FillOutitemGlass of another version (.GlassLines holds the one built) and an empty _FillOutitemGasket (.GasketsTagsSteps holds the body)
        private async Task<OutitemGlassData> _FillOutitemGlass(Glass glass, int count, double width, double height, double glcost, double glprice, double rebate,bool ifsplitglasssolution)
        {
            // All compiler work for the pane runs through RunInSTAThread.
            return await ExtensionHelper.RunInSTAThread(() =>
                 {
                     Compiler compiler = GetCompiler(glass.OrderGlass);
                     var code = compiler.ParseValue(glass.GlassType); 
                     var guid = Guid.NewGuid();
                     // The guid is produced into the compiler before the sash variables are set
                     // and the names are parsed, so formulas can refer to it. GlassType was parsed
                     // before this point.
                     compiler.Produce("guid", guid);
                     WindowCompilerHelper.ProduceSashVar(compiler, glass.Vsash);
                     // Width and height are in millimetres, so width*height/1,000,000 is the area
                     // in square metres; e.g. 1200 x 800 gives 0.96, and a unit price of 100 gives
                     // 96. A glprice of exactly 0 falls back to glass.Price, while glcost has no
                     // fallback. seq is taken from the BOM list count before this pane's own BOM
                     // lines are added.
                     var newglass = new OutitemGlassData()
                     {
                         order_id = this._currentOrder == null ? 0 : this._currentOrder.id,
                         code = glass.GlassType,
                         name = compiler.ParseName(glass.GlassName),
                         wh_id = glass.GlassWhId,
                         guid = guid.ToString(),
                         quantity = count,
                         width = width,
                         height = height,
                         cost = glcost * (width * height / 1000000),
                         price = (glprice == 0.0 ? glass.Price : glprice) * (width * height / 1000000),
                         rebate = rebate,
                         color = EnumConvertorHelper.GetDescription((Enum)glass.SurfaceSideType, false),
                         note = glass.Note,
                         unit = "平方",
                         is_calc = true,
                         glass_file = code ?? "",
                         seq = this._outItemBomList.Count + 1
                     };

                     var addtedGlassData = (from fa in MiscHelper.GetAddionalForDrawing(glass) select fa.ToOutitemGlass()).ToList();
                     foreach (var item in addtedGlassData)
                     {
                         item.calc_params = compiler.Dump();
                         item.code_params = code.attr_params;
                         item.code_lists = code.glass_list;
                         item.configed_group = code.configed_group;
                         // With split glass solutions, each additional item gets its own guid;
                         // otherwise they all share the guid given to newglass.
                         if (ifsplitglasssolution)
                         {
                             item.guid = Guid.NewGuid().ToString();
                         }
                         else
                         {
                             item.guid = guid.ToString();
                         }                        
                     }
                     // One Glass BOM line per call with count 1, the pane height as its length,
                     // and a theoretical length of 0.
                     this._outItemBomList.Add(new OutitemBomData()
                     {
                         order_id = this._currentOrder == null ? 0 : this._currentOrder.id,
                         name = compiler.ParseName(glass.GlassName),
                         wh_id = glass.GlassWhId,
                         code = glass.GlassType,
                         color = "",
                         theory_color = "",
                         theory_length = 0,
                         count = 1,
                         bar_usage = BomUsage.STAGING_PROCESS,
                         length = height,
                         profile_type = BarType.Glass,
                         process_type = "",
                         cut_angle = "",
                         processing = "",
                         note = glass.Note
                     });
                     // The horizontal and vertical bars of every grid are always added.
                     foreach (Grid grid in glass.GridList)
                     {
                         this.FillOutItemBomForGlass(compiler, grid.Hstrip.Item, grid.Mark, BomUsage.STAGING_PROCESS);
                         this.FillOutItemBomForGlass(compiler, grid.Vstrip.Item, grid.Mark, BomUsage.STAGING_PROCESS);
                         // Corner faces are added only when both the face and its item exist.
                         if (grid.BottomLeftFace != null)
                         {
                             if (grid.BottomLeftFace.Item != null)
                                 this.FillOutItemBomForGlass(compiler, grid.BottomLeftFace.Item, grid.Mark, BomUsage.STAGING_PROCESS);
                         }
                         if (grid.BottomRightFace != null)
                         {
                             if (grid.BottomRightFace.Item != null)
                                 this.FillOutItemBomForGlass(compiler, grid.BottomRightFace.Item, grid.Mark, BomUsage.STAGING_PROCESS);
                         }
                         if (grid.TopLeftFace != null)
                         {
                             if (grid.TopLeftFace.Item != null)
                                 this.FillOutItemBomForGlass(compiler, grid.TopLeftFace.Item, grid.Mark, BomUsage.STAGING_PROCESS);
                         }
                         if (grid.TopRightFace != null)
                         {
                             if (grid.TopRightFace.Item != null)
                                 this.FillOutItemBomForGlass(compiler, grid.TopRightFace.Item, grid.Mark, BomUsage.STAGING_PROCESS);
                         }
                     }
                     foreach (var item in glass.StripList)
                     {
                         // Strip lines are marked with the glass name rather than a grid mark.
                         this._FillOutitemBomForStrip(compiler, item.Item, glass.GlassName, BomUsage.STAGING_PROCESS);
                     }
                     // VstripList may be null; StripList is iterated without that check.
                     if (glass.VstripList != null)
                     {
                         foreach (var item in glass.VstripList)
                         {
                             this._FillOutitemBomForStrip(compiler, item.Item, glass.GlassName, BomUsage.STAGING_PROCESS);
                         }
                     }

                     if (glass.GlassProcerssList != null)
                     {
                         // Only processes whose name parses to 0 become BOM lines. Each one is a
                         // Glass line of count 1 and length 0, filed under the glass file code.
                         foreach (var item in from p in glass.GlassProcerssList
                                              where p.CC_GLASS_PROCESS.name.ParseInt() == 0
                                              select p)
                         {
                             this._FillOutitemBomForGlass(compiler.ParseName(item.CC_GLASS_PROCESS.glass_type_innner_code),
                                 code.glass_file,
                                 item.CC_GLASS_PROCESS.glass_type_innner_code,
                                 "",
                                 1,
                                 0,
                                 "",
                                 "",
                                 BarType.Glass,
                                 BomUsage.STAGING_PROCESS, -1
                                 );
                         }
                     }
                     return newglass;

                 });
        }
        private async void _FillOutitemGasket(Frame frame)
        {
        }

        // From FrameBomCalculator.AppendTags.cs: empty _FillTag and _FillProcessStepPrice (.GasketsTagsSteps holds the bodies)
        private async void _FillTag(List<Frame> frames)
        {
        }

        private async void _FillProcessStepPrice(List<Frame> frames)
        {
        }

    }
}
