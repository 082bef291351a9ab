// Stands in for DevExpress (DevExpress.XtraBars): a tool bar of a bar manager, shown as a ToolStrip
// on the top of the manager's form, its items wrapping onto more rows where they don't fit; clicking
// an item raises its ItemClick.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class Bar : Component
    {
        readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Top, LayoutStyle = ToolStripLayoutStyle.Flow };

        public Bar(BarManager manager, string barName)
        {
            Manager = manager;
            BarName = barName;
        }

        public BarManager Manager { get; }
        public string BarName { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        /// <summary>Adds the items to the bar and shows it on the manager's form.</summary>
        public void AddItems(BarItem[] items)
        {
            ItemLinks.AddRange(items);
            strip.Items.Clear();
            BarManager.Fill(strip.Items, ItemLinks);
            if (Manager.Form != null && strip.Parent == null)
                Manager.Form.Controls.Add(strip);
        }
    }
}
