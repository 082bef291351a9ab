// Stand-in for the report control base (its layout and rendering are not rebuilt): only the members that the parts call.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraPrinting;
namespace DevExpress.XtraReports.UI {
    public partial class XRControl : Component {
        internal XRControl parent;
        XRControlCollection controls;
        XRBindingCollection dataBindings;
        RectangleF bounds;
        public XRControl() {
            StylePriority = new StylePriority();
            BackColor = Color.Transparent;
            ForeColor = Color.Black;
            BorderColor = Color.Black;
            BorderWidth = 1f;
        }
        public string Name { get; set; }
        public virtual string Text { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public BorderSide Borders { get; set; }
        public float BorderWidth { get; set; }
        public BorderDashStyle BorderDashStyle { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public Font Font { get; set; }
        public StylePriority StylePriority { get; private set; }
        public bool IsDisposed { get; private set; }
        public XRControlCollection Controls { get { return controls ?? (controls = new XRControlCollection(this)); } }
        public XRBindingCollection DataBindings { get { return dataBindings ?? (dataBindings = new XRBindingCollection()); } }
        public XRControl Parent {
            get { return parent; }
            set {
                if(parent == value) return;
                if(parent != null) parent.Controls.Remove(this);
                if(value != null) value.Controls.Add(this);
            }
        }
        public RectangleF BoundsF { get { return bounds; } set { bounds = value; } }
        public PointF LocationF { get { return bounds.Location; } set { bounds.Location = value; } }
        public SizeF SizeF { get { return bounds.Size; } set { bounds.Size = value; } }
        public float WidthF { get { return bounds.Width; } set { bounds.Width = value; } }
        public float HeightF { get { return bounds.Height; } set { bounds.Height = value; } }
        public float LeftF { get { return bounds.Left; } }
        public float RightF { get { return bounds.Right; } }
        public float BottomF { get { return bounds.Bottom; } }
        public XtraReport RootReport {
            get {
                XRControl control = this;
                while(control.parent != null) control = control.parent;
                return control as XtraReport;
            }
        }
        public Band Band {
            get {
                XRControl control = this;
                while(control != null && !(control is Band)) control = control.parent;
                return (Band)control;
            }
        }
        public Font GetEffectiveFont() {
            for(XRControl control = this; control != null; control = control.parent)
                if(control.Font != null) return control.Font;
            return new Font("Times New Roman", 9.75f);
        }
        public XRControl FindControl(string name, bool ignoreCase) {
            if(name == null) return null;
            foreach(XRControl control in Controls) {
                if(string.Equals(control.Name, name, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal))
                    return control;
                XRControl nested = control.FindControl(name, ignoreCase);
                if(nested != null) return nested;
            }
            return null;
        }
        public void BringToFront() {
            XRControl owner = parent;
            if(owner == null) return;
            owner.Controls.Remove(this);
            owner.Controls.Insert(0, this);
        }
        public void SendToBack() {
            XRControl owner = parent;
            if(owner == null) return;
            owner.Controls.Remove(this);
            owner.Controls.Add(this);
        }
        protected override void Dispose(bool disposing) {
            if(disposing && !IsDisposed) {
                IsDisposed = true;
                foreach(XRControl control in new List<XRControl>(Controls)) control.Dispose();
                Parent = null;
            }
            base.Dispose(disposing);
        }
    }
}
