/*
 * Turns the frames of a window design into BOM output and into the named variables that drive it.
 * PrepareVarData loads a Compiler with totals over one frame or over all design frames: window
 * variables, area, square-tube area, arc height and anti-theft counts. It then evaluates the
 * script's custom variables sorted by priority, so values produced earlier are already in the
 * compiler. CalculateWindowColor fills empty inner and outer colours from the main colour and
 * hands the colour to bars and couple objects. CalculateBoms sets each bar's colour from
 * _colorInfo, parses the bar into the shared output lists, then adds grid strip profiles and strip
 * accessories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Canvas.MyDrawTools;
using CydeTo.DataTools;
using System.Windows;
using System.Threading.Tasks;
using DevExpress.XtraPrinting.Native;

namespace Canvas.Extension
{
    //用于计算框套材耗、配件耗、工艺、体积
    public partial class FrameBomCalculator
    {
        //生成窗框附带变量
        public async Task PrepareVarData(Compiler compiler, Frame frame)
        {
            // A non-null frame limits every total below to that frame, and null sums all design
            // frames. The same choice picks the script loaded later: the frame's own ScriptId, or
            // _scriptId when frame is null.
            var frames = new List<Frame>();
            if (frame != null)
            {
                frames = new List<Frame> { frame }; //指定框参与计算
            }
            else
            {
                frames = _designModel.WindowFrames; //默认所有框参与计算
            }

            //多个框需要汇总
            WindowCompilerHelper.ProduceWindowVar(compiler, frames, _orderAttrs, _outItemBomList, _outItemGlassList, _outItemAddonList);
            WindowCompilerHelper.ProduceWindowArea(compiler, frames);
            // Only SQUARE items add area, and their code holds the thickness with a unit suffix.
            // For example, length 1500 with code "20mm" gives 1500 × 20 × 1e-6 = 0.03 before
            // CalcuArea. An item whose code fails to parse adds 0 instead of stopping the sum.
            compiler.Produce("方管面积", _outItemBomList.Sum(o =>
            {
                try
                {
                    if (o.profile_type == BarType.SQUARE)
                    {
                        double len = o.length;
                        // TrimEnd with a char array strips every trailing 'm' character, not the
                        // exact text "mm".
                        double thick = double.Parse(o.code.TrimEnd("mm".ToCharArray()));
                        double area = CydeTo.MathUtil.MyMath.CalcuArea((len * thick) * 1e-6); //mm->m
                        return area;
                    }
                }
                catch { }
                return 0;
            }));
            // Only the three arc frame types contribute ArcHeight, so a frame set without arcs
            // produces 0.
            compiler.Produce("圆弧高度", frames.OfType<FrameArc>().ToList().Sum(fa => fa.ArcHeight)//计算圆弧高度
                                        + frames.OfType<FrameJoinedArc>().ToList().Sum(fa => fa.ArcHeight)
                                        + frames.OfType<FrameJoinedArc2>().ToList().Sum(fa => fa.ArcHeight));
            //计算防护条数量
            var currentScriptId = frame == null ? _scriptId : frame.ScriptId;
            // Bars are counted only for enabled anti-theft frames, while the anti-theft frame
            // count below includes disabled frames too.
            var barCnt = frames.Sum(f => f.AntiTheftFrames.Sum(t => t.Enable ? t.AntiTheftBars.Count : 0));
            compiler.Produce("防护条数量", barCnt);
            compiler.Produce("防盗框数量", frames.Sum(p => p.AntiTheftFrames.Count));
            // Custom variables are evaluated after the built-in ones above, so their conditions
            // and formulas can use them. If the script, its Variables or its Script record is
            // missing, neither the custom variables nor the minimum-area check run.
            var scriptInfo = await ScriptInfoDataHelper.GetScriptInfoById(currentScriptId);

            //处理自定义变量
            if (scriptInfo != null && scriptInfo.Variables != null && scriptInfo.Script != null)
            {
                //按照先变量的动态求解优先级排序
                foreach (var vari in scriptInfo.Variables.OrderBy(v => v.priority).ToList())
                {
                    // Any exception while evaluating a variable shows a message, sets this flag
                    // and ends the variable loop. Lower-priority variables then stay unevaluated,
                    // but the minimum-area check still runs.
                    bool error = false; //字符错误
                    //多条件变化量
                    if (vari.tb_type != null && vari.tb_type > 0)
                    {
                        // Cells with col 0 and row above 0 are row headers, and cells with row 0
                        // and col above 0 are column headers. A value cell shares its row number
                        // with a row header and its col number with a column header.
                        var rows = vari.ScriptTbVarItems.Where(v => v.col == 0 && v.row > 0);
                        var cols = vari.ScriptTbVarItems.Where(v => v.row == 0 && v.col > 0);
                        switch (vari.tb_type.Value)
                        {
                            // Row headers are conditions tested in order. The first true row
                            // assigns each column header's variable the value in that row's cell,
                            // and the break stops further rows. For example, if row 2 holds, the
                            // name in column 3's header gets cell (2, 3).
                            case 1://第一关键字与第二关键字
                                {
                                    foreach (var row in rows)
                                    {

                                        try
                                        {
                                            if (compiler.ParseCondition(row.txt, "多条件变化量的行", new string[] { scriptInfo.Script.name, vari.name, row.txt }))
                                            {
                                                foreach (var col in cols)
                                                {
                                                    // A missing cell leaves valiItem null, so reading
                                                    // txt throws and the catch below reports it as an
                                                    // error.
                                                    var valiItem = vari.ScriptTbVarItems.FirstOrDefault(i => i.col == col.col && i.row == row.row);
                                                    compiler.Produce(compiler.ParseName(col.txt), compiler.ParseValue(valiItem.txt));
                                                }
                                                break;
                                            }
                                        }
                                        catch (Exception e0)
                                        {
                                            DevExpress.XtraEditors.XtraMessageBox.Show(e0.Message, CydeTo.Program.Vendor);
                                            error = true;
                                            break;
                                        }
                                    }

                                    break;
                                }
                            case 2://查表
                                {
                                    // The variable named by vari.name is initialised first. Rows
                                    // are then scanned in order and columns within each row, and
                                    // the first cell whose row and column conditions both hold
                                    // supplies the value. With no matching pair the variable keeps
                                    // its initialised state.
                                    var vString = compiler.ParseName(vari.name);
                                    compiler.InitVar(vString);
                                    foreach (var row in rows)
                                    {
                                        bool flagOut = false;
                                        foreach (var col in cols)
                                        {
                                            try
                                            {
                                                if (compiler.ParseCondition(row.txt, "多条件变化量的行", new string[] { scriptInfo.Script.name, vari.name, row.txt })
                                                    && compiler.ParseCondition(col.txt, "多条件变化量的列", new string[] { scriptInfo.Script.name, vari.name, col.txt }))
                                                {
                                                    var valiItem = vari.ScriptTbVarItems.FirstOrDefault(i => i.col == col.col && i.row == row.row);
                                                    compiler.Produce(vString, compiler.ParseValue(valiItem.txt));
                                                    // flagOut carries the match out of the column loop
                                                    // so the row loop stops as well.
                                                    flagOut = true;
                                                    break;
                                                }

                                            }
                                            catch (Exception e0)
                                            {
                                                DevExpress.XtraEditors.XtraMessageBox.Show(e0.Message, CydeTo.Program.Vendor);
                                                error = true;
                                                // This break leaves only the column loop. The row
                                                // loop continues, and the error flag ends the
                                                // variable loop once the table is finished.
                                                break;
                                            }
                                        }
                                        if (flagOut)
                                        {
                                            break;
                                        }
                                    }


                                    break;
                                }
                        }
                    }
                    else //单条件变量
                    {
                        var vString = compiler.ParseName(vari.name);
                        compiler.InitVar(vString);
                        // Items are tried in priority order. The first item whose condition holds
                        // sets the variable from its formula, and later items are skipped.
                        foreach (var vi in vari.ScriptVarItems.OrderBy(vi => vi.priority))
                        {
                            try
                            {
                                if (compiler.ParseCondition(vi.condition, "变化量", new string[] { scriptInfo.Script.name, vari.name, vi.formula }))
                                {
                                    compiler.Produce(vString, compiler.ParseValue(vi.formula));
                                    break;
                                }
                            }
                            catch (Exception e0)
                            {
                                DevExpress.XtraEditors.XtraMessageBox.Show(e0.Message, CydeTo.Program.Vendor);
                                error = true;
                                break;
                            }
                        }

                    }
                    if (error)
                    {
                        break;
                    }
                }

                //对窗进行最小面积限制
                WindowCompilerHelper.CheckMiniArea(compiler, frames, scriptInfo.MinAreas);
            }

        }

        //计算框材的颜色，从窗级计算跳转至此
        public void CalculateWindowColor(CydeTo.DataTools.IColorInfo color, Frame frame)
        {
            // An empty inner or outer colour falls back to the main Color before any bar uses it.
            color.innerColor = string.IsNullOrEmpty(color.innerColor) ? color.Color : color.innerColor;
            color.outterColor = string.IsNullOrEmpty(color.outterColor) ? color.Color : color.outterColor;

            // Only internal painted parts are excluded, so a bar with no ProfileData is still
            // processed. Of the remaining bars, only those implementing IColorCaculator receive
            // the colour.
            frame.Bars.Where(o => !(o.ProfileData != null && o.ProfileData.bom_type == ProfileItemType.INTERNAL
            && o.ProfileData.surface_color == SurfaceColorType.PAINTED))//不处理内在喷漆件
            .OfType<IColorCaculator>()
            .ForEach(cc => cc.CalcColor(color));

            // Couple objects use the same exclusion but are cast straight to IColorCaculator
            // instead of being filtered by type.
            frame.CoupleObjects.Where(o => !(o.ProfileData != null && o.ProfileData.bom_type == ProfileItemType.INTERNAL
            && o.ProfileData.surface_color == SurfaceColorType.PAINTED))//不处理内在喷漆件
            .ForEach(o => ((IColorCaculator)o).CalcColor(color));
        }

        //计算框材的耗材
        public void CalculateBoms(Compiler compiler, Frame frame)
        {


            // Before each ParseOutitemBom call, the bar's ProfileData.color is overwritten so the
            // parse reads the intended colour. AttachedProfileDatas decides the run count: two
            // entries give two parse runs, and anything else gives one.
            frame.GetBarsInFrame2().ForEach(bar =>
                {
                    //设置好颜色后进行公式求解
                    SetBarColor(_colorInfo, bar.ProfileData); //对双色铝材进行内外色切换

                    // Two attached profiles make the same bar parse twice, first with the inner
                    // colour and then with the outer, so both colour variants reach the output.
                    // Afterwards ProfileData.color remains the outer colour.
                    if (bar.ProfileData.AttachedProfileDatas != null
                    && bar.ProfileData.AttachedProfileDatas.Count == 2) //先室内色，后室外色
                    {
                        bar.ProfileData.color = _colorInfo.innerColor;
                        if (bar.ProfileData.cc_profile_item != null)
                        {
                            // Only sub-items whose bom_type and surface_color are both default
                            // follow the bar's colour; sub-items with either one set keep their
                            // own colour.
                            bar.ProfileData.cc_profile_item.Where(pi => pi.bom_type == default(ProfileItemType) && pi.surface_color == default(SurfaceColorType))
                            .ForEach(t => t.color = _colorInfo.innerColor);
                        }
                        ParseOutitemBom(bar, compiler);

                        bar.ProfileData.color = _colorInfo.outterColor;
                        if (bar.ProfileData.cc_profile_item != null)
                        {
                            bar.ProfileData.cc_profile_item.Where(pi => pi.bom_type == default(ProfileItemType) && pi.surface_color == default(SurfaceColorType))
                            .ForEach(t => t.color = _colorInfo.outterColor);
                        }
                        ParseOutitemBom(bar, compiler);
                    }
                    else if (bar.ProfileData.AttachedProfileDatas != null
                    && bar.ProfileData.AttachedProfileDatas.Count == 1)
                    {
                        //单色
                        if (bar.ProfileData.AttachedProfileDatas[0].color == "双色")
                        {
                            // This branch takes the general Color. It and the final fallback leave
                            // cc_profile_item colours unchanged.
                            bar.ProfileData.color = _colorInfo.Color;
                        }
                        else if (bar.ProfileData.AttachedProfileDatas[0].color == "室内色")
                        {
                            bar.ProfileData.color = _colorInfo.innerColor;
                            if (bar.ProfileData.cc_profile_item != null)
                            {
                                bar.ProfileData.cc_profile_item.Where(pi => pi.bom_type == default(ProfileItemType) && pi.surface_color == default(SurfaceColorType))
                                 .ForEach(t => t.color = _colorInfo.innerColor);
                            }
                        }
                        else if (bar.ProfileData.AttachedProfileDatas[0].color == "室外色")
                        {
                            bar.ProfileData.color = _colorInfo.outterColor;
                            if (bar.ProfileData.cc_profile_item != null)
                            {
                                bar.ProfileData.cc_profile_item.Where(pi => pi.bom_type == default(ProfileItemType) && pi.surface_color == default(SurfaceColorType))
                                .ForEach(t => t.color = _colorInfo.outterColor);
                            }
                        }
                        else//单件色
                        {
                            bar.ProfileData.color = bar.ProfileData.IsAlumWood ? _colorInfo.outterColor : _colorInfo.innerColor; //中空铝木默认为室外色
                        }
                        ParseOutitemBom(bar, compiler);
                    }

                    else
                    {
                        // Without attached profiles, the colour left by SetBarColor is used
                        // unchanged.
                        ParseOutitemBom(bar, compiler);
                    }
                });


            frame.CoupleObjects.ForEach(bar =>
            {
                // Couple objects get SetBarColor and their own parse routine instead of the bar
                // branches above.
                SetBarColor(_colorInfo, bar.ProfileData); //对双色铝材进行内外色切换
                ParseOutitemBomCouple(bar, compiler);

                //处理合料类的辅材
                compiler.InitOrderAttr(_orderAttrs);
                // Order attributes are reloaded into the compiler for each couple object before
                // its auxiliary bars are calculated, with this class's CalcAuxBar passed as the
                // callback. Objects that don't implement IAuxBarCaculator get no auxiliary bars.
                if (bar is IAuxBarCaculator)
                    (bar as IAuxBarCaculator).CalcAuxBar(compiler, CalcAuxBar);
            });


            //处理格条
            if (frame.StripTemplate != null)
            {
                // Grid profiles are output only for template type 0 with a GridFrame, but
                // accessories below are added for any template type.
                if (frame.StripTemplate.type == 0 && frame.GridFrame != null)//纯铝
                {
                    // The colour comes from the first order attribute whose trimmed label is
                    // "格条颜色", and an empty colour is passed when none exists. Fixed frames use
                    // Fixed usage and others use Wing, with _count passed along.
                    var colorOA = frame.OrderAttrs.Where(oa => oa.label.Trim() == "格条颜色").FirstOrDefault();
                    var color = (colorOA == null) ? "" : colorOA.value;
                    _outItemBomList.AddRange(frame.GridFrame.OutPutProfile(frame.IsFixed ? BomUsage.Fixed : BomUsage.Wing, color, _count)); //格条
                }

                var straip_acc_types = DataLoaderFactory.Instance.GetLoader<StripAddoData>();
                // Accessories are matched to the template by strip_id. An empty enable_condition
                // always adds the accessory, otherwise its condition decides, with the template's
                // name/code passed as context.
                straip_acc_types.Items.Where(a => a.strip_id == frame.StripTemplate.id).ToList()
                .ForEach(s =>
                {
                    if (string.IsNullOrEmpty(s.enable_condition) || compiler.ParseCondition(s.enable_condition
                            , "格条配件", new string[] { string.Format("{0}/{1}", frame.StripTemplate.name, frame.StripTemplate.code) }))
                    {
                        // order_id falls back to 0 without a current order. Only name, code and
                        // quantity come from the accessory, and the other fields are empty or
                        // zero.
                        _outItemAddonList.Add(new OutitemAddonData()
                        {
                            order_id = _currentOrder == null ? 0 : _currentOrder.id,
                            name = s.name,
                            code = s.code,
                            spec = "",
                            color = "",
                            quantity = s.count,
                            cost = 0,
                            price = 0,
                            rebate_money = 0,
                            unit = "",
                            requirement = "",
                            note = "格条配件",
                            is_factory_install = false
                        });
                    }
                });
            }
        }
    }
}
