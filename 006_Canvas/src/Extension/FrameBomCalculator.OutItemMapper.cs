/*
 * Builds the order's bill of materials from the current design. For each window frame it fills the
 * shared profile, glass, accessory and tag lists in turn. It then adds tags, process-step prices,
 * separators, default accessories and wall-container rows across all frames. The lists are
 * instance fields cleared at the start, so each call rebuilds them and every frame appends to the
 * same lists. Afterwards rows are merged by key, colours and frame indexes are applied, computed
 * rows are flagged as system rows, and copies of the five lists are returned in one mapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Services.CcCenterService;
using CydeTo.Services.CcCenterService.DTO;
using CydeTo.Time;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;

namespace Canvas.Extension
{
    /// <summary>
    /// BOM表自动计算工具
    /// </summary>
    public partial class FrameBomCalculator
    {
        /// <summary>
        /// 获取 BOM表自动计算结果
        /// </summary>
        public async Task<OrderOutitemMapper> FillOutItemMapper()
        {
            LogWriter.LogWrite("FillOutItemMapper start");
            string oldContainerFrameGuid = null;
            // All six lists are fields shared by the fill helpers; clearing them first keeps rows
            // from an earlier call out of this result.
            _outItemBomList.Clear();
            _outItemGlassList.Clear();
            _outItemAddonList.Clear();
            _ccFormulaValidList.Clear();
            _processStepPriceDatas.Clear();
            _outItemTagDatas.Clear();
            try
            {
                foreach (var frame in _designModel.WindowFrames)
                {
                    //计算 型材
                    await _FillOutitemBom(_colorInfo, frame);
                    // 填充 玻璃
                    FillOutItemGlass(frame);
                    //填充 DOOR 的系统配件 
                    await _FillOutitemAddon(frame);

                    _FillLockHandle(frame);
                    // The leaf handle lock is filled only when the checked function reports Type
                    // 0.
                    if ((await CcCenterService.GetGetCheckFunctionOutput(CenterFunctionKey.Function_BalanceClass_HandleLockSale, false)).Type == 0)
                    {
                        _FillLeafHandleLock(frame);
                    }
                    _FillOutitemGasket(frame);
                    // oldContainerFrameGuid takes the frame's guid after the first "@atta" row, so
                    // in each frame only that first row can be switched off, and only if its
                    // parent is "@container" and the guid changed; e.g. for frame B after frame A
                    // with rows r1 and r2 both under "@container", r1 gets isUse 0 and r2 keeps
                    // its value.
                    _outItemBomList.Where(a => a.part_code == "@atta").ForEach(a =>
                    {
                        if (oldContainerFrameGuid != frame.Guid && a.parent_code == "@container")
                        {
                            a.isUse = 0;
                        }
                        oldContainerFrameGuid = frame.Guid;
                    });

                    // These passes follow the "@atta" pass, so they switch off "@container" rows
                    // only when that pass met no "@atta" row and the stored guid still differs;
                    // the lists also hold earlier frames' rows, which are scanned again.
                    _outItemGlassList.Where(a => a.parentCode == "@container").ForEach(a =>
                    {
                        if (oldContainerFrameGuid != frame.Guid)
                        {
                            a.isUse = 0;
                        }
                    });
                    _outItemAddonList.Where(a => a.parentCode == "@container").ForEach(a =>
                    {
                        if (oldContainerFrameGuid != frame.Guid)
                        {
                            a.isUse = 0;
                        }
                    });
                    //标签 
                    _outItemTagDatas.Where(a => a.part_code == "@container").ForEach(a =>
                    {
                        if (oldContainerFrameGuid != frame.Guid)
                        {
                            a.isUse = 0;
                        }
                    });
                }

                // These steps take the whole frame list at once, so they run after every frame's
                // rows exist.
                await _FillTag(_designModel.WindowFrames);
                await _FillProcessStepPrice(_designModel.WindowFrames);
                _FillSeparator();
                await FillOutitemAddonDefault(_designModel.WindowFrames);
                // With no frames the wall-container rows get an empty guid.
                _FillWallContainerItemBom(_designModel.WindowFrames.Any() ? _designModel.WindowFrames.First().Guid : "");

                _outItemBomList = _outItemBomList.SortOutitemBom(_designModel.WindowFrames);
                //没有派生表达式的需要把形状插入
                if (_designModel.WindowFrames != null && _designModel.WindowFrames.FirstOrDefault() != null)
                {
                    // Rows not yet flagged as system that need a frame guid get the first frame's;
                    // the IsSystem flags set near the end are not applied yet.
                    _outItemBomList.Where(a => !a.IsSystem && NeedsFrameGuid(a)).ForEach(AssignFirstFrameGuid);
                    _outItemGlassList.Where(a => !a.IsSystem && NeedsFrameGuid(a)).ForEach(AssignFirstFrameGuid);
                    _outItemAddonList.Where(a => !a.IsSystem && NeedsFrameGuid(a)).ForEach(AssignFirstFrameGuid);
                    _outItemTagDatas.Where(a => !a.IsSystem && NeedsFrameGuid(a)).ForEach(AssignFirstFrameGuid);
                }
            }
            catch (Exception ex)
            {
                // The error is shown and the method goes on, so merging and the return run on
                // whatever rows were filled before the failure.
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }

            // Process-step rows of one step become one, their sub-order counts summed.
            _processStepPriceDatas = _processStepPriceDatas.GroupBy(GetStepId).Select(MergeProcessSteps).ToList();
            //如果会员---关闭自动标签
            if (Program.CurrentUserEntity.Parameters.cc_vipCustomer == 8)
            {
                var tagsList = new List<OutitemTagData>();
                foreach (var item in _outItemTagDatas)
                {
                    // int.Parse throws on a quantity that is not an integer, and this sits outside
                    // the try block, so such an error leaves the method.
                    int count = int.Parse(item.quantity);
                    for (int i = 0; i < count; i++)
                    {
                        // Each tag row becomes quantity separate rows of quantity 1; unit_quantity
                        // is 1/_count with two to three decimals, e.g. _count 3 gives "0.333" and
                        // _count 2 gives "0.50".
                        var tag = new OutitemTagData
                        {
                            tag_name = item.tag_name,
                            condition = "true",
                            unit_quantity = (1.0 / _count).ToString("0.00#"),
                            quantity = "1",
                            cc_code = item.cc_code,
                            frame_guid = item.frame_guid,
                            format1 = item.format1 ?? "",
                            format2 = item.format2 ?? "",
                            note = item.note,
                            customer_note = item.customer_note,
                            format3 = item.format3,
                            format4 = item.format4,
                        };
                        tagsList.Add(tag);
                    }
                }
                _outItemTagDatas = tagsList;
            }
            else
            {
                // Tags of one frame sharing name and both formats collapse into one, their quantities summed.
                _outItemTagDatas = _outItemTagDatas.GroupBy(GetTagKey).Select(MergeTags).ToList();
            }

            // Glass rows of one frame with the same location, size, spec, type and pattern merge: their counts,
            // costs, prices and rebates are summed.
            _outItemGlassList = _outItemGlassList.GroupBy(GetGlassKey).Select(MergeGlasses).ToList();

            _outItemBomList.ForEach(ApplyColorToBom);
            _outItemAddonList.ForEach(SetAddonFrameIndex);
            // The rows worked out from the drawing are the system's own; rows added by hand are not.
            _outItemBomList.ForEach(b => b.IsSystem = true);
            _outItemGlassList.ForEach(g => g.IsSystem = true);
            _outItemAddonList.ForEach(a => a.IsSystem = true);
            LogWriter.LogWrite("FillOutItemMapper end");

            // ToList copies each list, so the returned mapper is not changed when the next call
            // clears the fields.
            OrderOutitemMapper vo = new OrderOutitemMapper
            {
                OutitemBomList = _outItemBomList.ToList(),
                OutitemGlassList = _outItemGlassList.ToList(),
                OutitemAddonList = _outItemAddonList.ToList(),
                ProcessStepPriceList = _processStepPriceDatas.ToList(),
                OutitemTagList = _outItemTagDatas.ToList()
            };
            return vo;
        }
    }
}
