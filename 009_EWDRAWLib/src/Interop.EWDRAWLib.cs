/*
 * Passes events from the _DAdrawEvents interface on to .NET delegates. Each interface method
 * checks its own delegate field and, if one is set, calls it with the same arguments in the same
 * order. If the field is null, the event is dropped without error. The delegate fields and the
 * cookie are the only state. They start as null and 0, and since they are public, any code holding
 * the helper can change them.
 */
namespace EWDRAWLib
{
using System.Runtime.InteropServices;


/// <summary>
/// With ClassInterfaceType.None, COM clients get no generated class interface and see only the
/// _DAdrawEvents interface. FHidden marks the type as hidden in the type library.
/// </summary>
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
public sealed class _DAdrawEvents_SinkHelper : _DAdrawEvents
{
   /// <summary>
   /// Each field serves exactly one event, and null means no handler. A multicast delegate calls
   /// every combined handler in the order they were added.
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
   /// Set to 0 by the constructor and never read or written by any other member of this class.
   /// </summary>
   public int m_dwCookie;

   public void Click()
   {
      // The null check stops an event that has no handler from throwing NullReferenceException
      // back to the caller.
      if (null != m_ClickDelegate) m_ClickDelegate();
   }

   public void DblClick()
   {
      if (null != m_DblClickDelegate) m_DblClickDelegate();
   }

   public void MouseMove(short Button, short Shift, int xWin, int yWin, double xCoordinate,
      double yCoordinate, double zCoordinate)
   {
      // The window and model coordinates are passed on exactly as received, with no conversion or
      // range check here.
      if (null != m_MouseMoveDelegate) m_MouseMoveDelegate(Button, Shift, xWin, yWin, xCoordinate,
         yCoordinate, zCoordinate);
   }

   public void MouseDown(short Button, short Shift, int xWin, int yWin, double xCoordinate,
      double yCoordinate, double zCoordinate)
   {
      if (null != m_MouseDownDelegate) m_MouseDownDelegate(Button, Shift, xWin, yWin, xCoordinate,
         yCoordinate, zCoordinate);
   }

   public void MouseUp(short Button, short Shift, int xWin, int yWin, double xCoordinate,
      double yCoordinate, double zCoordinate)
   {
      if (null != m_MouseUpDelegate) m_MouseUpDelegate(Button, Shift, xWin, yWin, xCoordinate,
         yCoordinate, zCoordinate);
   }

   public void KeyDown(short KeyCode, short nRep, short Shift)
   {
      if (null != m_KeyDownDelegate) m_KeyDownDelegate(KeyCode, nRep, Shift);
   }

   public void KeyUp(short KeyCode, short nRep, short Shift)
   {
      if (null != m_KeyUpDelegate) m_KeyUpDelegate(KeyCode, nRep, Shift);
   }

   public void GetProcInfo(string info, bool isGetPoint, bool isGetAngle, bool isGetValue, bool isGetEnt)
   {
      // The info string and the four flags are forwarded unchanged, and a null info string reaches
      // the handler as null.
      if (null != m_GetProcInfoDelegate) m_GetProcInfoDelegate(info, isGetPoint, isGetAngle, isGetValue,
         isGetEnt);
   }

   public void ViewMouseMove(short Button, short Shift, int xWin, int yWin, double xCoordinate,
      double yCoordinate, double zCoordinate)
   {
      if (null != m_ViewMouseMoveDelegate) m_ViewMouseMoveDelegate(Button, Shift, xWin,
         yWin, xCoordinate, yCoordinate, zCoordinate);
   }

   public void ViewMouseDown(short Button, short Shift, int xWin, int yWin, double xCoordinate,
      double yCoordinate, double zCoordinate)
   {
      if (null != m_ViewMouseDownDelegate) m_ViewMouseDownDelegate(Button, Shift, xWin,
         yWin, xCoordinate, yCoordinate, zCoordinate);
   }

   public void ViewMouseUp(short Button, short Shift, int xWin, int yWin, double xCoordinate,
      double yCoordinate, double zCoordinate)
   {
      if (null != m_ViewMouseUpDelegate) m_ViewMouseUpDelegate(Button, Shift, xWin, yWin,
         xCoordinate, yCoordinate, zCoordinate);
   }

   public void AfterInit()
   {
      if (null != m_AfterInitDelegate) m_AfterInitDelegate();
   }

   public void ViewKeyUp(uint KeyCode, uint nRep, uint nFlags)
   {
      // The View key events take uint parameters where KeyDown and KeyUp take short, so each
      // delegate type must match its own signature.
      if (null != m_ViewKeyUpDelegate) m_ViewKeyUpDelegate(KeyCode, nRep, nFlags);
   }

   public void ViewKeyDown(uint KeyCode, uint nRep, uint nFlags)
   {
      if (null != m_ViewKeyDownDelegate) m_ViewKeyDownDelegate(KeyCode, nRep, nFlags);
   }

   public void MouseDownOver(short iType, short Button, short Shift, int xWin, int yWin,
      double xCoordinate, double yCoordinate, double zCoordinate)
   {
      // MouseDownOver places iType ahead of the usual mouse arguments and passes it on in that
      // same first position.
      if (null != m_MouseDownOverDelegate) m_MouseDownOverDelegate(iType, Button, Shift,
         xWin, yWin, xCoordinate, yCoordinate, zCoordinate);
   }

   internal _DAdrawEvents_SinkHelper()
   {
      // The constructor is internal, so only code in this assembly can create the helper. These
      // assignments repeat the defaults the fields would already have.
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
