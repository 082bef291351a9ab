// Stand-in for DevExpress WinForms (members the bill of materials and the script check call): the message box
// with its HTML-text flag, on WinForms' MessageBox (the flag changes nothing here).
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public static partial class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, DefaultBoolean allowHtmlText) => MessageBox.Show(text, caption, buttons, icon);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, DefaultBoolean allowHtmlText) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
    }
}
