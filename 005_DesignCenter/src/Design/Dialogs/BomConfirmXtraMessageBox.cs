using DevExpress.XtraEditors;

namespace DesignCenter.Design
{
    /// <summary>
    /// The message box that asks how a trial solution's parts are split by hand.
    /// </summary>
    public class BomConfirmXtraMessageBox : XtraMessageBoxForm
    {
    }
}
