// Stands in for DevExpress: the members that 007's report centre and product-series tree call and
// the other stand-in files lack (the collection helpers of DevExpress.XtraPrinting.Native, a
// report's file, document, image export, printing and designer, tree-list nodes built off a tree).
// The report engine, the printer and the designer are renderers and devices: a built document is
// one blank page, an exported page a blank picture, printing and the designer do nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace DevExpress.XtraPrinting.Native
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source.ToList())
                action(item);
        }

        public static T2[] ConvertAll<T, T2>(this IEnumerable<T> source, Converter<T, T2> converter)
        {
            return source.Select(x => converter(x)).ToArray();
        }
    }
}

namespace DevExpress.XtraPrinting
{
    public class ImageExportOptions
    {
        public ImageFormat Format { get; set; } = ImageFormat.Png;
        public string PageRange { get; set; }
    }
}

namespace DevExpress.XtraReports.UI
{
    public partial class XtraReport
    {
        public static XtraReport FromFile(string path, bool loadState)
        {
            return new XtraReport { Name = Path.GetFileNameWithoutExtension(path) };
        }

        public void CreateDocument()
        {
            if (Pages.Count == 0)
                Pages.Add(new XtraPrinting.Page());
        }

        public void ExportToImage(Stream stream, XtraPrinting.ImageExportOptions options)
        {
            using (var page = new Bitmap(827, 1169))
            {
                using (var g = Graphics.FromImage(page))
                    g.Clear(Color.White);
                page.Save(stream, options.Format);
            }
        }

        public void Print() { }

        public void ShowDesignerDialog() { }
    }
}

namespace DevExpress.XtraTreeList
{
    public partial class TreeList
    {
        /// <summary>Drops onto the tree are taken by its tree view.</summary>
        public override bool AllowDrop { get => View.AllowDrop; set { base.AllowDrop = value; View.AllowDrop = value; } }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNode
    {
        /// <summary>A node not yet in a tree; its values go with it when it is added.</summary>
        protected TreeListNode() : this(null, null, -1) { }
    }

    public partial class TreeListNodes
    {
        public void AddRange(TreeListNode[] nodes)
        {
            foreach (var node in nodes)
            {
                var added = tree.AppendNode(null, parent);
                foreach (var value in node.Values)
                    added.Values[value.Key] = value.Value;
                added.Refresh();
            }
        }
    }
}

namespace DevExpress.XtraNavBar
{
    public partial class NavBarItemLinkCollection
    {
        public void ForEach(Action<NavBarItemLink> action)
        {
            foreach (var link in this.ToList())
                action(link);
        }
    }
}
