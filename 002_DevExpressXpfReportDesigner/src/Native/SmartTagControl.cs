/*
 * Shows a smart-tag button beside a designer element and raises SmartTagPressed when the button is
 * clicked. Draw picks a corner of the target that lies inside the available area, then hands
 * positioning to a scheduler tied to the target. The control is placed with a translate followed
 * by a scale. Redraw moves the tag only if it is already shown, and Hide collapses it. While the
 * mouse is over the button, the cursor is set to an arrow and further cursor changes are
 * suppressed until the mouse leaves.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Utils;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Printing.Native;
using DevExpress.Xpf.ReportDesigner.Services;
using ContentAlignment = System.Drawing.ContentAlignment;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public partial class SmartTagControl : UserControl {
		/// <summary>
		/// Passed with both SetCursor calls, so the arrow set on enter and the reset on leave use
		/// the same key.
		/// </summary>
		const string CS_SMARTTAGCONTROL_ID = "CS_SMARTTAGCONTROL_ID";
		public event EventHandler SmartTagPressed;
		/// <summary>
		/// Corner of the target where the tag was last placed. CalculateLocation sets it, and it is
		/// TopRight until the first draw.
		/// </summary>
		public ContentAlignment TargetCornerPosition { get; private set; }
		readonly ITopLevelVisualProvider topLevelVisualProvider;
		public SmartTagControl(ICursorService cursorService, ITopLevelVisualProvider topLevelVisualProvider) {
			InitializeComponent();
			this.topLevelVisualProvider = topLevelVisualProvider;
			TargetCornerPosition = ContentAlignment.TopRight;
			smartTag.MouseEnter += new MouseEventHandler((o, e) => {
				// The leave handler undoes these two steps in reverse order: it lifts suppression
				// first, then resets the cursor.
				cursorService.SetCursor(this, Cursors.Arrow, CS_SMARTTAGCONTROL_ID);
				cursorService.SetSuppressCursorChanging(true);
			});
			smartTag.MouseLeave += new MouseEventHandler((o, e) => {
				cursorService.SetSuppressCursorChanging(false);
				cursorService.SetCursor(this, Cursors.None, CS_SMARTTAGCONTROL_ID);
			});
			smartTag.Click += new RoutedEventHandler((o, e) => {
				if (SmartTagPressed != null) SmartTagPressed(this, EventArgs.Empty);
			});
		}
		public double GetWidthHalf() {
			return smartTag.Width / 2;
		}
		public void Hide() {
			Visibility = Visibility.Collapsed;
		}
		public void Draw(FrameworkElement target, Rect availableRect, Panel drawingContainer, double zoom) {
			Guard.ArgumentNotNull(target, "target");
			Guard.ArgumentNotNull(availableRect, "availableRect");
			Guard.ArgumentNotNull(drawingContainer, "drawingContainer");
			// If the container is not under the top-level visual, nothing is drawn and the tag
			// keeps its current visibility.
			if(!LayoutHelper.IsChildElementEx(topLevelVisualProvider.GetTopLevelVisual(), drawingContainer, false))
				return;
			new OnLoadedScheduler().Schedule(new Action(() => {
				GeneralTransform transform = target.TransformToVisual(drawingContainer);
				TransformGroup transformGroup = new TransformGroup();
				// Example: zoom 200 gives a scale of 0.5, so a 400×300 available rect becomes
				// 200×150 before the corners are tested.
				double scale = 100d / zoom;
				Rect scaledRect = new Rect(availableRect.Left * scale, availableRect.Top * scale, availableRect.Width * scale, availableRect.Height * scale);
				Point location = CalculateLocation(target, scaledRect, transform);
				Point offset = RenderOffsetHelper.GetCorrectedRenderOffset(drawingContainer, topLevelVisualProvider.GetTopLevelVisual());
				// The translation is divided by scale because the following ScaleTransform
				// multiplies it back. With location (40,10), offset (0,0) and scale 0.5, the
				// translation is (80,20), which the scale turns into (40,10).
				transformGroup.Children.Add(new TranslateTransform() { X = (Math.Round(location.X) + offset.X) / scale, Y = (Math.Round(location.Y) + offset.Y) / scale });
				// Because the scale comes after the translate, the button's own size is multiplied
				// by 100/zoom.
				transformGroup.Children.Add(new ScaleTransform() { ScaleX = scale, ScaleY = scale });
				RenderTransform = transformGroup;
				Visibility = Visibility.Visible;
			}), target);
		}
		public void Redraw(FrameworkElement target, Rect availableRect, Panel drawingContainer, double zoom) {
			// A collapsed tag stays hidden; only a visible tag is moved.
			if(Visibility == Visibility.Collapsed)
				return;
			Hide();
			Draw(target, availableRect, drawingContainer, zoom);
		}
		Point CalculateLocation(FrameworkElement target, Rect availableRect, GeneralTransform transform) {
			Point result;
			Point realLocation = transform.Transform(new Point(0, 0));
			Point targetRightTop = new Point(realLocation.X + target.Width, realLocation.Y);
			Point targetRightBottom = new Point(targetRightTop.X, realLocation.Y + target.Height);
			Point targetLeftBottom = new Point(realLocation.X, targetRightBottom.Y);
			// Corners are tried in the order top-right, bottom-right, top-left, bottom-left, and
			// the first one inside the rect wins.
			if (availableRect.Contains(targetRightTop)) {
				TargetCornerPosition = ContentAlignment.TopRight;
				result = targetRightTop;
			}
			else if (availableRect.Contains(targetRightBottom)) {
				TargetCornerPosition = ContentAlignment.BottomRight;
				result = targetRightBottom;
			}
			else if (availableRect.Contains(realLocation)) {
				TargetCornerPosition = ContentAlignment.TopLeft;
				result = realLocation;
			}
			else if (availableRect.Contains(targetLeftBottom)) {
				TargetCornerPosition = ContentAlignment.BottomLeft;
				result = targetLeftBottom;
			}
			else {
				// If no corner is inside, the code falls back to top-right even though that corner
				// is outside the area.
				TargetCornerPosition = ContentAlignment.TopRight;
				result = targetRightTop;
			}
			return result;
		}
	}
}
