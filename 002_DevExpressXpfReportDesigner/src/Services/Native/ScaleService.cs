/*
 * Builds and maintains the tick marks of a measuring ruler in viewInfo.Source, in inches with 4
 * ticks per unit or centimetres with 10. Setting the unit, the margins or the workspace pixel size
 * calls UpdateTicks. UpdateTicks either rebuilds the whole list through DrawTicks or adjusts it in
 * place. In place, it repositions ticks, swaps labelled and unlabelled unit ticks when label text
 * stops or starts fitting, and trims or appends ticks at the high end. Tick spacing comes from the
 * zoomed workspace size, and maxIndex records the highest index in the list so incremental updates
 * know where to cut or extend.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Utils;
using DevExpress.Xpf.ReportDesigner.Native;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
    public class ScaleService : IScaleService {
        /// <summary>
        /// Single reusable text block used by MeasureText; each call overwrites its text and font
        /// size before measuring.
        /// </summary>
        readonly TextBlock measuringTextBlock = new TextBlock();
        readonly ScaleViewInfo viewInfo;
        readonly IZoomFactorProvider zoomFactorProvider;
        MeasureUnit measureUnit;
        /// <summary>
        /// Holds the margin already multiplied by the zoom factor, so the getter returns the scaled
        /// value rather than the one that was assigned.
        /// </summary>
        Thickness marginInPixels;
        Size workspaceSizeInPixels;
        /// <summary>
        /// Highest tick index currently in viewInfo.Source; DrawTicks sets it, and
        /// DeleteRedundantTicks and AddMissingTicks move it one step per tick.
        /// </summary>
        int maxIndex;

        public ScaleService(ScaleViewInfo viewInfo, IZoomFactorProvider zoomFactorProvider) {
            this.viewInfo = viewInfo;

            Guard.ArgumentNotNull(zoomFactorProvider, "zoomFactorProvider");
            this.zoomFactorProvider = zoomFactorProvider;

            measureUnit = MeasureUnit.Inch;
            marginInPixels = new Thickness(0);
            workspaceSizeInPixels = new Size();
        }

        public MeasureUnit MeasureUnit {
            get { return measureUnit; }
            set {
                if(measureUnit == value)
                    return;

                measureUnit = value;
                // Clearing first makes UpdateTicks take its full-rebuild path, since ticks built
                // for the old unit have the wrong spacing, count per unit and labels.
                viewInfo.Source.Clear();
                UpdateTicks();
            }
        }

        public Thickness MarginInPixels {
            get { return marginInPixels; }
            set {
                // Each side is scaled by the zoom factor in effect at assignment before it is
                // compared and stored; at zoom 2 a left margin of 10 is stored as 20.
                var thickness = new Thickness(
                    value.Left * zoomFactorProvider.ZoomFactor,
                    value.Top * zoomFactorProvider.ZoomFactor,
                    value.Right * zoomFactorProvider.ZoomFactor,
                    value.Bottom * zoomFactorProvider.ZoomFactor);
                if(marginInPixels == thickness)
                    return;

                marginInPixels = thickness;
                UpdateTicks();
            }
        }

        public Size WorkspaceSizeInPixels {
            get { return workspaceSizeInPixels; }
            set {
                if(workspaceSizeInPixels == value)
                    return;

                workspaceSizeInPixels = value;
                UpdateTicks();
            }
        }

        /// <summary>
        /// Converts the unscaled pixel size into centimetres when the unit is Cm and into inches
        /// for any other unit.
        /// </summary>
        public Size WorkspaceSize {
            get {
                var x = 0D;
                var y = 0D;

                if(MeasureUnit == MeasureUnit.Cm) {
                    x = ConvertHelper.DeviceIndependentPixelToCm(WorkspaceSizeInPixels.Width);
                    y = ConvertHelper.DeviceIndependentPixelToCm(WorkspaceSizeInPixels.Height);
                } else {
                    x = ConvertHelper.DeviceIndependentPixelToInch(WorkspaceSizeInPixels.Width);
                    y = ConvertHelper.DeviceIndependentPixelToInch(WorkspaceSizeInPixels.Height);
                }

                return new Size(x, y);
            }
        }

        /// <summary>
        /// Pixels per centimetre or inch at the current zoom, obtained from ConvertHelper given the
        /// size in units and the zoomed pixel size.
        /// </summary>
        double PixelsPerMeasureUnit => ConvertHelper.PixelsPerMeasureUnit(WorkspaceSize,
            new Size(
                WorkspaceSizeInPixels.Width * zoomFactorProvider.ZoomFactor,
                WorkspaceSizeInPixels.Height * zoomFactorProvider.ZoomFactor));

        /// <summary>
        /// Pixel distance between neighbouring ticks; if PixelsPerMeasureUnit is 96, ticks are 24
        /// apart in inch mode and 9.6 apart in cm mode.
        /// </summary>
        double TickOffset => PixelsPerMeasureUnit / TickCountInOneMeasureUnit;

        int TickCountInOneMeasureUnit {
            get { return MeasureUnit == MeasureUnit.Cm ? 10 : 4; }
        }

        /// <summary>
        /// Full rebuild: empties the list and creates ticks 0 through the maximum index, so it ends
        /// up holding maxIndex + 1 ticks.
        /// </summary>
        void DrawTicks() {
            viewInfo.Source.Clear();

            maxIndex = GetMaxPossibleIndex();
            for(int i = 0; i <= maxIndex; i++) {
                var tick = GetTick(i);
                viewInfo.Source.Add(tick);
            }
        }

        Tick GetTick(int index) {
            var tick = new Tick {
                Index = index,
                Visibility = Visibility.Visible
            };

            // In inch mode index 8 is a whole-unit tick labelled "2", index 6 a half-unit tick as
            // a multiple of 2, and index 5 a standard tick; in cm mode half units are multiples of
            // 5.
            if(Math.Abs(index) % TickCountInOneMeasureUnit == 0) {
                var text = (Math.Abs(index) / TickCountInOneMeasureUnit).ToString();
                var fontSize = ScaleViewInfo.FontSize;
                var size = MeasureText(text, fontSize);
                // The label is dropped when it is at least two tick spacings tall or wide, so text
                // does not crowd its neighbours; the tick then becomes a plain MeasureUnitTick.
                if(size.Height >= 2 * TickOffset || size.Width >= 2 * TickOffset)
                    tick.TickType = TickType.MeasureUnitTick;
                else {
                    tick.TickType = TickType.MeasureUnitTextTick;
                    tick.Text = text;
                    tick.FontSize = fontSize;
                }
            } else if(Math.Abs(index) % (TickCountInOneMeasureUnit / 2) == 0)
                tick.TickType = TickType.HalfMeasureUnitTick;
            else {
                tick.TickType = TickType.StandardTick;
                // Minor ticks stay in the list in cm mode but are collapsed, so only half and
                // whole centimetres are visible.
                if(MeasureUnit == MeasureUnit.Cm)
                    tick.Visibility = Visibility.Collapsed;
            }

            tick.OffsetX = CalcOffsetX(tick);
            tick.OffsetY = CalcOffsetY(tick);

            return tick;
        }

        void UpdateTicks() {
            // A zero width or height leaves nothing to draw, so the ruler is emptied.
            if(WorkspaceSizeInPixels.Width == 0 || WorkspaceSizeInPixels.Height == 0) {
                viewInfo.Source.Clear();
                return;
            }

            // An empty list, as after a unit change, is rebuilt from scratch instead of patched.
            if(viewInfo.Source.Count == 0) {
                DrawTicks();
                return;
            }

            var shouldChangeMeasureUnitTicks = false;
            var measureUnitTicks = new List<Tick>();

            // Minor and half-unit ticks only need new offsets; whole-unit ticks are collected
            // because their labelled or unlabelled type may have to change.
            foreach(var currentTick in viewInfo.Source) {
                if(currentTick.TickType == TickType.MeasureUnitTick || currentTick.TickType == TickType.MeasureUnitTextTick) {
                    measureUnitTicks.Add(currentTick);

                    // Measuring stops once any unit tick calls for a change: a labelled tick whose
                    // text is now two spacings or more, or an unlabelled one whose measured size
                    // is under two spacings in either dimension.
                    if(!shouldChangeMeasureUnitTicks) {
                        var size = MeasureText(currentTick.Text, currentTick.FontSize);
                        shouldChangeMeasureUnitTicks = (size.Height >= 2 * TickOffset || size.Width >= 2 * TickOffset) && currentTick.TickType != TickType.MeasureUnitTick;
                        shouldChangeMeasureUnitTicks |= (size.Height < 2 * TickOffset || size.Width < 2 * TickOffset) && currentTick.TickType != TickType.MeasureUnitTextTick;
                    }

                } else {
                    currentTick.OffsetX = CalcOffsetX(currentTick);
                    currentTick.OffsetY = CalcOffsetY(currentTick);
                }
            }

            UpdateMeasureUnitTicks(measureUnitTicks, shouldChangeMeasureUnitTicks);

            // Compares the current highest index with the one the new size allows and trims or
            // extends the tail; after trimming maxIndex equals the limit, so at most one branch
            // runs.
            if(maxIndex > GetMaxPossibleIndex())
                DeleteRedundantTicks();

            if(maxIndex < GetMaxPossibleIndex())
                AddMissingTicks();
        }

        /// <summary>
        /// When a change is needed, each unit tick is rebuilt by GetTick at its old index, then
        /// removed and re-added at the end of the list; otherwise it keeps its type and only gets
        /// new offsets.
        /// </summary>
        void UpdateMeasureUnitTicks(List<Tick> measureUnitTicks, bool shouldChangeMeasureUnitTicks) {
            for(var i = 0; i < measureUnitTicks.Count; i++)
                if(shouldChangeMeasureUnitTicks) {
                    var index = measureUnitTicks[i].Index;
                    viewInfo.Source.Remove(measureUnitTicks[i]);
                    measureUnitTicks[i] = GetTick(index);
                    viewInfo.Source.Add(measureUnitTicks[i]);
                } else {
                    measureUnitTicks[i].OffsetX = CalcOffsetX(measureUnitTicks[i]);
                    measureUnitTicks[i].OffsetY = CalcOffsetY(measureUnitTicks[i]);
                }
        }

        /// <summary>
        /// Removes ticks from maxIndex down to the new limit, looking each one up by index, and
        /// decrements maxIndex per removal.
        /// </summary>
        void DeleteRedundantTicks() {
            if(viewInfo.Source.Count == 0)
                return;

            var maxPossibleIndex = GetMaxPossibleIndex();
            for(var index = maxIndex; index > maxPossibleIndex; index--) {
                var redundantTick = viewInfo.Source.First(tick => tick.Index == index);
                viewInfo.Source.Remove(redundantTick);
                maxIndex--;
            }
        }

        /// <summary>
        /// Appends ticks after maxIndex up to the new limit, keeping maxIndex equal to the last
        /// index added.
        /// </summary>
        void AddMissingTicks() {
            var maxPossibleIndex = GetMaxPossibleIndex();
            for(var i = maxIndex + 1; i <= maxPossibleIndex; i++) {
                var missingTick = GetTick(i);
                viewInfo.Source.Add(missingTick);
                maxIndex++;
            }
        }

        /// <summary>
        /// Left margin plus index times spacing, shifted left by half the label width to centre
        /// text on its tick; margin 20, index 3, spacing 24 gives 92. A tick past the width minus
        /// right margin gets -100, placing it outside the drawn range; otherwise the value is
        /// rounded to a whole pixel.
        /// </summary>
        double CalcOffsetX(Tick tick) {
            var marginLeft = MarginInPixels.Left;
            var offsetX = marginLeft + tick.Index * TickOffset;
            if(tick.TickType == TickType.MeasureUnitTextTick) {
                var size = MeasureText(tick.Text, tick.FontSize);
                offsetX -= size.Width / 2;
            }

            var offsetMaxX = WorkspaceSizeInPixels.Width - MarginInPixels.Right;
            return offsetX <= offsetMaxX ? Math.Round(offsetX) : -100;
        }

        /// <summary>
        /// Same calculation on the vertical axis, using the top margin, half the label height, and
        /// the height minus bottom margin as the limit.
        /// </summary>
        double CalcOffsetY(Tick tick) {
            var marginTop = MarginInPixels.Top;
            var offsetY = marginTop + tick.Index * TickOffset;
            if(tick.TickType == TickType.MeasureUnitTextTick) {
                var size = MeasureText(tick.Text, tick.FontSize);
                offsetY -= size.Height / 2;
            }

            var offsetMaxY = WorkspaceSizeInPixels.Height - MarginInPixels.Bottom;
            return offsetY <= offsetMaxY ? Math.Round(offsetY) : -100;
        }

        /// <summary>
        /// The count follows the larger usable dimension, so the list is long enough for the longer
        /// axis. Width 600 with margins 50 and 50 gives 500; at spacing 24 that is 20.83, which
        /// Convert.ToInt32 rounds to 21. Zero spacing returns 0 instead of dividing.
        /// </summary>
        int GetMaxPossibleIndex() {
            if(TickOffset == 0)
                return 0;
            var size = Math.Max(WorkspaceSizeInPixels.Width - MarginInPixels.Left - MarginInPixels.Right, WorkspaceSizeInPixels.Height - MarginInPixels.Top - MarginInPixels.Bottom);
            return Convert.ToInt32(Math.Max(0, size / TickOffset));
        }

        /// <summary>
        /// Measuring with unlimited available space makes DesiredSize the natural size of the text.
        /// </summary>
        Size MeasureText(string text, double fontSize) {
            measuringTextBlock.Text = text;
            measuringTextBlock.FontSize = fontSize;
            measuringTextBlock.Measure(new Size(double.MaxValue, double.MaxValue));
            measuringTextBlock.UpdateLayout();

            return measuringTextBlock.DesiredSize;
        }
    }
}
