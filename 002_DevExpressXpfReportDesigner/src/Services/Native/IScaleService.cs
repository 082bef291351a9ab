/*
 * Holds the measure unit, margins and workspace size, the last two in pixels.
 */
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public enum MeasureUnit {
		Cm,
		Inch
	}

	public interface IScaleService {
		MeasureUnit MeasureUnit { get; set; }
		Thickness MarginInPixels { get; set; }
		Size WorkspaceSizeInPixels { get; set; }
	}
}
