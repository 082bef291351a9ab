/*
 * Reads the custom properties attached to a designer element. They are stored as a
 * DataContract-serialized Dictionary<string, object> in a string design property and are read back
 * with one lazily created serializer that knows the service's known types.
 */
using DevExpress.Printing;
using DevExpress.Utils;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Windows;
using DevExpress.Xpf.Printing;

namespace DevExpress.Xpf.ReportDesigner.Native {
	static class XRControlCustomPropertiesProvider {
		static DataContractSerializer xrControlCustomPropertiesSerializer;
		static DataContractSerializer XRControlCustomPropertiesSerializer {
			get {
				if(xrControlCustomPropertiesSerializer == null) {
					xrControlCustomPropertiesSerializer = new DataContractSerializer(typeof(Dictionary<string, object>), ServiceKnownTypeProvider.GetKnownTypes(null));
				}
				return xrControlCustomPropertiesSerializer;
			}
		}
		public static IDictionary<string, object> GetProperties(FrameworkElement target) {
			Guard.ArgumentNotNull(target, "target");
			var serializedProperties = DesignProperties.GetXRControlCustomProperties(target);
			// An unset or empty property gives a shared empty read-only dictionary instead of
			// null.
			if(string.IsNullOrEmpty(serializedProperties)) return EmptyReadonlyDictionary<string, object>.Instance;
			using(var ms = new MemoryStream(Encoding.UTF8.GetBytes(serializedProperties))) {
				// If the payload turns out to be another type, the as cast returns null instead of
				// throwing.
				return XRControlCustomPropertiesSerializer.ReadObject(ms) as IDictionary<string, object>;
			}
		}
	}
}
