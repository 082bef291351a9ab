// Stand-in for the page-build strategy (the page builder is a renderer, not rebuilt): only the members that the parts call.
using System;
using DevExpress.Utils;
namespace DevExpress.XtraPrinting.Native {
    public partial class BackgroundPageBuildEngineStrategy {
        public virtual event EventHandler Tick;
        public virtual void BeginInvoke(Action0 method) {
            method();
        }
    }
}
