// Stands in for DevExpress: the initialisation designers begin and end on image collections and
// popup menus, and the images of an image collection.
namespace DevExpress.Utils
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ImageCollection : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The images of an ImageCollection; naming an image past the end pads the list with blank ones.</summary>
    public class ImageCollectionImages
    {
        readonly ImageList list;
        public ImageCollectionImages(ImageList list) { this.list = list; }
        public int Count => list.Images.Count;
        public Image this[int index] => list.Images[index];
        public void Add(Image image) => list.Images.Add(image);
        public void SetKeyName(int index, string name)
        {
            while (list.Images.Count <= index) list.Images.Add(new Bitmap(list.ImageSize.Width, list.ImageSize.Height));
            list.Images.SetKeyName(index, name);
        }
    }
}

namespace DevExpress.XtraBars
{
    using System.ComponentModel;

    public partial class PopupMenuBase : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
