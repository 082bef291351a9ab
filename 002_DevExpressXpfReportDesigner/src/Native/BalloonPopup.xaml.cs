/*
 * A WPF popup balloon that hosts arbitrary content and places itself beside a target rectangle.
 * Show hands the target, margins and available area to the attached BalloonPopupViewModel, which
 * computes the offsets. The control then copies those offsets onto its own Popup and opens it.
 * While the popup is open, it listens for Escape on the focused element, and Hide removes that
 * listener again. Model and TopLevelVisual must be set before Show, because the offsets are read
 * from the model and are measured from the placement target.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Utils;
using System.Drawing;
using System.Windows.Controls.Primitives;
namespace DevExpress.Xpf.ReportDesigner.Native {
    public partial class BalloonPopup : UserControl, IBalloonPopup {
        readonly Popup popup;

        BalloonPopupViewModel model;
        UIElement focusedElement;

        public BalloonPopup() {
            InitializeComponent();

            // The control is the popup's own child. RelativePoint placement makes the offsets set
            // in Show count from the placement target's top-left corner.
            popup = new Popup() {
                AllowsTransparency = true,
                Placement = PlacementMode.RelativePoint
            };
            popup.Child = this;

            // The default anchor corner, passed to the model on every Show unless a caller changes
            // it first.
            TargetCornerPosition = ContentAlignment.TopRight;
        }
        public object Child {
            get { return contentPresenter.Content; }
            set { contentPresenter.Content = value; }
        }
        public BalloonPopupViewModel Model {
            get { return model; }
            set {
                model = value;
                // Setting the model as the DataContext lets the XAML bind to its pin visibility,
                // margins and brush.
                DataContext = value;
            }
        }
        public bool IsOpen {
            get { return popup.IsOpen; }
        }
        public ContentAlignment TargetCornerPosition { get; set; }
        public UIElement TopLevelVisual {
            set {
                popup.PlacementTarget = value;
            }
        }
        public void Show(Rect targetRect, UIElement focusedElement, Thickness targetMargins, Rect availableRect) {
            Guard.ArgumentNotNull(targetRect, "targetRect");
            Guard.ArgumentNotNull(targetMargins, "targetMargins");
            Guard.ArgumentNotNull(availableRect, "availableRect");

            // A second Show while the popup is open is ignored. This keeps the Escape handler from
            // being attached twice and the position from changing.
            if(popup.IsOpen)
                return;

            this.focusedElement = focusedElement;
            if(focusedElement != null)
                focusedElement.KeyDown += focusedElement_KeyDown;

            // Setup must run before the offsets are read, because they are computed from the
            // values it stores. A null Model throws here.
            Model.Setup(targetRect, targetMargins, availableRect, TargetCornerPosition);
            popup.VerticalOffset = Model.VerticalOffset;
            popup.HorizontalOffset = Model.HorizontalOffset;
            popup.IsOpen = true;
        }
        void focusedElement_KeyDown(object sender, KeyEventArgs e) {
            if(popup.IsOpen && e.Key == Key.Escape)
                Hide();
        }
        public void Hide() {
            if(!popup.IsOpen)
                return;

            popup.IsOpen = false;
            // Detaches the handler added in Show from the element remembered then.
            if(focusedElement != null)
                focusedElement.KeyDown -= focusedElement_KeyDown;
        }
    }
}
