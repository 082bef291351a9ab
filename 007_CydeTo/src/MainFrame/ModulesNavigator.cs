using System.Collections.Generic;
using System.Windows.Forms;

namespace CydeTo.MainFrame
{
    /// <summary>
    /// Opens modules (MdiBaseModule forms) and tabs (ITabContent controls) as children of the
    /// main window, one instance per key: opening a key again brings its window back.
    /// </summary>
    public class ModulesNavigator
    {
        private readonly Form mainWindow;
        private readonly Dictionary<string, Form> opened = new Dictionary<string, Form>();

        public ModulesNavigator(Form mainWindow)
        {
            this.mainWindow = mainWindow;
        }

        public void OpenModule(ModuleTagObject tag, object data = null)
        {
            Form window;
            bool firstShow = !opened.TryGetValue(tag.Key, out window) || window.IsDisposed;
            if (firstShow)
            {
                object module = System.Activator.CreateInstance(tag.ModuleType);
                window = module as Form;
                if (window == null)
                {
                    // A tab: its control fills a child window titled by the control.
                    var control = (Control)module;
                    control.Dock = DockStyle.Fill;
                    window = new Form { Text = (module as ITabContent)?.TabTitle ?? tag.Key, Tag = module, WindowState = FormWindowState.Maximized };
                    window.Controls.Add(control);
                }
                window.MdiParent = mainWindow;
                opened[tag.Key] = window;
            }
            tag.Module = window.Tag is Control ? window.Tag : window;
            window.Show();
            window.Activate();
            // Opened again with nothing to hand on, a module is only brought back, as it stands.
            if (firstShow || data != null)
                (tag.Module as MdiBaseModule)?.ShowModule(firstShow, data);
        }
    }
}
