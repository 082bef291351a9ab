/*
 * A background page-build strategy that runs each BeginInvoke callback immediately on the calling
 * thread and raises Tick only when DoTick is called, so the owner decides when build steps
 * advance.
 */
using DevExpress.Utils;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
using System;
namespace DevExpress.XtraReports.Service.Native {
    public class WebBackgroundPageBuildEngineStrategy : BackgroundPageBuildEngineStrategy {
        event EventHandler TickEvent;
        public override event EventHandler Tick {
            add { TickEvent += value; }
            remove { TickEvent -= value; }
        }
        public virtual void DoTick() {
            if (TickEvent != null)
                TickEvent(this, EventArgs.Empty);
        }
        /// <summary>
        /// The method runs synchronously before BeginInvoke returns; nothing is queued.
        /// </summary>
        public override void BeginInvoke(Action0 method) {
            method();
        }
    }
}
