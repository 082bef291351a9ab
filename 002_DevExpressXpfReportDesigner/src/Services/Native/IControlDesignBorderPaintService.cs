/*
 * Repaints or erases every control design border in a single call.
 */
namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface IControlDesignBorderPaintService {
		void RepaintAll();
		void EraseAll();
	}
}
