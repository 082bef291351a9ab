// Stand-in for DevExpress.Xpf.Core.WizardFramework: the wizard window and view, plain WPF types.
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Data.WizardFramework;

namespace DevExpress.Xpf.Core.WizardFramework {
    public class OverlayWindow : Window { }
    public class WizardView : ContentControl, IWizardView {
        public void SetPageContent(object content) { Content = content; }
        public void EnablePrevious(bool enable) { }
        public void EnableNext(bool enable) { }
        public void EnableFinish(bool enable) { }
    }
}
namespace DevExpress.Xpf.Utils.About {
    /// <summary>A licence provider that grants no licence.</summary>
    public class DX_WPF_LicenseProvider : System.ComponentModel.LicenseProvider {
        public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, Type type, object instance, bool allowExceptions) { return null; }
    }
}
