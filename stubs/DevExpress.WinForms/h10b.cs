// Stands in for DevExpress (XtraEditors.Repository): a grid cell's text shown as a link, which the
// grid opens (OpenLink) when the cell is clicked.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemHypertextLabel : RepositoryItemHyperLinkEdit
    {
    }
}
