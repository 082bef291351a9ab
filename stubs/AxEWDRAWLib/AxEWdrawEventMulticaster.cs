// Stand-in for what the CAD control's ActiveX import would supply beside the AxEWdraw wrapper:
// the wrapper-side event delegates and the sink that relays the control's COM events to it.
// Compiled into 001's assembly, since the sink calls the wrapper's internal Raise methods.
using System;

namespace AxEWDRAWLib
{
    public delegate void _DAdrawEvents_MouseMoveEventHandler(object sender, _DAdrawEvents_MouseMoveEvent e);

    public delegate void _DAdrawEvents_MouseDownEventHandler(object sender, _DAdrawEvents_MouseDownEvent e);

    public delegate void _DAdrawEvents_MouseUpEventHandler(object sender, _DAdrawEvents_MouseUpEvent e);

    public delegate void _DAdrawEvents_KeyDownEventHandler(object sender, _DAdrawEvents_KeyDownEvent e);

    public delegate void _DAdrawEvents_KeyUpEventHandler(object sender, _DAdrawEvents_KeyUpEvent e);

    public delegate void _DAdrawEvents_GetProcInfoEventHandler(object sender, _DAdrawEvents_GetProcInfoEvent e);

    public delegate void _DAdrawEvents_ViewMouseMoveEventHandler(object sender, _DAdrawEvents_ViewMouseMoveEvent e);

    public delegate void _DAdrawEvents_ViewMouseDownEventHandler(object sender, _DAdrawEvents_ViewMouseDownEvent e);

    public delegate void _DAdrawEvents_ViewMouseUpEventHandler(object sender, _DAdrawEvents_ViewMouseUpEvent e);

    public delegate void _DAdrawEvents_ViewKeyUpEventHandler(object sender, _DAdrawEvents_ViewKeyUpEvent e);

    public delegate void _DAdrawEvents_ViewKeyDownEventHandler(object sender, _DAdrawEvents_ViewKeyDownEvent e);

    public delegate void _DAdrawEvents_MouseDownOverEventHandler(object sender, _DAdrawEvents_MouseDownOverEvent e);

    /// <summary>
    /// The event sink advised on the control: each COM event becomes a call of the wrapper's Raise method.
    /// </summary>
    public class AxEWdrawEventMulticaster : EWDRAWLib._DAdrawEvents
    {
        private readonly AxEWdraw parent;

        public AxEWdrawEventMulticaster(AxEWdraw parent)
        {
            this.parent = parent;
        }

        public virtual void Click()
        {
            parent.RaiseOnClickEvent(parent, EventArgs.Empty);
        }

        public virtual void DblClick()
        {
            parent.RaiseOnDblClick(parent, EventArgs.Empty);
        }

        public virtual void AfterInit()
        {
            parent.RaiseOnAfterInit(parent, EventArgs.Empty);
        }

        public virtual void MouseMove(short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate)
        {
            parent.RaiseOnMouseMoveEvent(parent, new _DAdrawEvents_MouseMoveEvent(Button, Shift, xWin, yWin, xCoordinate, yCoordinate, zCoordinate));
        }

        public virtual void MouseDown(short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate)
        {
            parent.RaiseOnMouseDownEvent(parent, new _DAdrawEvents_MouseDownEvent(Button, Shift, xWin, yWin, xCoordinate, yCoordinate, zCoordinate));
        }

        public virtual void MouseUp(short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate)
        {
            parent.RaiseOnMouseUpEvent(parent, new _DAdrawEvents_MouseUpEvent(Button, Shift, xWin, yWin, xCoordinate, yCoordinate, zCoordinate));
        }

        public virtual void KeyDown(short KeyCode, short nRep, short Shift)
        {
            parent.RaiseOnKeyDownEvent(parent, new _DAdrawEvents_KeyDownEvent(KeyCode, nRep, Shift));
        }

        public virtual void KeyUp(short KeyCode, short nRep, short Shift)
        {
            parent.RaiseOnKeyUpEvent(parent, new _DAdrawEvents_KeyUpEvent(KeyCode, nRep, Shift));
        }

        public virtual void GetProcInfo(string info, bool isGetPoint, bool isGetAngle, bool isGetValue, bool isGetEnt)
        {
            parent.RaiseOnGetProcInfo(parent, new _DAdrawEvents_GetProcInfoEvent(info, isGetPoint, isGetAngle, isGetValue, isGetEnt));
        }

        public virtual void ViewMouseMove(short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate)
        {
            parent.RaiseOnViewMouseMove(parent, new _DAdrawEvents_ViewMouseMoveEvent(Button, Shift, xWin, yWin, xCoordinate, yCoordinate, zCoordinate));
        }

        public virtual void ViewMouseDown(short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate)
        {
            parent.RaiseOnViewMouseDown(parent, new _DAdrawEvents_ViewMouseDownEvent(Button, Shift, xWin, yWin, xCoordinate, yCoordinate, zCoordinate));
        }

        public virtual void ViewMouseUp(short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate)
        {
            parent.RaiseOnViewMouseUp(parent, new _DAdrawEvents_ViewMouseUpEvent(Button, Shift, xWin, yWin, xCoordinate, yCoordinate, zCoordinate));
        }

        public virtual void ViewKeyUp(uint KeyCode, uint nRep, uint nFlags)
        {
            parent.RaiseOnViewKeyUp(parent, new _DAdrawEvents_ViewKeyUpEvent(KeyCode, nRep, nFlags));
        }

        public virtual void ViewKeyDown(uint KeyCode, uint nRep, uint nFlags)
        {
            parent.RaiseOnViewKeyDown(parent, new _DAdrawEvents_ViewKeyDownEvent(KeyCode, nRep, nFlags));
        }

        public virtual void MouseDownOver(short iType, short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate)
        {
            parent.RaiseOnMouseDownOver(parent, new _DAdrawEvents_MouseDownOverEvent(iType, Button, Shift, xWin, yWin, xCoordinate, yCoordinate, zCoordinate));
        }
    }
}
