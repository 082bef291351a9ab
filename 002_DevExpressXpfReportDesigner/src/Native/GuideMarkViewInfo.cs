/*
 * Gives views a single observable list of guide marks, created once in the constructor.
 */
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class GuideMarkViewInfo {
		public ObservableCollection<GuideMark> Source { get; private set; }
		public GuideMarkViewInfo() {
			Source = new ObservableCollection<GuideMark>();
		}
	}
}
