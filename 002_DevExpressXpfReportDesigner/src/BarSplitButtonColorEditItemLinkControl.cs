using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.ReportDesigner {
	/// <summary>
	/// The control of a colour split button link: it shows the chosen colour and closes the colour popup.
	/// </summary>
	public class BarSplitButtonColorEditItemLinkControl : BarSplitButtonItemLinkControl {
		public BarSplitButtonColorEditItemLinkControl(BarSplitButtonColorEditItemLink link) : base(link) { }
		public void UpdateColorIndicatorAndClosePopup() {
			UpdateActualProperties();
			ClosePopup();
		}
	}
}
