/*
 * Decides whether a field with given type specifics can be bound to a designer element, and
 * whether those specifics are determinate.
 */
using System;
using System.Linq;
using System.Windows;
using DevExpress.Data.Browsing.Design;
namespace DevExpress.Xpf.ReportDesigner.Native {
    public static class FieldListTypeSpecificsHelper {
        static readonly TypeSpecifics[] unbindableTypeSpecifics = new[] { TypeSpecifics.Bag, TypeSpecifics.Key, TypeSpecifics.KeyValue };
        static readonly TypeSpecifics[] indeterminateTypeSpecifics = new[] { TypeSpecifics.Key, TypeSpecifics.KeyValue };
        /// <summary>
        /// Image fields bind only to picture box controls, and Bag, Key and KeyValue never bind;
        /// otherwise the element's client-side bind flag decides, so an Image field on a picture
        /// box with that flag true gives true.
        /// </summary>
        public static bool CanBeBound(this FrameworkElement element, TypeSpecifics specific) {
            string controlType = DesignProperties.GetXRControlTypeName(element);
            if(specific == TypeSpecifics.Image && controlType != XRControlTypeNames.XRPictureBoxTypeName)
                return false;
            return !unbindableTypeSpecifics.Contains(specific) && DesignProperties.GetCanXRBindOnClient(element);
        }
        /// <summary>
        /// Key and KeyValue are indeterminate; Bag counts as determinate even though it cannot be
        /// bound.
        /// </summary>
        public static bool IsDeterminate(TypeSpecifics specific) {
            return !indeterminateTypeSpecifics.Contains(specific);
        }
    }
}
