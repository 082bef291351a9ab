/*
 * Names four tick kinds, the last a measure-unit tick carrying text.
 */
namespace DevExpress.Xpf.ReportDesigner.Native {
	public enum TickType { StandardTick, HalfMeasureUnitTick, MeasureUnitTick, MeasureUnitTextTick }
}
