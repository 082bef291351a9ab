// Stand-in for DevExpress `DevExpress.Utils.Executor`: only the members that the parts call.
using System;
using System.Collections.Generic;

namespace DevExpress.Utils {
    /// <summary>Runs queued actions in order.</summary>
    public partial class Executor {
        public void AddAction(Action action) { action(); }
    }
}
