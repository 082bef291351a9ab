/*
 * Shows a dialog where the user edits a screen leaf's width as an arithmetic expression, and
 * passes the result to OnFixedWidthDetermined subscribers. The constructor fills the text box with
 * the leaf's current width. On OK, the expression is evaluated through DataTable.Compute. The
 * reset link switches the dialog to report 0 instead. The event fires only when the reported
 * value, formatted to two decimals, differs from the current width; either way the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Canvas.MyDrawTools;
using Canvas.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;

namespace Canvas.UiTools
{
    public class FoldScreenLeafWidthPropertyEditor : XtraForm
    {
        private Action<double> _onFixedWidthDetermined;
        private ScreenLeaf currentScreenLeafWindow;
        /// <summary>
        /// Stays true until the reset link is clicked; after that, OK reports 0 whatever the text
        /// box holds.
        /// </summary>
        private bool isFixed = true;
        /// <summary>
        /// Serves only as an expression evaluator for the typed text; no rows or columns are added.
        /// </summary>
        public DataTable dt = new DataTable();

        public event Action<double> OnFixedWidthDetermined
        {
            add => this._onFixedWidthDetermined = (Action<double>) Delegate.Combine((Delegate) this._onFixedWidthDetermined, (Delegate) value);
            remove => this._onFixedWidthDetermined = (Action<double>) Delegate.Remove((Delegate) this._onFixedWidthDetermined, (Delegate) value);
        }

        public FoldScreenLeafWidthPropertyEditor(ScreenLeaf screenLeaf)
        {
            this.InitializeComponent();
            this.Icon = Resources.logo;
            this.teWidth.Text = screenLeaf.ActualWidth.ToString("0.##");
            this.currentScreenLeafWindow = screenLeaf;
        }

        private void sbOK_Click(object sender, EventArgs e)
        {
            double enteredWidth = this.currentScreenLeafWindow.ActualWidth;
            try
            {
                // Empty text gives 0; "100*2+0.5" evaluates to 200.5. On a parse or evaluation
                // error the message is shown and the current width is kept, so with isFixed the
                // comparison below matches and the dialog closes silently.
                enteredWidth = string.IsNullOrEmpty(this.teWidth.Text) ? 0.0 : double.Parse(Convert.ToString(this.dt.Compute(this.teWidth.Text, string.Empty)));
            }
            catch (Exception)
            {
                XtraMessageBox.Show("参数有误，请重新输入！");
            }
            double reportedWidth = !this.isFixed ? 0.0 : enteredWidth;
            // Comparing two-decimal strings makes 120.001 and 120.004 both "120", so such tiny
            // differences close without raising the event.
            if (this.currentScreenLeafWindow.ActualWidth.ToString("0.##") == reportedWidth.ToString("0.##"))
            {
                this.Close();
            }
            else
            {
                if (this._onFixedWidthDetermined != null)
                    this._onFixedWidthDetermined(reportedWidth);
                this.Close();
            }
        }

        private void linkSetDefault_Click(object sender, EventArgs e)
        {
            this.isFixed = false;
            this.teWidth.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (FoldScreenLeafWidthPropertyEditor));
            this.layoutControl1 = new LayoutControl();
            this.teWidth = new TextEdit();
            this.linkSetDefault = new HyperlinkLabelControl();
            this.sbCancel = new SimpleButton();
            this.sbOK = new SimpleButton();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControl1.BeginInit();
            this.layoutControl1.SuspendLayout();
            this.teWidth.Properties.BeginInit();
            this.layoutControlGroup1.BeginInit();
            this.emptySpaceItem1.BeginInit();
            this.layoutControlItem4.BeginInit();
            this.layoutControlItem3.BeginInit();
            this.emptySpaceItem2.BeginInit();
            this.layoutControlItem6.BeginInit();
            this.layoutControlItem2.BeginInit();
            this.SuspendLayout();
            this.layoutControl1.Controls.Add((Control) this.teWidth);
            this.layoutControl1.Controls.Add((Control) this.linkSetDefault);
            this.layoutControl1.Controls.Add((Control) this.sbCancel);
            this.layoutControl1.Controls.Add((Control) this.sbOK);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(420, 65, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(362, 126);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            this.teWidth.Location = new Point(75, 12);
            this.teWidth.Name = "teWidth";
            this.teWidth.Properties.Mask.EditMask = "[0-9\\+\\-\\*\\/\\.\\(\\)]+";
            this.teWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.teWidth.Size = new Size(275, 20);
            this.teWidth.StyleController = (IStyleController) this.layoutControl1;
            this.teWidth.TabIndex = 11;
            this.linkSetDefault.Cursor = Cursors.Hand;
            this.linkSetDefault.Location = new Point(12, 92);
            this.linkSetDefault.Name = "linkSetDefault";
            this.linkSetDefault.Size = new Size(72, 14);
            this.linkSetDefault.StyleController = (IStyleController) this.layoutControl1;
            this.linkSetDefault.TabIndex = 10;
            this.linkSetDefault.Text = "恢复默认方式";
            this.linkSetDefault.Click += new EventHandler(this.linkSetDefault_Click);
            this.sbCancel.DialogResult = DialogResult.Cancel;
            this.sbCancel.Image = (Image) componentResourceManager.GetObject("sbCancel.Image");
            this.sbCancel.Location = new Point(280, 92);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new Size(70, 22);
            this.sbCancel.StyleController = (IStyleController) this.layoutControl1;
            this.sbCancel.TabIndex = 7;
            this.sbCancel.Text = "取消";
            this.sbOK.DialogResult = DialogResult.OK;
            this.sbOK.Image = (Image) componentResourceManager.GetObject("sbOK.Image");
            this.sbOK.Location = new Point(203, 92);
            this.sbOK.Name = "sbOK";
            this.sbOK.Size = new Size(73, 22);
            this.sbOK.StyleController = (IStyleController) this.layoutControl1;
            this.sbOK.TabIndex = 6;
            this.sbOK.Text = "确定";
            this.sbOK.Click += new EventHandler(this.sbOK_Click);
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[6]
            {
                (BaseLayoutItem) this.emptySpaceItem1,
                (BaseLayoutItem) this.layoutControlItem4,
                (BaseLayoutItem) this.layoutControlItem3,
                (BaseLayoutItem) this.emptySpaceItem2,
                (BaseLayoutItem) this.layoutControlItem6,
                (BaseLayoutItem) this.layoutControlItem2
            });
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(362, 126);
            this.layoutControlGroup1.TextVisible = false;
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(342, 56);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            this.layoutControlItem4.Control = (Control) this.sbCancel;
            this.layoutControlItem4.Location = new Point(268, 80);
            this.layoutControlItem4.MaxSize = new Size(74, 26);
            this.layoutControlItem4.MinSize = new Size(74, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(74, 26);
            this.layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem3.Control = (Control) this.sbOK;
            this.layoutControlItem3.Location = new Point(191, 80);
            this.layoutControlItem3.MaxSize = new Size(77, 26);
            this.layoutControlItem3.MinSize = new Size(77, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(77, 26);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new Point(76, 80);
            this.emptySpaceItem2.MinSize = new Size(104, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(115, 26);
            this.emptySpaceItem2.SizeConstraintsType = SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            this.layoutControlItem6.Control = (Control) this.linkSetDefault;
            this.layoutControlItem6.Location = new Point(0, 80);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(76, 26);
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem2.Control = (Control) this.teWidth;
            this.layoutControlItem2.Location = new Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(342, 24);
            this.layoutControlItem2.Text = "窗扇大小：";
            this.layoutControlItem2.TextSize = new Size(60, 14);
            this.AcceptButton = (IButtonControl) this.sbOK;
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = (IButtonControl) this.sbCancel;
            this.ClientSize = new Size(362, 126);
            this.Controls.Add((Control) this.layoutControl1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "FoldScreenLeafWidthPropertyEditor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "窗扇属性";
            this.layoutControl1.EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.teWidth.Properties.EndInit();
            this.layoutControlGroup1.EndInit();
            this.emptySpaceItem1.EndInit();
            this.layoutControlItem4.EndInit();
            this.layoutControlItem3.EndInit();
            this.emptySpaceItem2.EndInit();
            this.layoutControlItem6.EndInit();
            this.layoutControlItem2.EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private SimpleButton sbCancel;
        private SimpleButton sbOK;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem3;
        private EmptySpaceItem emptySpaceItem2;
        private HyperlinkLabelControl linkSetDefault;
        private LayoutControlItem layoutControlItem6;
        private TextEdit teWidth;
        private LayoutControlItem layoutControlItem2;
    }
}
