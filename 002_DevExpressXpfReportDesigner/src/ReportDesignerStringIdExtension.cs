/*
 * A XAML markup extension that resolves its StringId through ReportDesignerLocalizer and supplies
 * the localized string.
 */
using DevExpress.Utils.Localization;
using DevExpress.Xpf.Core.Native;
using System;
using System.Text;
using System.Windows.Markup;

namespace DevExpress.Xpf.ReportDesigner {
    public class ReportDesignerStringIdExtension : MarkupExtension {
        public ReportDesignerStringId StringId { get; set; }
        public ReportDesignerStringIdExtension() { }

        public override object ProvideValue(IServiceProvider serviceProvider) {
            return ReportDesignerLocalizer.GetString(this.StringId);
        }
    }
}
