/*
 * Refreshes the order-info panel after the design canvas changes. It updates the top view and
 * order info, re-points the panel if its frame is no longer on the canvas, and locks width/height
 * editing once the canvas holds any window frame. The order format form is refreshed last.
 */
using CydeTo.MainFrame;
using Newtonsoft.Json.Linq;
using Canvas;
using Canvas.Extension;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Helper;
using CydeTo.Localization;
using DevExpress.Print;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraVerticalGrid.Rows;
using Helper;
using NCalc;
using netDxf;
using NPOI.HSSF.Record.CF;
using NPOI.HSSF.UserModel;
using NPOI.SS.Formula.Functions;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using XWidgets;
using DesignCenter.Output;

namespace DesignCenter.Design
{
    public partial class DesignEditorDlg : MdiBaseModule, ICanvasOwner
    {


        /// <summary>
        /// Callers cannot await this async void method and regain control at the first await that
        /// does not finish synchronously.
        /// </summary>
        private async void RefreshDesignInfo()
        {
            UpdateTopView();
            _updateOrderInfo();
            var infoframe = this.orderInfoControl1.CurrentFrame;
            // A null current frame is left as is; only a frame the canvas no longer lists is
            // replaced.
            if (infoframe != null && !this.m_canvas.WindowFrames.Any(frame => frame == infoframe))
            {
                this.orderInfoControl1.SetFrame(this.m_canvas.WindowFrame);
            }
            // With zero window frames, width and height stay editable.
            if (this.m_canvas.WindowFrames.Count >= 1)
            {
                this.orderInfoControl1.SetWidthHeightEnable(false);
            }
            else
            {
                this.orderInfoControl1.SetWidthHeightEnable(true);
            }
            // This runs last so the form sees the frame and enable state set above.
            await this.orderInfoControl1.RefreshOrderFormatForm();
        }

    }
}
