/*
 * Hosts a COM ActiveX drawing control inside Windows Forms by deriving from AxHost and exposing
 * the control's operations and events as ordinary .NET members. The constructor hands the
 * control's CLSID to AxHost and registers an about-box callback. Each event is backed by a private
 * delegate field. Its add and remove accessors update that field with a lock-free compare-and-swap
 * loop, so subscriptions made on several threads at once are not lost. Each method checks that the
 * ocx interface reference is set and throws InvalidActiveXStateException if it is not. Otherwise
 * it passes its arguments to the same-named member of ocx and returns that result unchanged.
 */
namespace AxEWDRAWLib
{
	[System.Windows.Forms.AxHost.ClsidAttribute("{05870c58-4f79-46f1-ae70-bcebe4a53fe9}")]
	[System.ComponentModel.DesignTimeVisible(true)]
	public partial class AxEWdraw : System.Windows.Forms.AxHost
	{
		/// <summary>
		/// Interface reference through which every method below reaches the control. Each method
		/// tests it for null first. A call made while it is unset therefore fails with
		/// InvalidActiveXStateException naming that method, rather than with a
		/// NullReferenceException.
		/// </summary>
		private EWDRAWLib._DAdraw ocx;

		private AxEWdrawEventMulticaster eventMulticaster;

		private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

		/// <summary>
		/// This and the following handler fields each hold the multicast delegate for one public
		/// event, or null when nothing is subscribed. The matching event's add and remove accessors
		/// replace it through Interlocked.CompareExchange instead of assigning it directly.
		/// </summary>
		private System.EventHandler ClickEventEvent;

		private System.EventHandler DblClickEvent;

		private _DAdrawEvents_MouseMoveEventHandler MouseMoveEventEvent;

		private _DAdrawEvents_MouseDownEventHandler MouseDownEventEvent;

		private _DAdrawEvents_MouseUpEventHandler MouseUpEventEvent;

		private _DAdrawEvents_KeyDownEventHandler KeyDownEventEvent;

		private _DAdrawEvents_KeyUpEventHandler KeyUpEventEvent;

		private _DAdrawEvents_GetProcInfoEventHandler GetProcInfoEvent;

		private _DAdrawEvents_ViewMouseMoveEventHandler ViewMouseMoveEvent;

		private _DAdrawEvents_ViewMouseDownEventHandler ViewMouseDownEvent;

		private _DAdrawEvents_ViewMouseUpEventHandler ViewMouseUpEvent;

		private System.EventHandler AfterInitEvent;

		private _DAdrawEvents_ViewKeyUpEventHandler ViewKeyUpEvent;

		private _DAdrawEvents_ViewKeyDownEventHandler ViewKeyDownEvent;

		private _DAdrawEvents_MouseDownOverEventHandler MouseDownOverEvent;

		/// <summary>
		/// Passes the same CLSID as the ClsidAttribute on the class to the AxHost base constructor,
		/// which uses it to create the ActiveX control. If either string is changed, keep the two
		/// matching.
		/// </summary>
		public AxEWdraw() : 
				base("05870c58-4f79-46f1-ae70-bcebe4a53fe9")
		{
			// Registers this class's AboutBox method with AxHost, so a request to show the
			// control's about box is routed to that method.
			SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
		}

		/// <summary>
		/// Add and remove both use an optimistic retry loop instead of a lock. Each builds a new
		/// delegate list from a snapshot of the field and publishes it only if the field still
		/// holds that snapshot.
		/// </summary>
		public event System.EventHandler ClickEvent
		{
			add
			{
				// The snapshot is taken once. On each retry, the value CompareExchange returned
				// becomes the next snapshot, so the field is not reread inside the loop.
				System.EventHandler eventHandler = ClickEventEvent;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					// Delegate.Combine never changes its inputs; it returns a new list, or value
					// itself when the snapshot is null. Example: with no subscribers, adding h
					// makes value2 equal h; adding g afterwards makes value2 a two-entry list h,
					// g.
					System.EventHandler value2 = (System.EventHandler)global::System.Delegate.Combine(eventHandler2, value);
					// CompareExchange stores value2 only if ClickEventEvent still references
					// eventHandler2, and returns whatever the field held. If another thread
					// published list A in between, the return is A and the while test fails. The
					// combine is then redone on A, so that thread's change is kept.
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref ClickEventEvent, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}

			// Removal follows the same snapshot-and-retry loop, so a concurrent add and remove
			// cannot overwrite one another.
			remove
			{
				System.EventHandler eventHandler = ClickEventEvent;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					// Delegate.Remove drops the last occurrence of value from the list. If value
					// was never added, the list comes back unchanged. Removing the only handler
					// yields null, which leaves the event with no subscribers.
					System.EventHandler value2 = (System.EventHandler)global::System.Delegate.Remove(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref ClickEventEvent, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Same loop over DblClickEvent. Adding one handler twice puts it in the list twice, so it
		/// runs twice per event and needs two removals before it stops.
		/// </summary>
		public event System.EventHandler DblClick
		{
			add
			{
				System.EventHandler eventHandler = DblClickEvent;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler value2 = (System.EventHandler)global::System.Delegate.Combine(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref DblClickEvent, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}

			remove
			{
				System.EventHandler eventHandler = DblClickEvent;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler value2 = (System.EventHandler)global::System.Delegate.Remove(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref DblClickEvent, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Subscribers to MouseMoveEvent are kept in MouseMoveEventEvent. These accessor bodies
		/// differ from ClickEvent's only in delegate type and field.
		/// </summary>
		public event _DAdrawEvents_MouseMoveEventHandler MouseMoveEvent
		{
			add
			{
				_DAdrawEvents_MouseMoveEventHandler mouseMoveEventHandler = MouseMoveEventEvent;
				_DAdrawEvents_MouseMoveEventHandler mouseMoveEventHandler2;
				do
				{
					mouseMoveEventHandler2 = mouseMoveEventHandler;
					// Combine returns Delegate, hence the cast back to the handler type. Because
					// value and the field share that type, the cast cannot fail.
					_DAdrawEvents_MouseMoveEventHandler value2 = (_DAdrawEvents_MouseMoveEventHandler)global::System.Delegate.Combine(mouseMoveEventHandler2, value);
					mouseMoveEventHandler = global::System.Threading.Interlocked.CompareExchange(ref MouseMoveEventEvent, value2, mouseMoveEventHandler2);
				}
				while ((object)mouseMoveEventHandler != mouseMoveEventHandler2);
			}

			remove
			{
				_DAdrawEvents_MouseMoveEventHandler mouseMoveEventHandler = MouseMoveEventEvent;
				_DAdrawEvents_MouseMoveEventHandler mouseMoveEventHandler2;
				do
				{
					mouseMoveEventHandler2 = mouseMoveEventHandler;
					_DAdrawEvents_MouseMoveEventHandler value2 = (_DAdrawEvents_MouseMoveEventHandler)global::System.Delegate.Remove(mouseMoveEventHandler2, value);
					mouseMoveEventHandler = global::System.Threading.Interlocked.CompareExchange(ref MouseMoveEventEvent, value2, mouseMoveEventHandler2);
				}
				while ((object)mouseMoveEventHandler != mouseMoveEventHandler2);
			}
		}

		/// <summary>
		/// Handlers for MouseDownEvent live in MouseDownEventEvent. Subscribing or unsubscribing
		/// null changes nothing: Combine and Remove with a null value both return the snapshot
		/// unchanged, and the CompareExchange then succeeds without altering the field.
		/// </summary>
		public event _DAdrawEvents_MouseDownEventHandler MouseDownEvent
		{
			add
			{
				_DAdrawEvents_MouseDownEventHandler mouseDownEventHandler = MouseDownEventEvent;
				_DAdrawEvents_MouseDownEventHandler mouseDownEventHandler2;
				do
				{
					mouseDownEventHandler2 = mouseDownEventHandler;
					_DAdrawEvents_MouseDownEventHandler value2 = (_DAdrawEvents_MouseDownEventHandler)global::System.Delegate.Combine(mouseDownEventHandler2, value);
					mouseDownEventHandler = global::System.Threading.Interlocked.CompareExchange(ref MouseDownEventEvent, value2, mouseDownEventHandler2);
				}
				while ((object)mouseDownEventHandler != mouseDownEventHandler2);
			}

			remove
			{
				_DAdrawEvents_MouseDownEventHandler mouseDownEventHandler = MouseDownEventEvent;
				_DAdrawEvents_MouseDownEventHandler mouseDownEventHandler2;
				do
				{
					mouseDownEventHandler2 = mouseDownEventHandler;
					_DAdrawEvents_MouseDownEventHandler value2 = (_DAdrawEvents_MouseDownEventHandler)global::System.Delegate.Remove(mouseDownEventHandler2, value);
					mouseDownEventHandler = global::System.Threading.Interlocked.CompareExchange(ref MouseDownEventEvent, value2, mouseDownEventHandler2);
				}
				while ((object)mouseDownEventHandler != mouseDownEventHandler2);
			}
		}

		/// <summary>
		/// MouseUpEventEvent holds these handlers. A multicast delegate calls its entries in the
		/// order they were added, so subscription order is invocation order.
		/// </summary>
		public event _DAdrawEvents_MouseUpEventHandler MouseUpEvent
		{
			add
			{
				_DAdrawEvents_MouseUpEventHandler mouseUpEventHandler = MouseUpEventEvent;
				_DAdrawEvents_MouseUpEventHandler mouseUpEventHandler2;
				do
				{
					mouseUpEventHandler2 = mouseUpEventHandler;
					_DAdrawEvents_MouseUpEventHandler value2 = (_DAdrawEvents_MouseUpEventHandler)global::System.Delegate.Combine(mouseUpEventHandler2, value);
					mouseUpEventHandler = global::System.Threading.Interlocked.CompareExchange(ref MouseUpEventEvent, value2, mouseUpEventHandler2);
				}
				while ((object)mouseUpEventHandler != mouseUpEventHandler2);
			}

			remove
			{
				_DAdrawEvents_MouseUpEventHandler mouseUpEventHandler = MouseUpEventEvent;
				_DAdrawEvents_MouseUpEventHandler mouseUpEventHandler2;
				do
				{
					mouseUpEventHandler2 = mouseUpEventHandler;
					_DAdrawEvents_MouseUpEventHandler value2 = (_DAdrawEvents_MouseUpEventHandler)global::System.Delegate.Remove(mouseUpEventHandler2, value);
					mouseUpEventHandler = global::System.Threading.Interlocked.CompareExchange(ref MouseUpEventEvent, value2, mouseUpEventHandler2);
				}
				while ((object)mouseUpEventHandler != mouseUpEventHandler2);
			}
		}

		/// <summary>
		/// Delegate lists are immutable. Code that copies KeyDownEventEvent into a local before
		/// invoking it keeps a stable list, even while this accessor publishes a new one.
		/// </summary>
		public event _DAdrawEvents_KeyDownEventHandler KeyDownEvent
		{
			add
			{
				_DAdrawEvents_KeyDownEventHandler keyDownEventHandler = KeyDownEventEvent;
				_DAdrawEvents_KeyDownEventHandler keyDownEventHandler2;
				do
				{
					keyDownEventHandler2 = keyDownEventHandler;
					_DAdrawEvents_KeyDownEventHandler value2 = (_DAdrawEvents_KeyDownEventHandler)global::System.Delegate.Combine(keyDownEventHandler2, value);
					keyDownEventHandler = global::System.Threading.Interlocked.CompareExchange(ref KeyDownEventEvent, value2, keyDownEventHandler2);
				}
				while ((object)keyDownEventHandler != keyDownEventHandler2);
			}

			remove
			{
				_DAdrawEvents_KeyDownEventHandler keyDownEventHandler = KeyDownEventEvent;
				_DAdrawEvents_KeyDownEventHandler keyDownEventHandler2;
				do
				{
					keyDownEventHandler2 = keyDownEventHandler;
					_DAdrawEvents_KeyDownEventHandler value2 = (_DAdrawEvents_KeyDownEventHandler)global::System.Delegate.Remove(keyDownEventHandler2, value);
					keyDownEventHandler = global::System.Threading.Interlocked.CompareExchange(ref KeyDownEventEvent, value2, keyDownEventHandler2);
				}
				while ((object)keyDownEventHandler != keyDownEventHandler2);
			}
		}

		/// <summary>
		/// KeyUpEventEvent backs this event. The loop normally runs once; a second pass happens
		/// only when another thread changed the field between the snapshot and the CompareExchange.
		/// </summary>
		public event _DAdrawEvents_KeyUpEventHandler KeyUpEvent
		{
			add
			{
				_DAdrawEvents_KeyUpEventHandler keyUpEventHandler = KeyUpEventEvent;
				_DAdrawEvents_KeyUpEventHandler keyUpEventHandler2;
				do
				{
					keyUpEventHandler2 = keyUpEventHandler;
					_DAdrawEvents_KeyUpEventHandler value2 = (_DAdrawEvents_KeyUpEventHandler)global::System.Delegate.Combine(keyUpEventHandler2, value);
					keyUpEventHandler = global::System.Threading.Interlocked.CompareExchange(ref KeyUpEventEvent, value2, keyUpEventHandler2);
				}
				while ((object)keyUpEventHandler != keyUpEventHandler2);
			}

			remove
			{
				_DAdrawEvents_KeyUpEventHandler keyUpEventHandler = KeyUpEventEvent;
				_DAdrawEvents_KeyUpEventHandler keyUpEventHandler2;
				do
				{
					keyUpEventHandler2 = keyUpEventHandler;
					_DAdrawEvents_KeyUpEventHandler value2 = (_DAdrawEvents_KeyUpEventHandler)global::System.Delegate.Remove(keyUpEventHandler2, value);
					keyUpEventHandler = global::System.Threading.Interlocked.CompareExchange(ref KeyUpEventEvent, value2, keyUpEventHandler2);
				}
				while ((object)keyUpEventHandler != keyUpEventHandler2);
			}
		}

		/// <summary>
		/// GetProcInfoEvent backs this event, which uses the same snapshot, combine and
		/// compare-and-swap steps with its own delegate type.
		/// </summary>
		public event _DAdrawEvents_GetProcInfoEventHandler GetProcInfo
		{
			add
			{
				_DAdrawEvents_GetProcInfoEventHandler getProcInfoEventHandler = GetProcInfoEvent;
				_DAdrawEvents_GetProcInfoEventHandler getProcInfoEventHandler2;
				do
				{
					getProcInfoEventHandler2 = getProcInfoEventHandler;
					_DAdrawEvents_GetProcInfoEventHandler value2 = (_DAdrawEvents_GetProcInfoEventHandler)global::System.Delegate.Combine(getProcInfoEventHandler2, value);
					getProcInfoEventHandler = global::System.Threading.Interlocked.CompareExchange(ref GetProcInfoEvent, value2, getProcInfoEventHandler2);
				}
				while ((object)getProcInfoEventHandler != getProcInfoEventHandler2);
			}

			remove
			{
				_DAdrawEvents_GetProcInfoEventHandler getProcInfoEventHandler = GetProcInfoEvent;
				_DAdrawEvents_GetProcInfoEventHandler getProcInfoEventHandler2;
				do
				{
					getProcInfoEventHandler2 = getProcInfoEventHandler;
					_DAdrawEvents_GetProcInfoEventHandler value2 = (_DAdrawEvents_GetProcInfoEventHandler)global::System.Delegate.Remove(getProcInfoEventHandler2, value);
					getProcInfoEventHandler = global::System.Threading.Interlocked.CompareExchange(ref GetProcInfoEvent, value2, getProcInfoEventHandler2);
				}
				while ((object)getProcInfoEventHandler != getProcInfoEventHandler2);
			}
		}

		/// <summary>
		/// ViewMouseMoveEvent backs this event, updated by the same retry loop.
		/// </summary>
		public event _DAdrawEvents_ViewMouseMoveEventHandler ViewMouseMove
		{
			add
			{
				_DAdrawEvents_ViewMouseMoveEventHandler viewMouseMoveEventHandler = ViewMouseMoveEvent;
				_DAdrawEvents_ViewMouseMoveEventHandler viewMouseMoveEventHandler2;
				do
				{
					viewMouseMoveEventHandler2 = viewMouseMoveEventHandler;
					_DAdrawEvents_ViewMouseMoveEventHandler value2 = (_DAdrawEvents_ViewMouseMoveEventHandler)global::System.Delegate.Combine(viewMouseMoveEventHandler2, value);
					viewMouseMoveEventHandler = global::System.Threading.Interlocked.CompareExchange(ref ViewMouseMoveEvent, value2, viewMouseMoveEventHandler2);
				}
				while ((object)viewMouseMoveEventHandler != viewMouseMoveEventHandler2);
			}

			remove
			{
				_DAdrawEvents_ViewMouseMoveEventHandler viewMouseMoveEventHandler = ViewMouseMoveEvent;
				_DAdrawEvents_ViewMouseMoveEventHandler viewMouseMoveEventHandler2;
				do
				{
					viewMouseMoveEventHandler2 = viewMouseMoveEventHandler;
					_DAdrawEvents_ViewMouseMoveEventHandler value2 = (_DAdrawEvents_ViewMouseMoveEventHandler)global::System.Delegate.Remove(viewMouseMoveEventHandler2, value);
					viewMouseMoveEventHandler = global::System.Threading.Interlocked.CompareExchange(ref ViewMouseMoveEvent, value2, viewMouseMoveEventHandler2);
				}
				while ((object)viewMouseMoveEventHandler != viewMouseMoveEventHandler2);
			}
		}

		/// <summary>
		/// ViewMouseDownEvent backs this event; add and remove each retry until their
		/// CompareExchange sees an unchanged snapshot.
		/// </summary>
		public event _DAdrawEvents_ViewMouseDownEventHandler ViewMouseDown
		{
			add
			{
				_DAdrawEvents_ViewMouseDownEventHandler viewMouseDownEventHandler = ViewMouseDownEvent;
				_DAdrawEvents_ViewMouseDownEventHandler viewMouseDownEventHandler2;
				do
				{
					viewMouseDownEventHandler2 = viewMouseDownEventHandler;
					_DAdrawEvents_ViewMouseDownEventHandler value2 = (_DAdrawEvents_ViewMouseDownEventHandler)global::System.Delegate.Combine(viewMouseDownEventHandler2, value);
					viewMouseDownEventHandler = global::System.Threading.Interlocked.CompareExchange(ref ViewMouseDownEvent, value2, viewMouseDownEventHandler2);
				}
				while ((object)viewMouseDownEventHandler != viewMouseDownEventHandler2);
			}

			remove
			{
				_DAdrawEvents_ViewMouseDownEventHandler viewMouseDownEventHandler = ViewMouseDownEvent;
				_DAdrawEvents_ViewMouseDownEventHandler viewMouseDownEventHandler2;
				do
				{
					viewMouseDownEventHandler2 = viewMouseDownEventHandler;
					_DAdrawEvents_ViewMouseDownEventHandler value2 = (_DAdrawEvents_ViewMouseDownEventHandler)global::System.Delegate.Remove(viewMouseDownEventHandler2, value);
					viewMouseDownEventHandler = global::System.Threading.Interlocked.CompareExchange(ref ViewMouseDownEvent, value2, viewMouseDownEventHandler2);
				}
				while ((object)viewMouseDownEventHandler != viewMouseDownEventHandler2);
			}
		}

		/// <summary>
		/// ViewMouseUpEvent backs this event, with the same lock-free add and remove.
		/// </summary>
		public event _DAdrawEvents_ViewMouseUpEventHandler ViewMouseUp
		{
			add
			{
				_DAdrawEvents_ViewMouseUpEventHandler viewMouseUpEventHandler = ViewMouseUpEvent;
				_DAdrawEvents_ViewMouseUpEventHandler viewMouseUpEventHandler2;
				do
				{
					viewMouseUpEventHandler2 = viewMouseUpEventHandler;
					_DAdrawEvents_ViewMouseUpEventHandler value2 = (_DAdrawEvents_ViewMouseUpEventHandler)global::System.Delegate.Combine(viewMouseUpEventHandler2, value);
					viewMouseUpEventHandler = global::System.Threading.Interlocked.CompareExchange(ref ViewMouseUpEvent, value2, viewMouseUpEventHandler2);
				}
				while ((object)viewMouseUpEventHandler != viewMouseUpEventHandler2);
			}

			remove
			{
				_DAdrawEvents_ViewMouseUpEventHandler viewMouseUpEventHandler = ViewMouseUpEvent;
				_DAdrawEvents_ViewMouseUpEventHandler viewMouseUpEventHandler2;
				do
				{
					viewMouseUpEventHandler2 = viewMouseUpEventHandler;
					_DAdrawEvents_ViewMouseUpEventHandler value2 = (_DAdrawEvents_ViewMouseUpEventHandler)global::System.Delegate.Remove(viewMouseUpEventHandler2, value);
					viewMouseUpEventHandler = global::System.Threading.Interlocked.CompareExchange(ref ViewMouseUpEvent, value2, viewMouseUpEventHandler2);
				}
				while ((object)viewMouseUpEventHandler != viewMouseUpEventHandler2);
			}
		}

		/// <summary>
		/// AfterInit uses the plain System.EventHandler type, like ClickEvent and DblClick, and is
		/// stored in AfterInitEvent.
		/// </summary>
		public event System.EventHandler AfterInit
		{
			add
			{
				System.EventHandler eventHandler = AfterInitEvent;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler value2 = (System.EventHandler)global::System.Delegate.Combine(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref AfterInitEvent, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}

			remove
			{
				System.EventHandler eventHandler = AfterInitEvent;
				System.EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					System.EventHandler value2 = (System.EventHandler)global::System.Delegate.Remove(eventHandler2, value);
					eventHandler = global::System.Threading.Interlocked.CompareExchange(ref AfterInitEvent, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// ViewKeyUpEvent backs this event; the accessors behave exactly as the other view events'
		/// do.
		/// </summary>
		public event _DAdrawEvents_ViewKeyUpEventHandler ViewKeyUp
		{
			add
			{
				_DAdrawEvents_ViewKeyUpEventHandler viewKeyUpEventHandler = ViewKeyUpEvent;
				_DAdrawEvents_ViewKeyUpEventHandler viewKeyUpEventHandler2;
				do
				{
					viewKeyUpEventHandler2 = viewKeyUpEventHandler;
					_DAdrawEvents_ViewKeyUpEventHandler value2 = (_DAdrawEvents_ViewKeyUpEventHandler)global::System.Delegate.Combine(viewKeyUpEventHandler2, value);
					viewKeyUpEventHandler = global::System.Threading.Interlocked.CompareExchange(ref ViewKeyUpEvent, value2, viewKeyUpEventHandler2);
				}
				while ((object)viewKeyUpEventHandler != viewKeyUpEventHandler2);
			}

			remove
			{
				_DAdrawEvents_ViewKeyUpEventHandler viewKeyUpEventHandler = ViewKeyUpEvent;
				_DAdrawEvents_ViewKeyUpEventHandler viewKeyUpEventHandler2;
				do
				{
					viewKeyUpEventHandler2 = viewKeyUpEventHandler;
					_DAdrawEvents_ViewKeyUpEventHandler value2 = (_DAdrawEvents_ViewKeyUpEventHandler)global::System.Delegate.Remove(viewKeyUpEventHandler2, value);
					viewKeyUpEventHandler = global::System.Threading.Interlocked.CompareExchange(ref ViewKeyUpEvent, value2, viewKeyUpEventHandler2);
				}
				while ((object)viewKeyUpEventHandler != viewKeyUpEventHandler2);
			}
		}

		/// <summary>
		/// ViewKeyDownEvent backs this event, updated by the same snapshot-and-retry loop.
		/// </summary>
		public event _DAdrawEvents_ViewKeyDownEventHandler ViewKeyDown
		{
			add
			{
				_DAdrawEvents_ViewKeyDownEventHandler viewKeyDownEventHandler = ViewKeyDownEvent;
				_DAdrawEvents_ViewKeyDownEventHandler viewKeyDownEventHandler2;
				do
				{
					viewKeyDownEventHandler2 = viewKeyDownEventHandler;
					_DAdrawEvents_ViewKeyDownEventHandler value2 = (_DAdrawEvents_ViewKeyDownEventHandler)global::System.Delegate.Combine(viewKeyDownEventHandler2, value);
					viewKeyDownEventHandler = global::System.Threading.Interlocked.CompareExchange(ref ViewKeyDownEvent, value2, viewKeyDownEventHandler2);
				}
				while ((object)viewKeyDownEventHandler != viewKeyDownEventHandler2);
			}

			remove
			{
				_DAdrawEvents_ViewKeyDownEventHandler viewKeyDownEventHandler = ViewKeyDownEvent;
				_DAdrawEvents_ViewKeyDownEventHandler viewKeyDownEventHandler2;
				do
				{
					viewKeyDownEventHandler2 = viewKeyDownEventHandler;
					_DAdrawEvents_ViewKeyDownEventHandler value2 = (_DAdrawEvents_ViewKeyDownEventHandler)global::System.Delegate.Remove(viewKeyDownEventHandler2, value);
					viewKeyDownEventHandler = global::System.Threading.Interlocked.CompareExchange(ref ViewKeyDownEvent, value2, viewKeyDownEventHandler2);
				}
				while ((object)viewKeyDownEventHandler != viewKeyDownEventHandler2);
			}
		}

		/// <summary>
		/// MouseDownOverEvent backs this event, the last one declared, and its accessors follow the
		/// same loop.
		/// </summary>
		public event _DAdrawEvents_MouseDownOverEventHandler MouseDownOver
		{
			add
			{
				_DAdrawEvents_MouseDownOverEventHandler mouseDownOverEventHandler = MouseDownOverEvent;
				_DAdrawEvents_MouseDownOverEventHandler mouseDownOverEventHandler2;
				do
				{
					mouseDownOverEventHandler2 = mouseDownOverEventHandler;
					_DAdrawEvents_MouseDownOverEventHandler value2 = (_DAdrawEvents_MouseDownOverEventHandler)global::System.Delegate.Combine(mouseDownOverEventHandler2, value);
					mouseDownOverEventHandler = global::System.Threading.Interlocked.CompareExchange(ref MouseDownOverEvent, value2, mouseDownOverEventHandler2);
				}
				while ((object)mouseDownOverEventHandler != mouseDownOverEventHandler2);
			}

			remove
			{
				_DAdrawEvents_MouseDownOverEventHandler mouseDownOverEventHandler = MouseDownOverEvent;
				_DAdrawEvents_MouseDownOverEventHandler mouseDownOverEventHandler2;
				do
				{
					mouseDownOverEventHandler2 = mouseDownOverEventHandler;
					_DAdrawEvents_MouseDownOverEventHandler value2 = (_DAdrawEvents_MouseDownOverEventHandler)global::System.Delegate.Remove(mouseDownOverEventHandler2, value);
					mouseDownOverEventHandler = global::System.Threading.Interlocked.CompareExchange(ref MouseDownOverEvent, value2, mouseDownOverEventHandler2);
				}
				while ((object)mouseDownOverEventHandler != mouseDownOverEventHandler2);
			}
		}

		/// <summary>
		/// This and every method after it follow one pattern. Each rejects the call while ocx is
		/// null; otherwise it forwards its arguments unchanged to the same-named member of ocx and
		/// returns that result, if any. Being virtual, each can be overridden in a derived class to
		/// intercept or adjust a call.
		/// </summary>
		public virtual void EnableHotEnt(bool isOn)
		{
			if (ocx == null)
			{
				// The exception records the member name, and MethodInvoke marks the failure as
				// happening during a method call rather than a property get or set.
				throw new InvalidActiveXStateException("EnableHotEnt", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.EnableHotEnt(isOn);
		}

		/// <summary>
		/// Forwards the entity id and the five object arguments in their given order, and returns
		/// the bool from the control as is.
		/// </summary>
		public virtual bool AxTrasf(int ent, object origin1, object dir1, object xdir1, object origin2, object dir2)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("AxTrasf", ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.AxTrasf(ent, origin1, dir1, xdir1, origin2, dir2);
		}

		/// <summary>
		/// Both ints go through untouched; no range check on grpid or faceinx is made on this side.
		/// </summary>
		public virtual bool SetGroupPlaneByBoxFace(int grpid, int faceinx)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("SetGroupPlaneByBoxFace", ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.SetGroupPlaneByBoxFace(grpid, faceinx);
		}

		/// <summary>
		/// Parameterless call, forwarded as soon as ocx is set.
		/// </summary>
		public virtual void ToDrawAbsorb()
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("ToDrawAbsorb", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ToDrawAbsorb();
		}

		/// <summary>
		/// pt is typed object, so whatever the caller passes is handed to ocx as is, and COM
		/// interop marshals it as a VARIANT.
		/// </summary>
		public virtual bool SetGroupInsPt(int grpid, object pt)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("SetGroupInsPt", ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.SetGroupInsPt(grpid, pt);
		}

		/// <summary>
		/// ent is forwarded unchecked, and the bool result comes straight from ocx.
		/// </summary>
		public virtual bool SetEntAbsorb(int ent)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("SetEntAbsorb", ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.SetEntAbsorb(ent);
		}

		/// <summary>
		/// Both the flag and the double go to ocx in one call.
		/// </summary>
		public virtual void EnableAbsorbHigh(bool isOn, double high)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("EnableAbsorbHigh", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.EnableAbsorbHigh(isOn, high);
		}

		/// <summary>
		/// grpid and depth are passed through without conversion or validation.
		/// </summary>
		public virtual void SetGroupAbsorbDepth(int grpid, double depth)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("SetGroupAbsorbDepth", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetGroupAbsorbDepth(grpid, depth);
		}

		/// <summary>
		/// Forwards isOn to the member of ocx with exactly this name.
		/// </summary>
		public virtual void EnalbeOnMoveToPt(bool isOn)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("EnalbeOnMoveToPt", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.EnalbeOnMoveToPt(isOn);
		}

		/// <summary>
		/// x, y and z are passed by reference, so whatever the control writes into them lands in
		/// the caller's variables. The bool return is the control's own.
		/// </summary>
		public virtual bool GetGroupBndPt(int grpid, int inX, ref double x, ref double y, ref double z)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("GetGroupBndPt", ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.GetGroupBndPt(grpid, inX, ref x, ref y, ref z);
		}

		public virtual void EnableGroupBndHaveMesh(bool isHave)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("EnableGroupBndHaveMesh", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.EnableGroupBndHaveMesh(isHave);
		}

		public virtual void EnableCheckAbsorbIns(bool isChk)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("EnableCheckAbsorbIns", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.EnableCheckAbsorbIns(isChk);
		}

		/// <summary>
		/// Four object arguments go to ocx in their given order, and the double it returns comes
		/// back unchanged.
		/// </summary>
		public virtual double CalVectorAngle(object dir1, object dir2, object ydir, object xDir)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("CalVectorAngle", ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.CalVectorAngle(dir1, dir2, ydir, xDir);
		}

		public virtual bool IsSetGroupPlane(int grpid)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("IsSetGroupPlane", ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.IsSetGroupPlane(grpid);
		}

		public virtual void EnableGroupOsnapOnlyBnd(bool isOn)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("EnableGroupOsnapOnlyBnd", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.EnableGroupOsnapOnlyBnd(isOn);
		}

		public virtual void EnableOutsideDragDrop(bool isOn)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("EnableOutsideDragDrop", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.EnableOutsideDragDrop(isOn);
		}

		/// <summary>
		/// The bool and four object arguments are forwarded in order. Like the other object
		/// parameters, they are marshalled as VARIANTs.
		/// </summary>
		public virtual void Enable3DTextUserPlane(bool isOn, object org, object dir, object xDir, object ydir)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("Enable3DTextUserPlane", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Enable3DTextUserPlane(isOn, org, dir, xDir, ydir);
		}

		/// <summary>
		/// Returns the int produced by the control for the given file name; filename is passed as a
		/// string with no check on this side.
		/// </summary>
		public virtual int Imp3DSWithTexture(string filename)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("Imp3DSWithTexture", ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.Imp3DSWithTexture(filename);
		}

		/// <summary>
		/// filename is forwarded unchecked, and nothing is returned.
		/// </summary>
		public virtual void ExpObjWithTexture(string filename)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("ExpObjWithTexture", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ExpObjWithTexture(filename);
		}

		/// <summary>
		/// Returns the control's int result for filename unchanged.
		/// </summary>
		public virtual int ImpObjWithTexture(string filename)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("ImpObjWithTexture", ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.ImpObjWithTexture(filename);
		}

		/// <summary>
		/// The flag and the file name are passed together in one call to ocx.
		/// </summary>
		public virtual void EnableEWDPass(bool isOn, string filename)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("EnableEWDPass", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.EnableEWDPass(isOn, filename);
		}

		public virtual void EnableDisplayInsideMesh(bool isOn)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("EnableDisplayInsideMesh", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.EnableDisplayInsideMesh(isOn);
		}

		public virtual void UnLimitAbsorbHight(bool isOn)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("UnLimitAbsorbHight", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.UnLimitAbsorbHight(isOn);
		}

		public virtual bool TextureFaceOfSolid(int ent, object pt)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("TextureFaceOfSolid", ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.TextureFaceOfSolid(ent, pt);
		}

		/// <summary>
		/// All six values pass by reference. After the call, the caller's variables hold what the
		/// control wrote back.
		/// </summary>
		public virtual void GetCamera(ref double atX, ref double atY, ref double atZ, ref double eyeX, ref double eyeY, ref double eyeZ)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("GetCamera", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.GetCamera(ref atX, ref atY, ref atZ, ref eyeX, ref eyeY, ref eyeZ);
		}

		/// <summary>
		/// The two object arguments are forwarded, and the double result is returned unchanged.
		/// </summary>
		public virtual double VectorAngle(object dir1, object dir2)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("VectorAngle", ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.VectorAngle(dir1, dir2);
		}

		/// <summary>
		/// ent and pt are forwarded, and the control's bool answer is returned.
		/// </summary>
		public virtual bool IsPtIn3DSolid(int ent, object pt)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("IsPtIn3DSolid", ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.IsPtIn3DSolid(ent, pt);
		}

		public virtual void LockPerspectiveMouseWheel(bool isLock)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("LockPerspectiveMouseWheel", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.LockPerspectiveMouseWheel(isLock);
		}

		/// <summary>
		/// center is an object marshalled as a VARIANT, and bnddst is a double passed as given.
		/// </summary>
		public virtual void EnableInnerOrbit(bool isOn, object center, double bnddst)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("EnableInnerOrbit", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.EnableInnerOrbit(isOn, center, bnddst);
		}

		public virtual void SetAbsorbTopBottomOffset(double topoff, double bottomoff)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("SetAbsorbTopBottomOffset", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetAbsorbTopBottomOffset(topoff, bottomoff);
		}

		public virtual void SetAbsorbTopOrBottom(int ent, int type)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("SetAbsorbTopOrBottom", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetAbsorbTopOrBottom(ent, type);
		}

		/// <summary>
		/// minPt and maxPt go to ocx in that order, as objects.
		/// </summary>
		public virtual void SetCameraInBox(object minPt, object maxPt)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("SetCameraInBox", ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetCameraInBox(minPt, maxPt);
		}

		public virtual bool IsMesh(int ent)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("IsMesh", ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.IsMesh(ent);
		}

		/// <summary>
		/// r, g and b are forwarded as given, with no clamping on this side, and the bool result is
		/// the control's.
		/// </summary>
		public virtual bool SetRGBColor(int ent, int r, int g, int b)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("SetRGBColor", ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.SetRGBColor(ent, r, g, b);
		}

		/// <summary>
		/// Takes no input; the answer comes solely from ocx.
		/// </summary>
		public virtual bool IsSupportRayTrace()
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("IsSupportRayTrace", ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.IsSupportRayTrace();
		}

		/// <summary>
		/// The last forwarding method: ent and isHide are passed through, and the control's bool is
		/// returned.
		/// </summary>
		public virtual bool HideSolid(int ent, bool isHide)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("HideSolid", ActiveXInvokeKind.MethodInvoke);
			}
			return ocx.HideSolid(ent, isHide);
		}
	}
}
