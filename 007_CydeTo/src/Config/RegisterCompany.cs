/*
 * A DevExpress dialog shows the registration entries it is given as radio options, one per entry.
 * When the user confirms, it asks a RegisterDataHelper to load the registration info for the
 * chosen entry. Helper errors appear in a message box. When the helper reports completion, the
 * dialog closes and raises OnConfigCompleted. The back button closes this dialog and reopens a
 * RegisterNewDlg of the same RegisterType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout.Utils;
using CydeTo.DataTools;
using CydeTo.Properties;

namespace CydeTo.Config
{
    public class RegisterCompany : XtraForm
    { 
        public List<ErpRegisterDto> RegisterList;
        /// <summary>
        /// Kept so the back button can rebuild the previous dialog with the same type.
        /// </summary>
        private RegisterNewDlg.RegisterType type;

        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private SimpleButton sbOk;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private LabelControl labelControl1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private SimpleButton sbBack;
        private DevExpress.XtraLayout.LayoutControlItem lc_free;
        private RadioGroup rgCompany;
        private LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

        public event System.Action OnConfigCompleted;

        public RegisterCompany(List<ErpRegisterDto> erp,RegisterNewDlg.RegisterType registertype)
        {
            this.InitializeComponent();
            base.Icon = Resources.logo;
            this.RegisterList = erp;
            this.type = registertype;
            // Each radio item's value is the entry's id and its caption is the company, so the
            // group's EditValue later holds an id.
            this.RegisterList.ForEach(delegate(ErpRegisterDto l)
                {
                    this.rgCompany.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(l.id, l.company));
                });
        }

        private async void btSave_Click(object sender, EventArgs e)
        {
            // EditValue stays null until the user picks an option, and without this check the
            // parse below would fail.
            if (this.rgCompany.EditValue==null)
            {
                XtraMessageBox.Show("请选择厂家！", Program.Vendor);
                return;
            }
            // Selecting the item added with id 3 gives EditValue 3, which parses to 3 and matches
            // that entry; with duplicate ids, FirstOrDefault takes the first.
            int companyId = int.Parse(this.rgCompany.EditValue.ToString());
            ErpRegisterDto dto = this.RegisterList.FirstOrDefault(delegate(ErpRegisterDto r)
            {
                return r.id == companyId;
            });
            // The helper is local to this click, so handlers attached here do not pile up across
            // clicks.
            RegisterDataHelper helper = new RegisterDataHelper();
            helper.OnErrorOccurred += delegate(string ex)
            {
                XtraMessageBox.Show(ex, Program.Vendor);
            };
            helper.OnLoadDataCompletedNew+= new Action(this.OnRegisterInfoLoaded);
            await helper.GetRegisterInfo(dto);
        }

        private void sbBack_Click(object sender, EventArgs e)
        {
            base.Close();
            // The new dialog is shown with this form's owner, so it opens under the same parent
            // window.
            new RegisterNewDlg(this.type).Show(base.Owner);
        }

        private void OnRegisterInfoLoaded()
        {
            // The dialog closes before the event fires, so subscribers run after it is gone.
            base.Close();
            if (this.OnConfigCompleted != null)
            {
                this.OnConfigCompleted();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// sbOk is the AcceptButton, so Enter triggers the save handler, and the radio group lays
        /// out its options in two columns.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RegisterCompany));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.rgCompany = new RadioGroup();
            this.labelControl2 = new LabelControl();
            this.sbBack = new SimpleButton();
            this.labelControl1 = new LabelControl();
            this.sbOk = new SimpleButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_free = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)this.rgCompany.Properties).BeginInit();
            ((ISupportInitialize)this.layoutControlGroup1).BeginInit();
            ((ISupportInitialize)this.layoutControlItem4).BeginInit();
            ((ISupportInitialize)this.emptySpaceItem1).BeginInit();
            ((ISupportInitialize)this.emptySpaceItem2).BeginInit();
            ((ISupportInitialize)this.layoutControlItem1).BeginInit();
            ((ISupportInitialize)this.emptySpaceItem3).BeginInit();
            ((ISupportInitialize)this.lc_free).BeginInit();
            ((ISupportInitialize)this.layoutControlItem3).BeginInit();
            ((ISupportInitialize)this.layoutControlItem7).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.BackColor = Color.White;
            this.layoutControl1.Controls.Add(this.rgCompany);
            this.layoutControl1.Controls.Add(this.labelControl2);
            this.layoutControl1.Controls.Add(this.sbBack);
            this.layoutControl1.Controls.Add(this.labelControl1);
            this.layoutControl1.Controls.Add(this.sbOk);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(482, 33, 354, 389);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(542, 359);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // rgCompany
            // 
            this.rgCompany.Location = new Point(12, 92);
            this.rgCompany.Name = "rgCompany";
            this.rgCompany.Properties.Appearance.BackColor = Color.Transparent;
            this.rgCompany.Properties.Appearance.Font = new Font("Microsoft YaHei", 12f, FontStyle.Bold);
            this.rgCompany.Properties.Appearance.Options.UseBackColor = true;
            this.rgCompany.Properties.Appearance.Options.UseFont = true;
            this.rgCompany.Properties.Columns = 2;
            this.rgCompany.Size = new Size(518, 92);
            this.rgCompany.StyleController = this.layoutControl1;
            this.rgCompany.TabIndex = 13;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new Font("Microsoft YaHei", 11f);
            this.labelControl2.Location = new Point(12, 68);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(150, 20);
            this.labelControl2.StyleController = this.layoutControl1;
            this.labelControl2.TabIndex = 12;
            this.labelControl2.Text = "请选择厂家注册信息：";
            // 
            // sbBack
            // 
            this.sbBack.Appearance.Font = new Font("Microsoft YaHei", 10f, FontStyle.Bold);
            this.sbBack.Appearance.Options.UseFont = true;
            this.sbBack.Image = (Image)resources.GetObject("sbBack.Image");
            this.sbBack.Location = new Point(12, 321);
            this.sbBack.Name = "sbBack";
            this.sbBack.Size = new Size(93, 24);
            this.sbBack.StyleController = this.layoutControl1;
            this.sbBack.TabIndex = 11;
            this.sbBack.Text = "上一步";
            this.sbBack.Click += new EventHandler(this.sbBack_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new Font("Microsoft YaHei", 15f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.labelControl1.Location = new Point(181, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(180, 27);
            this.labelControl1.StyleController = this.layoutControl1;
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "！确认厂家认证信息";
            // 
            // sbOk
            // 
            this.sbOk.Appearance.Font = new Font("Microsoft YaHei", 10f, FontStyle.Bold);
            this.sbOk.Appearance.Options.UseFont = true;
            this.sbOk.Image = (Image)resources.GetObject("sbOk.Image");
            this.sbOk.Location = new Point(429, 321);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new Size(101, 26);
            this.sbOk.StyleController = this.layoutControl1;
            this.sbOk.TabIndex = 7;
            this.sbOk.Text = "登录";
            this.sbOk.Click += new EventHandler(this.btSave_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem4,
                this.emptySpaceItem1,
                this.emptySpaceItem2,
                this.layoutControlItem1,
                this.emptySpaceItem3,
                this.lc_free,
                this.layoutControlItem3,
                this.layoutControlItem7});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(542, 359);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.sbOk;
            this.layoutControlItem4.Location = new Point(417, 309);
            this.layoutControlItem4.MinSize = new Size(60, 30);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(105, 30);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(97, 309);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(320, 30);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new Point(0, 176);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(522, 133);
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.labelControl1;
            this.layoutControlItem1.ControlAlignment = ContentAlignment.MiddleCenter;
            this.layoutControlItem1.ImageAlignment = ContentAlignment.MiddleCenter;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(522, 31);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new Point(0, 31);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new Size(522, 25);
            this.emptySpaceItem3.TextSize = new Size(0, 0);
            // 
            // lc_free
            // 
            this.lc_free.Control = this.sbBack;
            this.lc_free.Location = new Point(0, 309);
            this.lc_free.MaxSize = new Size(97, 28);
            this.lc_free.MinSize = new Size(97, 28);
            this.lc_free.Name = "lc_free";
            this.lc_free.Size = new Size(97, 30);
            this.lc_free.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_free.TextSize = new Size(0, 0);
            this.lc_free.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.labelControl2;
            this.layoutControlItem3.Location = new Point(0, 56);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(522, 24);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.rgCompany;
            this.layoutControlItem7.Location = new Point(0, 80);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(522, 96);
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // RegisterCompany
            // 
            this.AcceptButton = this.sbOk;
            this.AutoScaleDimensions = new SizeF(7f, 14f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(542, 359);
            this.Controls.Add(this.layoutControl1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "RegisterCompany";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "示例软件认证";
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)this.rgCompany.Properties).EndInit();
            ((ISupportInitialize)this.layoutControlGroup1).EndInit();
            ((ISupportInitialize)this.layoutControlItem4).EndInit();
            ((ISupportInitialize)this.emptySpaceItem1).EndInit();
            ((ISupportInitialize)this.emptySpaceItem2).EndInit();
            ((ISupportInitialize)this.layoutControlItem1).EndInit();
            ((ISupportInitialize)this.emptySpaceItem3).EndInit();
            ((ISupportInitialize)this.lc_free).EndInit();
            ((ISupportInitialize)this.layoutControlItem3).EndInit();
            ((ISupportInitialize)this.layoutControlItem7).EndInit();
            this.ResumeLayout(false);
        }
    }
}
