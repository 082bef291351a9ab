/*
 * Connects .NET delegates to a COM object's outgoing events through the standard connection point
 * protocol. The constructor only keeps the object as an IConnectionPointContainer. The first add_
 * call runs Init, which finds the connection point and creates an empty helper list. Each add_
 * call then advises a new sink helper that carries one handler and the cookie returned for it.
 * Each remove_ method finds the first helper whose field for its event equals the handler,
 * unadvises it by cookie, and lets go of the connection point once no helpers remain; Dispose
 * unadvises whatever is left. All add_, remove_ and release paths hold the monitor on this
 * instance, and Init runs only inside them.
 */
namespace EWDRAWLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Threading;

    internal sealed partial class _DAdrawEvents_EventProvider : _DAdrawEvents_Event, IDisposable
    {
        // Fields
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink helpers currently advised, in add order, each holding one handler and its cookie.
        /// It is null before the first add and again after the last remove or a release, so null
        /// means no live subscriptions; the remove methods test for null before searching.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point found by Init and held until the last helper is removed or the sinks
        /// are released. The add methods treat null as the signal to run Init again, so every
        /// release sets this field to null together with the helper list.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        // Methods
        private void Init()
        {
            // Looks up the connection point for the outgoing interface and starts a new, empty
            // helper list. It runs only from the add methods, under their lock, when no connection
            // point is held; the list is null at those times, so no advised helpers are ever
            // discarded.
            IConnectionPoint point;
            // The sixteen bytes build the interface identifier passed to FindConnectionPoint; the
            // Guid(byte[]) constructor requires exactly sixteen bytes.
            Guid eventsId = new Guid(new byte[] { 1, 56, 234, 32, 25, 118, 63, 76, 148, 11, 80, 187, 143, 121, 159, 194 });
            // A failing result from the container surfaces as an exception before the field is
            // assigned, so m_ConnectionPoint stays null and the next add calls Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsId, out point);
            this.m_ConnectionPoint = point;
            // The list is created only after the lookup succeeds, so both fields stay null
            // together when the lookup fails.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes a Click handler by advising a sink helper of its own, so the source holds one
        /// connection per handler rather than one shared sink. Adding the same handler twice
        /// creates two helpers with two cookies.
        /// </summary>
        public void add_Click(_DAdrawEvents_ClickEventHandler handler)
        {
            _DAdrawEvents_SinkHelper helper;
            int cookie;
            // Locks this instance so that the lazy Init, Advise and list update happen as one step
            // relative to the remove methods and ReleaseSinks, which take the same lock.
            Monitor.Enter(this);
            try
            {
                // The connection point is null after construction and after the last handler is
                // removed or the sinks are released, so subscribing after that reconnects through
                // Init.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // A new helper is made on every call, because each advised connection is
                // identified by the cookie stored in its own helper.
                helper = new _DAdrawEvents_SinkHelper();
                cookie = 0;
                // If Advise throws, the helper never reaches the list and the finally block still
                // exits the monitor; a connection point just found by Init stays held with an
                // empty list.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is the only key Unadvise accepts, so it must be stored here for the
                // helper to be removed later.
                helper.m_dwCookie = cookie;
                helper.m_ClickDelegate = handler;
                // Helpers are appended at the end and the remove methods search from index 0, so
                // the earliest added equal handler is the first one removed.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a DblClick handler by the same steps as add_Click. Only the helper field
        /// differs, and remove_DblClick compares that field, so a handler added here is removed
        /// only through remove_DblClick.
        /// </summary>
        public void add_DblClick(_DAdrawEvents_DblClickEventHandler handler)
        {
            _DAdrawEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DAdrawEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DblClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// MouseMove subscription, with the same lazy Init, per-handler Advise and list append as
        /// the other add methods. The handler is kept in m_MouseMoveDelegate.
        /// </summary>
        public void add_MouseMove(_DAdrawEvents_MouseMoveEventHandler handler)
        {
            _DAdrawEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DAdrawEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseMoveDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// MouseDown subscription. Each call costs one Advise on the connection point, so n
        /// handlers on this event mean n separate connections and n cookies in the list.
        /// </summary>
        public void add_MouseDown(_DAdrawEvents_MouseDownEventHandler handler)
        {
            _DAdrawEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DAdrawEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// MouseUp subscription. The helper goes into the same shared list as helpers for every
        /// other event, so it counts toward the total that decides when the remove methods release
        /// the connection point.
        /// </summary>
        public void add_MouseUp(_DAdrawEvents_MouseUpEventHandler handler)
        {
            _DAdrawEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DAdrawEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// KeyDown subscription, in the order lock, lazy Init, Advise, store cookie, append. The
        /// handler goes into m_KeyDownDelegate only after Advise has returned.
        /// </summary>
        public void add_KeyDown(_DAdrawEvents_KeyDownEventHandler handler)
        {
            _DAdrawEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DAdrawEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_KeyDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// KeyUp subscription. The handler is assigned only after Advise succeeds, so a failing
        /// Advise leaves nothing of this handler in the list.
        /// </summary>
        public void add_KeyUp(_DAdrawEvents_KeyUpEventHandler handler)
        {
            _DAdrawEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DAdrawEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_KeyUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// GetProcInfo subscription by the same pattern. The list holds helpers for every event
        /// kind, and only m_GetProcInfoDelegate marks this helper as one that remove_GetProcInfo
        /// can match.
        /// </summary>
        public void add_GetProcInfo(_DAdrawEvents_GetProcInfoEventHandler handler)
        {
            _DAdrawEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DAdrawEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_GetProcInfoDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// ViewMouseMove subscription. A null handler is stored as given, but remove_ViewMouseMove
        /// skips helpers whose delegate field is null, so such a helper goes away only through
        /// ReleaseSinks.
        /// </summary>
        public void add_ViewMouseMove(_DAdrawEvents_ViewMouseMoveEventHandler handler)
        {
            _DAdrawEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DAdrawEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ViewMouseMoveDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// ViewMouseDown subscription. Like every add method, it reuses a connection point that is
        /// already held and calls Init only when none is held.
        /// </summary>
        public void add_ViewMouseDown(_DAdrawEvents_ViewMouseDownEventHandler handler)
        {
            _DAdrawEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DAdrawEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ViewMouseDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// ViewMouseUp subscription with the same lock-guarded steps. The monitor is exited in the
        /// finally block even when Init or Advise throws.
        /// </summary>
        public void add_ViewMouseUp(_DAdrawEvents_ViewMouseUpEventHandler handler)
        {
            _DAdrawEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DAdrawEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ViewMouseUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// AfterInit subscription. Because the connection point is found lazily, nothing is looked
        /// up on the container until the first handler of any event is added, here or in a sibling
        /// method.
        /// </summary>
        public void add_AfterInit(_DAdrawEvents_AfterInitEventHandler handler)
        {
            _DAdrawEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DAdrawEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_AfterInitDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// ViewKeyUp subscription, by the same steps. The cookie written into the helper is the
        /// value that remove_ViewKeyUp and ReleaseSinks pass to Unadvise.
        /// </summary>
        public void add_ViewKeyUp(_DAdrawEvents_ViewKeyUpEventHandler handler)
        {
            _DAdrawEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DAdrawEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ViewKeyUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// ViewKeyDown subscription by the shared pattern, storing the handler in
        /// m_ViewKeyDownDelegate after its helper has been advised.
        /// </summary>
        public void add_ViewKeyDown(_DAdrawEvents_ViewKeyDownEventHandler handler)
        {
            _DAdrawEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DAdrawEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ViewKeyDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// MouseDownOver subscription, by the same steps as the other add methods. A change to the
        /// subscribe sequence must be repeated in each of them to keep removal and release
        /// consistent.
        /// </summary>
        public void add_MouseDownOver(_DAdrawEvents_MouseDownOverEventHandler handler)
        {
            _DAdrawEvents_SinkHelper helper;
            int cookie;
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                helper = new _DAdrawEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseDownOverDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Keeps the container for later lookups. No connection point is found here, so
        /// construction does no event wiring.
        /// </summary>
        public _DAdrawEvents_EventProvider(object container)
        {
            // A failing cast throws InvalidCastException here. A null container passes the cast
            // and fails only when the first add calls Init.
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        /// <summary>
        /// Unsubscribes a Click handler. A linear search finds the first helper whose Click field
        /// equals the handler; that helper is removed from the list and unadvised, and the
        /// connection point is released if no helpers remain. A handler that was never added is
        /// ignored.
        /// </summary>
        public void remove_Click(_DAdrawEvents_ClickEventHandler handler)
        {
            int count;
            int index;
            _DAdrawEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                // The list is null when nothing has been added or everything has been released,
                // and removal then does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is the size before removal. It is reused below to tell whether this was
                    // the last helper.
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    // The list can be non-null yet empty when the first Advise after Init threw.
                    // In that case count is 0 and the method exits without touching the connection
                    // point.
                    if (index < count)
                    {
                        while (true)
                        {
                            helper = (_DAdrawEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Delegate equality compares target and method, so a new delegate
                            // built from the same method and target matches the stored one. The
                            // null check skips helpers whose Click field is unset.
                            if ((helper.m_ClickDelegate != null) && helper.m_ClickDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                // Reached when no helper matched; the list and the connection
                                // point are left as they were.
                                return;
                            }
                        }
                        // The helper leaves the list before Unadvise runs. If Unadvise throws, the
                        // helper is already out of the list and the exception passes through the
                        // finally block.
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // For example, with count 1 the list is now empty and the connection point
                        // is released. With count 3, two helpers remain and the connection point
                        // stays held.
                        if (count <= 1)
                        {
                            // ReleaseComObject drops the runtime wrapper's reference to the
                            // connection point. Both fields are then set to null so that the next
                            // add runs Init again.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// DblClick removal, with the same search, unadvise and release steps as remove_Click,
        /// matching on m_DblClickDelegate. One call removes one helper even when the handler was
        /// added several times.
        /// </summary>
        public void remove_DblClick(_DAdrawEvents_DblClickEventHandler handler)
        {
            int count;
            int index;
            _DAdrawEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            helper = (_DAdrawEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_DblClickDelegate != null) && helper.m_DblClickDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// MouseMove removal. count is the total across all events, so removing the last MouseMove
        /// handler keeps the connection point while handlers for other events remain.
        /// </summary>
        public void remove_MouseMove(_DAdrawEvents_MouseMoveEventHandler handler)
        {
            int count;
            int index;
            _DAdrawEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            helper = (_DAdrawEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_MouseMoveDelegate != null) && helper.m_MouseMoveDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// MouseDown removal. For example, with helpers [Click h1, MouseDown h2], count is 2 and h2
        /// is found at index 1, removed and unadvised; the connection point stays because count was
        /// above 1.
        /// </summary>
        public void remove_MouseDown(_DAdrawEvents_MouseDownEventHandler handler)
        {
            int count;
            int index;
            _DAdrawEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            helper = (_DAdrawEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_MouseDownDelegate != null) && helper.m_MouseDownDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// MouseUp removal. The list is in add order, so among equal handlers the one added
        /// earliest is unadvised first.
        /// </summary>
        public void remove_MouseUp(_DAdrawEvents_MouseUpEventHandler handler)
        {
            int count;
            int index;
            _DAdrawEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            helper = (_DAdrawEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_MouseUpDelegate != null) && helper.m_MouseUpDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// KeyDown removal following the shared pattern. A handler that is not found returns early
        /// from inside the loop, and the finally block still exits the monitor.
        /// </summary>
        public void remove_KeyDown(_DAdrawEvents_KeyDownEventHandler handler)
        {
            int count;
            int index;
            _DAdrawEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            helper = (_DAdrawEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_KeyDownDelegate != null) && helper.m_KeyDownDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// KeyUp removal. Only the m_KeyUpDelegate field is compared, so a delegate equal to one
        /// registered under another event is not touched here.
        /// </summary>
        public void remove_KeyUp(_DAdrawEvents_KeyUpEventHandler handler)
        {
            int count;
            int index;
            _DAdrawEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            helper = (_DAdrawEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_KeyUpDelegate != null) && helper.m_KeyUpDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// GetProcInfo removal, by the same steps. Once the list becomes empty, both fields are
        /// null and a later add_ call of any kind reconnects.
        /// </summary>
        public void remove_GetProcInfo(_DAdrawEvents_GetProcInfoEventHandler handler)
        {
            int count;
            int index;
            _DAdrawEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            helper = (_DAdrawEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_GetProcInfoDelegate != null) && helper.m_GetProcInfoDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// ViewMouseMove removal. The search stops at the first match, so one call removes exactly
        /// one helper or none.
        /// </summary>
        public void remove_ViewMouseMove(_DAdrawEvents_ViewMouseMoveEventHandler handler)
        {
            int count;
            int index;
            _DAdrawEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            helper = (_DAdrawEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_ViewMouseMoveDelegate != null) && helper.m_ViewMouseMoveDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// ViewMouseDown removal. count is captured before RemoveAt, which is why the release test
        /// reads count &lt;= 1 rather than checking for an empty list.
        /// </summary>
        public void remove_ViewMouseDown(_DAdrawEvents_ViewMouseDownEventHandler handler)
        {
            int count;
            int index;
            _DAdrawEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            helper = (_DAdrawEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_ViewMouseDownDelegate != null) && helper.m_ViewMouseDownDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// ViewMouseUp removal by the same locked search. The lock keeps the add methods from
        /// appending between the search and RemoveAt, so index still points at the matched helper.
        /// </summary>
        public void remove_ViewMouseUp(_DAdrawEvents_ViewMouseUpEventHandler handler)
        {
            int count;
            int index;
            _DAdrawEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            helper = (_DAdrawEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_ViewMouseUpDelegate != null) && helper.m_ViewMouseUpDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// AfterInit removal. When the list is null, as it is before any add or after ReleaseSinks,
        /// the call does nothing.
        /// </summary>
        public void remove_AfterInit(_DAdrawEvents_AfterInitEventHandler handler)
        {
            int count;
            int index;
            _DAdrawEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            helper = (_DAdrawEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_AfterInitDelegate != null) && helper.m_AfterInitDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// ViewKeyUp removal, matching on m_ViewKeyUpDelegate and unadvising with that helper's
        /// cookie.
        /// </summary>
        public void remove_ViewKeyUp(_DAdrawEvents_ViewKeyUpEventHandler handler)
        {
            int count;
            int index;
            _DAdrawEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            helper = (_DAdrawEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_ViewKeyUpDelegate != null) && helper.m_ViewKeyUpDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// ViewKeyDown removal by the shared pattern. The connection point is released here only
        /// when this helper was the only one in the list.
        /// </summary>
        public void remove_ViewKeyDown(_DAdrawEvents_ViewKeyDownEventHandler handler)
        {
            int count;
            int index;
            _DAdrawEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            helper = (_DAdrawEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_ViewKeyDownDelegate != null) && helper.m_ViewKeyDownDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// MouseDownOver removal. Like the other remove methods, it releases the connection point
        /// when the removed helper was the only one left.
        /// </summary>
        public void remove_MouseDownOver(_DAdrawEvents_MouseDownOverEventHandler handler)
        {
            int count;
            int index;
            _DAdrawEvents_SinkHelper helper;
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            helper = (_DAdrawEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_MouseDownOverDelegate != null) && helper.m_MouseDownOverDelegate.Equals(handler))
                            {
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                return;
                            }
                        }
                        this.m_aEventSinkHelpers.RemoveAt(index);
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        if (count <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvises every remaining helper, whatever its event, then releases the connection point
        /// and clears both fields. Dispose calls it.
        /// </summary>
        private void ReleaseSinks()
        {
            Monitor.Enter(this);
            try
            {
                // A null connection point means nothing was connected or everything was already
                // released, so a second call does nothing. When the connection point is set, the
                // list is set too, because Init creates both.
                if (this.m_ConnectionPoint != null)
                {
                    // If Unadvise throws partway, the loop stops, the remaining cookies stay
                    // advised and both fields keep their values; the exception leaves after the
                    // monitor is exited.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        _DAdrawEvents_SinkHelper helper = (_DAdrawEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // The release comes after the loop because the Unadvise calls above still need
                    // the connection point.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A second call finds no connection point and returns without change. The container
        /// reference is kept, so an add after Dispose looks up the connection point again through
        /// Init.
        /// </summary>
        public void Dispose()
        {
            // Unadvises every sink and releases the connection point.
            this.ReleaseSinks();
            // Tells the runtime not to run a finalizer for this object, since the release work has
            // already been done.
            GC.SuppressFinalize(this);
        }
    }
}
