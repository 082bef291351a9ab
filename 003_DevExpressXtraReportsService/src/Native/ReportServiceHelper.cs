using System;
using System.Collections.Generic;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Service.Native {
    static class ReportServiceHelper {
        /// <summary>
        /// The type name without its "XR" prefix, lower-cased first, with the smallest number from 1
        /// that no control of the report, nor any of newControls and their children, is named with:
        /// XRLabel gives "label1", then "label2".
        /// </summary>
        public static string MakeUniqueName(Type controlType, XtraReport report, params XRControl[] newControls) {
            string baseName = controlType.Name.StartsWith("XR") ? controlType.Name.Substring(2) : controlType.Name;
            baseName = char.ToLowerInvariant(baseName[0]) + baseName.Substring(1);
            HashSet<string> names = new HashSet<string> { report.Name };
            List<XRControl> roots = new List<XRControl>(report.Bands);
            roots.AddRange(newControls);
            NestedComponentEnumerator en = new NestedComponentEnumerator(roots);
            while(en.MoveNext())
                names.Add(en.Current.Name);
            for(int i = 1; ; i++) {
                if(!names.Contains(baseName + i))
                    return baseName + i;
            }
        }
    }
}
