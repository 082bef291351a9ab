namespace DevExpress.Xpf.ReportDesigner.Native {
	/// <summary>
	/// The control type names that the service writes into a page's XRControlTypeName property.
	/// </summary>
	public static class XRControlTypeNames {
		public const string XRLineTypeName = "DevExpress.XtraReports.UI.XRLine";
		public const string XRShapeTypeName = "DevExpress.XtraReports.UI.XRShape";
		public const string XRPictureBoxTypeName = "DevExpress.XtraReports.UI.XRPictureBox";
	}
}
