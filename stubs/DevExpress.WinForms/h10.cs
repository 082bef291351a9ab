// Stands in for DevExpress (XtraEditors, XtraBars.Ribbon): the split container and the popup container
// of the contract screen on their WinForms counterparts, and a gallery item's caption appearance.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>Two panels side by side; SplitterPosition is the first panel's width.</summary>
    public class SplitContainerControl : SplitContainer
    {
        public SplitContainerControl() { Panel1MinSize = 0; }
        public int SplitterPosition { get => SplitterDistance; set => SplitterDistance = value; }
    }

    /// <summary>A panel shown over its form on demand.</summary>
    public class PopupContainerControl : PanelControl
    {
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public partial class GalleryItem
    {
        public GalleryItemAppearances AppearanceCaption { get; } = new GalleryItemAppearances();
    }

    public class GalleryItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }
}
