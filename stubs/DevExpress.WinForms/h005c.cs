// Stands in for DevExpress (DevExpress.XtraBars): a bar item that only shows its caption.
namespace DevExpress.XtraBars
{
    public class BarStaticItem : BarItem { }
}
