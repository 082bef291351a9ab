// Stand-in for DevExpress `DevExpress.Data.WizardFramework.WizardNextPageShowingEventArgs`: only the members that the parts call.
using System;

namespace DevExpress.Data.WizardFramework {
    public partial class WizardNextPageShowingEventArgs<TModel> : EventArgs { }
}
