/*
 * Creates binding proxies from a semicolon-separated string or from a field-list node, and returns
 * null when the input has no usable source.
 */
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Xpf.ReportDesigner.Native;
using System;

namespace DevExpress.XtraReports.Service.Native {
	public static class XRBindingHelper {
		public static XRBindingProxy RestoreFromString(string value) {
			var data = value.Split(new [] { ';' });
			// Exactly one semicolon is required, so "a" or "a;b;c" gives null, and a null string
			// throws.
			if (data.Length != 2)
				return null;
			return new XRBindingProxy {
				DataSource = new DataSourceId(data[0]),
				DataMember = data[1]
			};
		}
		public static XRBindingProxy FromFieldListNode(FieldListNode node) {
			if (node == null || node.TypeSpecifics == DevExpress.Data.Browsing.Design.TypeSpecifics.None || node.DataSource == null)
				return null;
			return new XRBindingProxy {
				DataSource = node.DataSource.Id,
				DataMember = node.DataMember
			};
		}
	}
}
