/*
 * A split-button bar item link whose controls are BarSplitButtonColorEditItemLinkControl
 * instances, both through the static registration with the default control creator and through the
 * CreateBarItemLinkControl override.
 */
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.ReportDesigner {
	public class BarSplitButtonColorEditItemLink : BarSplitButtonItemLink {
		static CreateObjectMethod<BarItemLinkControlBase> createControlMethod;
		static BarSplitButtonColorEditItemLink() {
			BarItemLinkControlCreator.Default.RegisterObject(
				typeof(BarSplitButtonColorEditItemLink), typeof(BarSplitButtonColorEditItemLinkControl),
				delegate(object link) { return new BarSplitButtonColorEditItemLinkControl((BarSplitButtonColorEditItemLink)link); });
		}

		protected override BarItemLinkControlBase CreateBarItemLinkControl() {
			return new BarSplitButtonColorEditItemLinkControl(this);
		}
		/// <summary>
		/// Visits every link info; where the control is the color-edit control, it refreshes the
		/// color indicator and closes the popup, and other controls are skipped.
		/// </summary>
		protected internal virtual void UpdateLinkControl() {
			foreach (BarItemLinkInfo info in LinkInfos) {
				var result = info.LinkControl as BarSplitButtonColorEditItemLinkControl;
				if (result != null)
					result.UpdateColorIndicatorAndClosePopup();
			}
		}
	}
}
