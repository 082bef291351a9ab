// Stand-in for the style-priority flags of a report control: only the members that the parts call.
namespace DevExpress.XtraReports.UI {
    public partial class StylePriority {
        public StylePriority() {
            UseBackColor = UseForeColor = UseBorderColor = UseBorders = UseBorderWidth = UseBorderDashStyle = UseFont = UseTextAlignment = true;
        }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseBorders { get; set; }
        public bool UseBorderWidth { get; set; }
        public bool UseBorderDashStyle { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextAlignment { get; set; }
    }
}
