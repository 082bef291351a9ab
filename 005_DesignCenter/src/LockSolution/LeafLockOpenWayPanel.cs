/*
 * Shows every LeafOpenWay value except None as a card captioned with the value's name. When a card
 * is double-clicked, it raises CardViewDoubleClicked with the focused card's item. The card list
 * is built once in the constructor from the enum itself and is not loaded from anywhere else.
 */
using Canvas.MyDrawTools;
using CydeTo.DataTools;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Card;
using System;
using System.Linq;
using System.Windows.Forms;

namespace DesignCenter.LockSolution
{
    /// <summary>
    /// The casement leaves' open ways, one card each, for the series set; a double-click on a card
    /// hands its open way on.
    /// </summary>
    public class LeafLockOpenWayPanel : UserControl
    {
        private readonly GridControl gridControl = new GridControl { Dock = DockStyle.Fill };
        private readonly CardView cardView = new CardView();

        public LeafLockOpenWayPanel()
        {
            gridControl.MainView = cardView;
            cardView.Columns.Add(new GridColumn { FieldName = "Name", Caption = "开启方式", Visible = true });
            cardView.DoubleClick += (s, e) =>
            {
                var item = cardView.GetFocusedRow() as OpenWayItem;
                // Nothing is raised when no card is focused or no handler is attached.
                if (item != null && CardViewDoubleClicked != null) CardViewDoubleClicked(item);
            };
            Controls.Add(gridControl);
            // Each value gets its own OpenWayItem; the card's Name column reads the item's Name
            // property, which is the enum value's ToString.
            gridControl.DataSource = Enum.GetValues(typeof(LeafOpenWay)).Cast<LeafOpenWay>().Where(p => p != LeafOpenWay.None)
                .Select(p => new OpenWayItem { OpenWay = p }).ToList();
        }

        public event Action<OpenWayItem> CardViewDoubleClicked;

        public void SetProductSeries(ProductSeriesData obj)
        {
            cardView.RefreshData();
        }

        public class OpenWayItem
        {
            public LeafOpenWay OpenWay { get; set; }

            public string Name
            {
                get { return OpenWay.ToString(); }
            }
        }
    }
}
