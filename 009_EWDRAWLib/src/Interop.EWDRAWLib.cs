namespace EWDRAWLib
{
using System.Runtime.InteropServices;


/// <summary>
/// Receives the drawing component's events through the _DAdrawEvents interface and forwards each
/// one to the matching delegate field. Every event method is a no-op when its delegate is null, so
/// a host only has to attach the events it cares about.
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
public sealed class _DAdrawEvents_SinkHelper : _DAdrawEvents
{
   /// <summary>
   /// One delegate field per event. A field may hold a combined multicast delegate, in which case
   /// every attached handler runs in order on a single event.
   /// </summary>
   public EWDRAWLib._DAdrawEvents_ClickEventHandler m_ClickDelegate;
   public EWDRAWLib._DAdrawEvents_DblClickEventHandler m_DblClickDelegate;
   public EWDRAWLib._DAdrawEvents_MouseMoveEventHandler m_MouseMoveDelegate;
   public EWDRAWLib._DAdrawEvents_MouseDownEventHandler m_MouseDownDelegate;
   public EWDRAWLib._DAdrawEvents_MouseUpEventHandler m_MouseUpDelegate;
   public EWDRAWLib._DAdrawEvents_KeyDownEventHandler m_KeyDownDelegate;
   public EWDRAWLib._DAdrawEvents_KeyUpEventHandler m_KeyUpDelegate;
   public EWDRAWLib._DAdrawEvents_GetProcInfoEventHandler m_GetProcInfoDelegate;
   public EWDRAWLib._DAdrawEvents_ViewMouseMoveEventHandler m_ViewMouseMoveDelegate;
   public EWDRAWLib._DAdrawEvents_ViewMouseDownEventHandler m_ViewMouseDownDelegate;
   public EWDRAWLib._DAdrawEvents_ViewMouseUpEventHandler m_ViewMouseUpDelegate;
   public EWDRAWLib._DAdrawEvents_AfterInitEventHandler m_AfterInitDelegate;
   public EWDRAWLib._DAdrawEvents_ViewKeyUpEventHandler m_ViewKeyUpDelegate;
   public EWDRAWLib._DAdrawEvents_ViewKeyDownEventHandler m_ViewKeyDownDelegate;
   public EWDRAWLib._DAdrawEvents_MouseDownOverEventHandler m_MouseDownOverDelegate;

   /// <summary>
   /// Starts at zero and is not changed anywhere in this class, so any other value has been stored
   /// by outside code.
   /// </summary>
   public int m_dwCookie;

   public void Click()
   {
      // Any exception thrown by a handler propagates out of this method to whoever raised the
      // event. This sink does not catch it.
      if (null != m_ClickDelegate) m_ClickDelegate();
   }

   public void DblClick()
   {
      if (null != m_DblClickDelegate) m_DblClickDelegate();
   }

   /// <summary>
   /// Arguments are passed to the handler unchanged. Their types and order must match both
   /// _DAdrawEvents and the delegate type for forwarding to compile.
   /// </summary>
   public void MouseMove(short a, short b, int c, int d, double e,
      double f, double g)
   {
      if (null != m_MouseMoveDelegate) m_MouseMoveDelegate(a, b, c, d, e,
         f, g);
   }

   public void MouseDown(short a, short b, int c, int d, double e,
      double f, double g)
   {
      if (null != m_MouseDownDelegate) m_MouseDownDelegate(a, b, c, d, e,
         f, g);
   }

   public void MouseUp(short a, short b, int c, int d, double e,
      double f, double g)
   {
      if (null != m_MouseUpDelegate) m_MouseUpDelegate(a, b, c, d, e,
         f, g);
   }

   public void KeyDown(short a, short b, short c)
   {
      if (null != m_KeyDownDelegate) m_KeyDownDelegate(a, b, c);
   }

   public void KeyUp(short a, short b, short c)
   {
      if (null != m_KeyUpDelegate) m_KeyUpDelegate(a, b, c);
   }

   public void GetProcInfo(string a, bool b, bool c, bool d, bool e)
   {
      if (null != m_GetProcInfoDelegate) m_GetProcInfoDelegate(a, b, c, d,
         e);
   }

   public void ViewMouseMove(short a, short b, int c, int d, double e,
      double f, double g)
   {
      if (null != m_ViewMouseMoveDelegate) m_ViewMouseMoveDelegate(a, b, c,
         d, e, f, g);
   }

   public void ViewMouseDown(short a, short b, int c, int d, double e,
      double f, double g)
   {
      if (null != m_ViewMouseDownDelegate) m_ViewMouseDownDelegate(a, b, c,
         d, e, f, g);
   }

   public void ViewMouseUp(short a, short b, int c, int d, double e,
      double f, double g)
   {
      if (null != m_ViewMouseUpDelegate) m_ViewMouseUpDelegate(a, b, c, d,
         e, f, g);
   }

   public void AfterInit()
   {
      if (null != m_AfterInitDelegate) m_AfterInitDelegate();
   }

   /// <summary>
   /// The view key events take uint values, unlike KeyUp and KeyDown, which take short values. The
   /// two kinds cannot share a handler type.
   /// </summary>
   public void ViewKeyUp(uint a, uint b, uint c)
   {
      if (null != m_ViewKeyUpDelegate) m_ViewKeyUpDelegate(a, b, c);
   }

   public void ViewKeyDown(uint a, uint b, uint c)
   {
      if (null != m_ViewKeyDownDelegate) m_ViewKeyDownDelegate(a, b, c);
   }

   public void MouseDownOver(short a, short b, short c, int d, int e,
      double f, double g, double h)
   {
      if (null != m_MouseDownOverDelegate) m_MouseDownOverDelegate(a, b, c,
         d, e, f, g, h);
   }

   /// <summary>
   /// Because the constructor is internal, only code in this assembly can create a sink. It starts
   /// with no handlers attached and a zero cookie.
   /// </summary>
   internal _DAdrawEvents_SinkHelper()
   {
      m_dwCookie = 0;
      m_ClickDelegate = null;
      m_DblClickDelegate = null;
      m_MouseMoveDelegate = null;
      m_MouseDownDelegate = null;
      m_MouseUpDelegate = null;
      m_KeyDownDelegate = null;
      m_KeyUpDelegate = null;
      m_GetProcInfoDelegate = null;
      m_ViewMouseMoveDelegate = null;
      m_ViewMouseDownDelegate = null;
      m_ViewMouseUpDelegate = null;
      m_AfterInitDelegate = null;
      m_ViewKeyUpDelegate = null;
      m_ViewKeyDownDelegate = null;
      m_MouseDownOverDelegate = null;
   }
}
}
