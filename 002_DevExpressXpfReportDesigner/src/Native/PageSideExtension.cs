/*
 * Tests whether a PageSide flag combination includes a given side by masking with that side and
 * comparing the result with None.
 */
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public static class PageSideExtension {
		public static bool ContainsRightSide(this PageSide pageSides) {
			// For example, Right|Bottom masked with Right gives Right, which is not None, so the
			// result is true.
			return !((pageSides & PageSide.Right) == PageSide.None);
		}
		public static bool ContainsLeftSide(this PageSide pageSides) {
			return !((pageSides & PageSide.Left) == PageSide.None);
		}
		public static bool ContainsTopSide(this PageSide pageSides) {
			return !((pageSides & PageSide.Top) == PageSide.None);
		}
		public static bool ContainsBottomSide(this PageSide pageSides) {
			return !((pageSides & PageSide.Bottom) == PageSide.None);
		}
	}
}
