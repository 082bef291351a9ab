/*
 * Declares the COM event contract of the EWDRAWLib drawing control and one matching .NET delegate
 * for each event. The control raises events through IDispatch, so each interface method is found
 * by its DispId, not by its name or position. The fifteen interface methods and the fifteen
 * delegates pair one-to-one with identical parameter lists, so a sink implementing the interface
 * can pass its arguments straight to a handler of the matching delegate type. Warning CS1591 is
 * suppressed here and restored at the end because none of these public members carry XML
 * documentation.
 */
#pragma warning disable CS1591
namespace EWDRAWLib {
    /// <summary>
    /// ComImport with InterfaceIsIDispatch makes this a dispinterface: the runtime never calls
    /// through a vtable but invokes members by DispId, so changing a DispId silently unhooks that
    /// event while renaming a method is harmless.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("20EA3801-7619-4C3F-940B-50BB8F799FC2")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _DAdrawEvents {
        
        /// <summary>
        /// The negative DispIds used by Click, DblClick, KeyDown, KeyUp, MouseDown, MouseMove and
        /// MouseUp are the standard stock-event identifiers, so these seven are the control's
        /// ordinary window events rather than its own.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-600)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Click();
        
        [System.Runtime.InteropServices.DispIdAttribute(-601)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DblClick();
        
        /// <summary>
        /// The mouse events all share one order: two shorts, then two ints, then three doubles.
        /// Keep this order in step with the matching delegate, since arguments are matched by
        /// position when forwarded.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-606)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseMove(short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate);
        
        [System.Runtime.InteropServices.DispIdAttribute(-605)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseDown(short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate);
        
        [System.Runtime.InteropServices.DispIdAttribute(-607)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseUp(short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate);
        
        /// <summary>
        /// KeyDown and KeyUp pass three shorts, while ViewKeyDown and ViewKeyUp below pass three
        /// uints and a third argument named nFlags instead of Shift. Handlers written for one pair
        /// cannot be reused for the other without conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-602)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KeyDown(short KeyCode, short nRep, short Shift);
        
        [System.Runtime.InteropServices.DispIdAttribute(-604)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void KeyUp(short KeyCode, short nRep, short Shift);
        
        /// <summary>
        /// The BStr marshaling makes the incoming COM string arrive as a managed string. The
        /// delegate below repeats the attribute so the two signatures stay identical.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(900)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetProcInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string info, bool isGetPoint, bool isGetAngle, bool isGetValue, bool isGetEnt);
        
        /// <summary>
        /// DispIds from 900 upward belong to the control's own events. ViewMouseMove, ViewMouseDown
        /// and ViewMouseUp repeat the stock mouse events' parameter list exactly, so one handler
        /// body can serve both families.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(901)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ViewMouseMove(short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate);
        
        [System.Runtime.InteropServices.DispIdAttribute(902)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ViewMouseDown(short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate);
        
        [System.Runtime.InteropServices.DispIdAttribute(903)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ViewMouseUp(short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate);
        
        /// <summary>
        /// AfterInit takes no arguments, so a sink receives only the notification itself.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(904)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AfterInit();
        
        /// <summary>
        /// ViewKeyUp takes DispId 905, one below ViewKeyDown. Their order in this interface does
        /// not matter because dispatch goes by DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(905)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ViewKeyUp(uint KeyCode, uint nRep, uint nFlags);
        
        [System.Runtime.InteropServices.DispIdAttribute(906)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ViewKeyDown(uint KeyCode, uint nRep, uint nFlags);
        
        /// <summary>
        /// MouseDownOver is the only event with eight parameters. It puts a leading short before
        /// the standard mouse parameter list.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(907)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MouseDownOver(short iType, short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate);
    }
    
    /// <summary>
    /// ComVisible(false) keeps this and every following delegate out of anything exported to COM;
    /// they exist only for managed subscribers.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DAdrawEvents_AfterInitEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DAdrawEvents_ClickEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DAdrawEvents_DblClickEventHandler();
    
    /// <summary>
    /// Repeats the BStr attribute from the interface's GetProcInfo so that both declarations
    /// marshal the string the same way.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DAdrawEvents_GetProcInfoEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string info, bool isGetPoint, bool isGetAngle, bool isGetValue, bool isGetEnt);
    
    /// <summary>
    /// KeyDown and KeyUp share one shape but remain separate delegate types, so a handler must be
    /// created against the exact type of the event it subscribes to.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DAdrawEvents_KeyDownEventHandler(short KeyCode, short nRep, short Shift);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DAdrawEvents_KeyUpEventHandler(short KeyCode, short nRep, short Shift);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DAdrawEvents_MouseDownEventHandler(short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate);
    
    /// <summary>
    /// Matches MouseDownOver, with the extra leading short ahead of the usual seven mouse
    /// arguments.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DAdrawEvents_MouseDownOverEventHandler(short iType, short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DAdrawEvents_MouseMoveEventHandler(short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DAdrawEvents_MouseUpEventHandler(short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate);
    
    /// <summary>
    /// Uses uint parameters, unlike the short-based KeyDown and KeyUp delegates. Signed key values
    /// from those events need converting before being passed here.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DAdrawEvents_ViewKeyDownEventHandler(uint KeyCode, uint nRep, uint nFlags);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DAdrawEvents_ViewKeyUpEventHandler(uint KeyCode, uint nRep, uint nFlags);
    
    /// <summary>
    /// The three View mouse delegates have the same parameter list as MouseDown, MouseMove and
    /// MouseUp, but being distinct types they cannot be assigned to one another directly.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DAdrawEvents_ViewMouseDownEventHandler(short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DAdrawEvents_ViewMouseMoveEventHandler(short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate);
    
    /// <summary>
    /// Last of the fifteen delegates. A new event added to the interface needs a delegate here with
    /// the same parameters and marshaling attributes.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DAdrawEvents_ViewMouseUpEventHandler(short Button, short Shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate);
}
#pragma warning restore CS1591
