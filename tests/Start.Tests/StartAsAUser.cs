using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CydeTo.Config;
using DevExpress.XtraEditors;
using DesignCenter;
using Xunit;

/// <summary>
/// Starts the program as a user does: the registration's first step gets the seed's phone, its
/// second step the first company that the phone leads to; a message box is read and closed.
/// </summary>
internal static class StartAsAUser
{
    public const string SeedPhone = "13800000009";

    /// <summary>
    /// The main window, or null when the start ends; the messages it shows go to messages.
    /// </summary>
    public static MainWindow Start(List<string> messages = null)
    {
        var answered = new HashSet<Form>();
        using (var user = new System.Windows.Forms.Timer { Interval = 100 })
        {
            user.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && answered.Add(f)).ToList())
                {
                    if (form is RegisterNewDlg)
                    {
                        form.Controls.OfType<TextEdit>().Single().Text = SeedPhone;
                        form.Controls.OfType<SimpleButton>().Single().PerformClick();
                    }
                    else if (form is RegisterCompany)
                    {
                        Field<RadioGroup>(form, "rgCompany").EditValue = 1;
                        Field<SimpleButton>(form, "sbOk").PerformClick();
                    }
                    else if (form.GetType().Name == "MessageBoxForm")
                    {
                        messages?.Add(Field<string>(form, "msgbox_text"));
                        form.Close();
                    }
                }
            };
            var context = SynchronizationContext.Current;
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // Its window gives this thread its message queue, without which a timer doesn't start under Mono.
            SynchronizationContext.SetSynchronizationContext(new ThisThread());
            user.Start();
            var window = Program.Start();
            if (window == null)
                SynchronizationContext.SetSynchronizationContext(context);
            else
                window.Disposed += (s, e) => SynchronizationContext.SetSynchronizationContext(context);
            return window;
        }
    }

    /// <summary>
    /// As in the program, the awaits of its windows come back to their thread as its messages are
    /// pumped, until the main window goes. (Mono's own context, which its windows would put in place,
    /// posts to the thread that made its first one, which needn't be this test's.)
    /// </summary>
    private class ThisThread : SynchronizationContext
    {
        private readonly Control control = new Control();

        public ThisThread()
        {
            // Its window, made now on this thread: the thread that gets what is posted.
            GC.KeepAlive(control.Handle);
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            control.BeginInvoke(d, state);
        }
    }

    internal static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    /// <summary>
    /// Clicks the tool bar item of this text as the window's tool bars show it.
    /// </summary>
    internal static void ClickToolBarItem(Control window, string text)
    {
        Func<Control, IEnumerable<Control>> within = null;
        within = c => c.Controls.Cast<Control>().SelectMany(inner => new[] { inner }.Concat(within(inner)));
        within(window).OfType<ToolStrip>().SelectMany(b => b.Items.Cast<ToolStripItem>()).Single(i => i.Text == text).PerformClick();
    }

    /// <summary>
    /// Lets the windows work until done is true, ten seconds at most; done must then hold.
    /// </summary>
    internal static void Pump(Func<bool> done)
    {
        for (int i = 0; i < 400 && !done(); i++)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(25);
        }
        Assert.True(done());
    }

    /// <summary>
    /// The records the main server answers the query with.
    /// </summary>
    internal static List<T> Stored<T>(string query)
    {
        return Task.Run(() => CydeTo.MyHttpClient.GetAsyncData2<List<T>>(query)).Result;
    }
}
