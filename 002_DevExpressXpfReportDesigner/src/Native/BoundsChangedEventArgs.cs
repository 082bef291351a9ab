/*
 * Event data carrying a map from each element's name and detail path pair to its new bounds
 * rectangle.
 */
using System;
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Xpf.ReportDesigner.Native {
    public class BoundsChangedEventArgs :EventArgs {
        public Dictionary<NameDetailPathPair, Rect> NewBounds { get; private set; }
        public BoundsChangedEventArgs(Dictionary<NameDetailPathPair,Rect> newBounds) {
            NewBounds = newBounds;
        }
    }
}
