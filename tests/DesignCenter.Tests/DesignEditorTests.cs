using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Canvas;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using DesignCenter.Design;
using Xunit;

[Collection("main server")]
public class DesignEditorTests
{
    public DesignEditorTests()
    {
        WindowsFormsSynchronizationContext.AutoInstall = false;
    }

    // A canvas on the editor's model, at one pixel a millimetre, whose clicks go through the canvas's own mouse handling.
    private class ClickCanvas : CanvasCtrl
    {
        public ClickCanvas(DesignModel model) : base(null, model)
        {
            Size = new System.Drawing.Size(1800, 1500);
            m_screenResolution = 1;
        }

        public void Click(double x, double y)
        {
            var p = ToScreen(new UnitPoint(x, y));
            var e = new MouseEventArgs(MouseButtons.Left, 1, (int)p.X, (int)p.Y, 0);
            OnMouseDown(e);
            OnMouseUp(e);
        }
    }

    private static object Invoke(object owner, string method, params object[] args)
    {
        return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(owner, args);
    }

    // A frame 1500 × 1200 split by a mullion, a sliding sash in the right cell and glass in the left one.
    private static DesignEditorDlg DrawWindow()
    {
        var dlg = new DesignEditorDlg();
        var canvas = new ClickCanvas(ScreenTests.Field<DesignModel>(dlg, "_modelData"));
        canvas.CommandSelectDrawTool(Frame.ObjectType);
        canvas.Click(0, 0);
        canvas.Click(1500, 1200);
        canvas.CommandSelectDrawTool(Mullion.ObjectType);
        canvas.Click(700, 500);
        canvas.CommandSelectDrawTool(Sash.ObjectType);
        canvas.Click(1100, 500);
        canvas.CommandEscape();
        return dlg;
    }

    [Fact]
    public async Task ADrawnWindowSavedAsATemplateLoadsBack()
    {
        await ScreenTests.SignIn();
        DesignData saved = null;
        using (var dlg = DrawWindow())
        {
            dlg.ShowModule(true, null);
            var done = new TaskCompletionSource<DesignData>();
            dlg.saveDesignCompletedHandler += (design, image) => done.TrySetResult(design);
            Invoke(dlg, "AddToMyDesign", "两扇推拉窗", 3);
            Assert.Same(done.Task, await Task.WhenAny(done.Task, Task.Delay(20000)));
            saved = done.Task.Result;
        }
        var stored = await MyHttpClient.GetAsyncData2<DesignData>("api/CCDesign/Getcc_design/" + saved.id);
        Assert.Equal("两扇推拉窗", stored.name);
        Assert.Equal(3, stored.catelog_id);
        Assert.False(string.IsNullOrEmpty(stored.thumb_url));
        using (var dlg = new DesignEditorDlg())
        {
            var shown = new TaskCompletionSource<bool>();
            dlg.OnShownCompleted += () => shown.TrySetResult(true);
            dlg.ShowModule(true, stored);
            Assert.Same(shown.Task, await Task.WhenAny(shown.Task, Task.Delay(20000)));
            var frame = ScreenTests.Field<DesignModel>(dlg, "_modelData").WindowFrames.Single();
            Assert.Equal(1500, frame.FrameWidth);
            Assert.Single(frame.Mullions);
            Assert.Single(frame.SashList);
            Assert.Single(frame.GlassList);
        }
    }
}
