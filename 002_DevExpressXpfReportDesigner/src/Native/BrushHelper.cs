/*
 * Builds and adjusts repeating hatch brushes and converts colors between WPF Color and packed ARGB
 * integers through DXColor.
 */
using System;
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Utils;
namespace DevExpress.Xpf.ReportDesigner.Native {
    public static class BrushHelper {
        /// <summary>
        /// Stops at 0 and thickness/step carry the color, and stops from that same offset to 1 are
        /// transparent, giving a hard edge that repeats every hatchStep in absolute units. For
        /// example, step 4 and thickness 1 give a color band at 0–0.25. Horizontal orientation runs
        /// the gradient along y, so the stripes lie horizontally.
        /// </summary>
        public static Brush CreateHatchBrush(Orientation orientation, double hatchStep, double hatchThickness, Color hatchColor) {
            // A thickness larger than the step would push the offset past 1.
            if(hatchThickness > hatchStep)
                throw new ArgumentException();
            LinearGradientBrush gradientBrush = new LinearGradientBrush {
                MappingMode = BrushMappingMode.Absolute,
                SpreadMethod = GradientSpreadMethod.Repeat
            };
            gradientBrush.StartPoint = new Point(0, 0);
            gradientBrush.EndPoint = orientation == Orientation.Horizontal ? new Point(0, hatchStep) : new Point(hatchStep, 0);
            GradientStop stop = new GradientStop {
                Color = hatchColor
            };
            gradientBrush.GradientStops.Add(stop);
            double stopOffset = hatchThickness / hatchStep;
            stop = new GradientStop {
                Color = hatchColor,
                Offset = stopOffset
            };
            gradientBrush.GradientStops.Add(stop);

            stop = new GradientStop {
                Color = System.Windows.Media.Colors.Transparent,
                Offset = stopOffset
            };
            gradientBrush.GradientStops.Add(stop);

            stop = new GradientStop {
                Color = System.Windows.Media.Colors.Transparent,
                Offset = 1
            };
            gradientBrush.GradientStops.Add(stop);
            return gradientBrush;
        }

        public static void ApplyHatchThickness(Brush brush, double hatchStep, double newThickness) {
            // Relies on the stop order from CreateHatchBrush: stops 1 and 2 form the hard edge and
            // are moved together. Any brush that is not a LinearGradientBrush throws.
            GradientStopCollection stops = ((LinearGradientBrush)brush).GradientStops;
            double stopOffset = newThickness / hatchStep;
            GradientStop stop = stops[1];
            stop.Offset = stopOffset;
            stop = stops[2];
            stop.Offset = stopOffset;
        }
        public static System.Windows.Media.Color ValueToColor(int value) {
            // Unpacks the ARGB integer through DXColor and copies its channels into a WPF color.
            System.Drawing.Color dxColor = DXColor.FromArgb(value);
            return System.Windows.Media.Color.FromArgb(dxColor.A, dxColor.R, dxColor.G, dxColor.B);
        }
        public static int ColorToValue(System.Windows.Media.Color color) {
            // Packs the WPF color's channels back into an ARGB integer, the reverse of
            // ValueToColor.
            System.Drawing.Color dxColor = DXColor.FromArgb(color.A, color.R, color.G, color.B);
            return DXColor.ToArgb(dxColor);
        }
    }
}
