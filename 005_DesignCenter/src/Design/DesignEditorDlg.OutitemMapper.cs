/*
 * Recalculates an order's output items (BOM, glass, addon, process-step price and tag lists),
 * merges in rows appended in the dialog, and stamps order ids on them. It also switches the canvas
 * to several drawing tools, each only after a service check of that function. FillOuitemMapper2
 * keeps its results in dialog fields, such as _outitemBomList, the appended lists and their
 * backup, and the two BOM-modify flags. These fields carry state from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CydeTo.DataTools;
using CydeTo.MainFrame;
using CydeTo.Services.CcCenterService;
using CydeTo.Services.CcCenterService.DTO;
using CydeTo.Time;
using Canvas;
using Canvas.Extension;
using Canvas.MyDrawTools;

namespace DesignCenter.Design
{
    public partial class DesignEditorDlg : MdiBaseModule, ICanvasOwner
    {
        /// <summary>
        /// Builds a FrameBomCalculator from the order, customer, count, script and canvas model and
        /// takes its mapper. It then either keeps the stored _outitemBomList or adopts the freshly
        /// calculated one, adds the appended rows, and copies the mapper's lists into the dialog's
        /// fields.
        /// </summary>
        private async Task<OrderOutitemMapper> FillOuitemMapper2(bool isBomReadOnly)
        {
            LogWriter.LogWrite("FillOuitemMapper2 start");
            var orderInfo = this.OrderInfoData;
            // ReCommitFrameInfo runs before the calculator is built, which then reads
            // OrderInfoData and the canvas model.
            this.ReCommitFrameInfo();
            ScriptInfoData scriptInfo = await ScriptInfoDataHelper.GetScriptInfoById(this.OrderInfoData.scriptId, true);
            FrameBomCalculator calculator = new FrameBomCalculator(this.OrderInfoData, this.CurrentCustomer, this.orderInfoControl1.Count, this.OrderInfoData.cc_code, scriptInfo, this.GetDefaultAddonSolutionId(), this.OrderInfoData.orderAttrs, this.m_canvas.Model as DesignModel);
            OrderOutitemMapper mapper = await calculator.FillOutItemMapper();
            // The XOR is true only when the two flags differ, for example IsBomListModify true and
            // IsBomListModifyLatest false. Each appended BOM row is then passed to ResetBomId, and
            // the latest flag catches up, so the reset runs once for each change of the flag.
            if (this.IsBomListModify ^ this.IsBomListModifyLatest)
            {
                this._appendOutitemBomList.ForEach(this.ResetBomId);
                this.IsBomListModifyLatest = this.IsBomListModify;
            }

            if (this.IsBomListModify && isBomReadOnly)
            {
                // Any exception thrown by RemoveFromBomList over the backup list is swallowed, so
                // the steps below always run.
                try
                {
                    // Removes the rows appended on the previous call from the kept list first, so
                    // the same rows are not added twice when the current appended list is added
                    // below.
                    this._appendOutitemBomListBackUp.ForEach(this.RemoveFromBomList);
                }
                catch
                {
                }

                // Records the current appended list as the one to remove on the next call.
                this._appendOutitemBomListBackUp = this._appendOutitemBomList;
                if (this._appendOutitemBomList != null)
                {
                    this._outitemBomList.AddRange(this._appendOutitemBomList);
                }

                mapper.OutitemBomList = this._outitemBomList;
            }
            else
            {
                // When the list is not modified, or is not read-only, the calculated list replaces
                // the kept one and the appended rows are added to it.
                this._outitemBomList = mapper.OutitemBomList;
                if (this._appendOutitemBomList != null)
                {
                    this._outitemBomList.AddRange(this._appendOutitemBomList);
                }
            }

            if (this._appendOutitemBomList != null && this._appendOutitemBomList.Count > 0)
            {
                // Tags for the appended rows are added only when the script has a tag that matches
                // IsSecondaryFormulaTag.
                if (scriptInfo.Tags.Any<ScriptTagData>(DesignEditorDlg.IsSecondaryFormulaTag))
                {
                    mapper.OutitemTagList.AddRange(calculator.FillAppendOutitemBomTag(this._appendOutitemBomList, scriptInfo));
                }
            }

            if (scriptInfo.Tags.Any<ScriptTagData>(DesignEditorDlg.IsAuxFrameSquareBarTag))
            {
                // The rows passed here come from the whole merged BOM list filtered by IsAuxBar,
                // so appended aux bars are included as well.
                mapper.OutitemTagList.AddRange(calculator.FillAppendOutitemBomTag2(this._outitemBomList.Where<OutitemBomData>(DesignEditorDlg.IsAuxBar).ToList<OutitemBomData>(), scriptInfo));
            }

            this._outitemGlassList = mapper.OutitemGlassList;
            this._outitemAddonList = mapper.OutitemAddonList;
            this.processStepPriceDatas = mapper.ProcessStepPriceList;
            this.outitemTagDatas = mapper.OutitemTagList;
            this._ccformulavalidList = calculator.CcFormulaValidList;
            // Appended addon and glass rows are added to the lists just taken from the mapper. A
            // null appended list is skipped.
            if (this._appendOutitemAddonList != null)
            {
                this._outitemAddonList.AddRange(this._appendOutitemAddonList);
            }

            if (this._appendOutitemGlassList != null)
            {
                this._outitemGlassList.AddRange(this._appendOutitemGlassList);
            }

            // BOM, addon and glass rows take _currentOrder.id when there is a current order. Price
            // and tag rows take orderInfo.orderId only when it is positive, so with a zero or
            // negative orderId their order_id is left as it was.
            if (this._currentOrder != null)
            {
                foreach (OutitemBomData bom in this._outitemBomList)
                {
                    bom.order_id = this._currentOrder.id;
                }

                foreach (OutitemAddonData addon in this._outitemAddonList)
                {
                    addon.order_id = this._currentOrder.id;
                }

                foreach (OutitemGlassData glass in this._outitemGlassList)
                {
                    glass.order_id = this._currentOrder.id;
                }
            }

            if (orderInfo.orderId > 0)
            {
                foreach (ProcessStepPriceData price in this.processStepPriceDatas)
                {
                    price.order_id = orderInfo.orderId;
                }

                foreach (OutitemTagData tag in this.outitemTagDatas)
                {
                    tag.order_id = orderInfo.orderId;
                }
            }

            LogWriter.LogWrite("FillOuitemMapper2 end");
            return mapper;
        }




        /// <summary>
        /// Each Select*Tool method asks CcCenterService about its function key and selects the
        /// matching canvas tool only when output.Type is 0. Any other Type value leaves the current
        /// tool unchanged.
        /// </summary>
        private async void SelectLouverSashTool()
        {
            CheckFunctionOutput output = await CcCenterService.GetGetCheckFunctionOutput(CenterFunctionKey.LouverSash, false);
            if (output.Type == 0)
            {
                this.m_canvas.CommandSelectDrawTool(LouverSash.MenuName);
            }
        }
        private async void SelectFoldLouverLeafTool()
        {
            CheckFunctionOutput output = await CcCenterService.GetGetCheckFunctionOutput(CenterFunctionKey.FoldLouverLeaf, false);
            if (output.Type == 0)
            {
                this.m_canvas.CommandSelectDrawTool(FoldLouverLeaf.MenuName);
            }
        }
        private async void SelectFoldLeafTool()
        {
            CheckFunctionOutput output = await CcCenterService.GetGetCheckFunctionOutput(CenterFunctionKey.FoldLeaf, false);
            if (output.Type == 0)
            {
                this.m_canvas.CommandSelectDrawTool(FoldLeaf.MenuName);
            }
        }
        private async void SelectFoldScreenLeafTool()
        {
            CheckFunctionOutput output = await CcCenterService.GetGetCheckFunctionOutput(CenterFunctionKey.FoldScreenLeaf, false);
            if (output.Type == 0)
            {
                this.m_canvas.CommandSelectDrawTool(FoldScreenLeaf.MenuName);
            }
        }
        private async void SelectVScreenSashTool()
        {
            CheckFunctionOutput output = await CcCenterService.GetGetCheckFunctionOutput(CenterFunctionKey.VScreenSash, false);
            if (output.Type == 0)
            {
                this.m_canvas.CommandSelectDrawTool(VScreenSash.MenuName);
            }
        }


    }
}
