/*
 * Wraps an ActiveX drawing control for Windows Forms as an AxHost subclass, and adds plain classes
 * that carry event arguments. Every public method follows one pattern: check that the COM
 * interface in ocx has been obtained, then forward the arguments unchanged to the same-named
 * member of that interface and return whatever it returns. AttachInterfaces fills ocx. CreateSink
 * connects the control's event interface to an AxEWdrawEventMulticaster built for this host, and
 * DetachSink disconnects it. The internal Raise methods hand event arguments to whichever .NET
 * handlers are subscribed. Until AttachInterfaces has assigned ocx, every wrapper throws instead
 * of calling the control.
 */
namespace AxEWDRAWLib
{
    using System;
    using System.Windows.Forms;
    using EWDRAWLib;

    public partial class AxEWdraw : AxHost
    {
        public virtual void Clear3DPtBuf()
        {
            // Every wrapper opens with this check. The ocx field stays null until AttachInterfaces
            // assigns it, or if the cast there fails. Calling through a null ocx would throw a
            // bare NullReferenceException. This AxHost exception instead carries the wrapper's
            // name and marks the call as a method invocation, so the error shows which call came
            // too early.
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Clear3DPtBuf", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Clear3DPtBuf();
        }

        /// <summary>
        /// The vec argument is typed object and handed to the control as is. Nothing on the .NET
        /// side checks its shape, so a malformed value only shows up as whatever the control
        /// returns or throws.
        /// </summary>
        public virtual int Prism(int ent, double high, object vec)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Prism", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Prism(ent, high, vec);
        }

        /// <summary>
        /// The ent1 and ent2 values are integers the control itself understands. This wrapper
        /// neither validates them nor interprets the int result, so failure values follow the
        /// control's own conventions.
        /// </summary>
        public virtual int Union(int ent1, int ent2)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Union", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Union(ent1, ent2);
        }

        public virtual int Subtract(int ent1, int ent2)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Subtract", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Subtract(ent1, ent2);
        }

        public virtual int Intersect(int ent1, int ent2)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Intersect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Intersect(ent1, ent2);
        }

        public virtual void DeleteAll()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DeleteAll", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteAll();
        }

        /// <summary>
        /// Void wrappers like this give the caller no success value. A failure can only come back
        /// as an exception raised by the COM call.
        /// </summary>
        public virtual void SetPolyLineClose(bool isClose)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetPolyLineClose", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetPolyLineClose(isClose);
        }

        public virtual int Offset(double offset, int ent, object pnt)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Offset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Offset(offset, ent, pnt);
        }

        public virtual void ClearSelected()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearSelected", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearSelected();
        }

        public virtual void SetSingleSelect(bool isSingle)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetSingleSelect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSingleSelect(isSingle);
        }

        public virtual void SetGridOn(bool isOn)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetGridOn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetGridOn(isOn);
        }

        /// <summary>
        /// The iGridType parameter is a short, so an int must be cast explicitly by the caller. In
        /// an unchecked context that cast wraps silently: for example, 70000 becomes 4464 (70000
        /// minus 65536).
        /// </summary>
        public virtual void SetGridValue(double xvalue, double yvalue, double xlength, double ylength, short iGridType)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetGridValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetGridValue(xvalue, yvalue, xlength, ylength, iGridType);
        }

        /// <summary>
        /// The nine arguments are passed positionally in the same order. Swapping two doubles such
        /// as xmin and zmin still compiles, because they share a type, and the control receives the
        /// swapped values.
        /// </summary>
        public virtual int Wedge(object pnt, object vec, double dx, double dy, double dz, double xmin, double zmin, double xmax, double zmax)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Wedge", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Wedge(pnt, vec, dx, dy, dz, xmin, zmin, xmax, zmax);
        }

        public virtual int Pipe(int spine, int profile)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Pipe", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Pipe(spine, profile);
        }

        /// <summary>
        /// Both flags are forwarded unchanged. Apart from these flags, the result depends only on
        /// state held inside the control, and the wrapper enforces no call order before it.
        /// </summary>
        public virtual int ThruSections(bool isSolid, bool ruled)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ThruSections", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ThruSections(isSolid, ruled);
        }

        /// <summary>
        /// The color is a short, so the same explicit-cast rule as iGridType applies. The bool
        /// comes straight from the control.
        /// </summary>
        public virtual bool SetEntColor(int ent, short color)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetEntColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetEntColor(ent, color);
        }

        public virtual int ArcOfEllipse(object cen, double majorradius, double minorradius, double startAngle, double endAngle, object vec)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ArcOfEllipse", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ArcOfEllipse(cen, majorradius, minorradius, startAngle, endAngle, vec);
        }

        /// <summary>
        /// Apart from isClose, nothing is passed in, so anything else the control uses comes from
        /// its own state. Any prerequisite calls are the caller's responsibility.
        /// </summary>
        public virtual int BSPline(bool isClose)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BSPline", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BSPline(isClose);
        }

        public virtual int SphereAngle(object cen, double radius, double angle1, double angle2, double angle3)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SphereAngle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SphereAngle(cen, radius, angle1, angle2, angle3);
        }

        public virtual int CylinderAngle(object cen, double radius, double height, double angle, object vec)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CylinderAngle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CylinderAngle(cen, radius, height, angle, vec);
        }

        public virtual int ConeAngle(object cen, double r1, double r2, double height, double angle, object vec)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ConeAngle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ConeAngle(cen, r1, r2, height, angle, vec);
        }

        public virtual int TorusAngle(object cen, double r1, double r2, double angle1, double angle2, double angle, object vec)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TorusAngle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TorusAngle(cen, r1, r2, angle1, angle2, angle, vec);
        }

        /// <summary>
        /// Both row and col are shorts, limited to -32768 through 32767. The wrapper checks neither
        /// sign nor size.
        /// </summary>
        public virtual void SetSurfaceGrid(short row, short col)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetSurfaceGrid", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSurfaceGrid(row, col);
        }

        /// <summary>
        /// The row, col and pnt arguments pass through unchecked. Whether they fit the dimensions
        /// given to SetSurfaceGrid is left entirely to the control.
        /// </summary>
        public virtual void SetSurfacePoint(short row, short col, object pnt)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetSurfacePoint", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetSurfacePoint(row, col, pnt);
        }

        /// <summary>
        /// With no arguments, the result depends only on state inside the control. This wrapper
        /// adds no check that SetSurfaceGrid or SetSurfacePoint ran first.
        /// </summary>
        public virtual int BSPlineSurface()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("BSPlineSurface", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BSPlineSurface();
        }

        /// <summary>
        /// The path string reaches the control unchanged, with no null or existence check here.
        /// Unless the COM call throws, the returned bool is the caller's only report of the
        /// outcome.
        /// </summary>
        public virtual bool ImpFile(string filename)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ImpFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ImpFile(filename);
        }

        public virtual bool ExpFile(string filename)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ExpFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ExpFile(filename);
        }

        public virtual int GetImpEntSize()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetImpEntSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetImpEntSize();
        }

        /// <summary>
        /// No bounds check is made on index. GetImpEntSize is the count exposed alongside it, and
        /// an out-of-range value is handled, or not, by the control.
        /// </summary>
        public virtual int GetImpEntID(int index)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetImpEntID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetImpEntID(index);
        }

        public virtual int AddEntToExp(int iD)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddEntToExp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AddEntToExp(iD);
        }

        public virtual void ClearExportID()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearExportID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearExportID();
        }

        /// <summary>
        /// The transparency double is forwarded with no range check, so the control alone decides
        /// what values outside its expected range do.
        /// </summary>
        public virtual bool SetTransparency(int iD, double transparency)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetTransparency", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetTransparency(iD, transparency);
        }

        public virtual void PrintView()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PrintView", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintView();
        }

        public virtual bool SetEntLineType(int iD, short lineType)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetEntLineType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetEntLineType(iD, lineType);
        }

        public virtual bool SetEntLineWidth(int iD, double width)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetEntLineWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetEntLineWidth(iD, width);
        }

        public virtual void DisplayTrihedron(bool isDisplay)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DisplayTrihedron", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DisplayTrihedron(isDisplay);
        }

        /// <summary>
        /// The double comes back with no separate success flag. The wrapper cannot tell a failed
        /// lookup apart from a real measured value.
        /// </summary>
        public virtual double GetEntLength(int iD)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetEntLength", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetEntLength(iD);
        }

        public virtual double GetEntArea(int iD)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetEntArea", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetEntArea(iD);
        }

        public virtual double GetEntVolume(int iD)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetEntVolume", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetEntVolume(iD);
        }

        /// <summary>
        /// Six of the eight arguments are doubles in a fixed order, so a positional mix-up compiles
        /// silently. The texture file name is passed as given.
        /// </summary>
        public virtual bool SetEntTexture(int iD, string aTFileName, double toScaleU, double toScaleV, double toRepeatU, double toRepeatV, double originU, double originV)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetEntTexture", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetEntTexture(iD, aTFileName, toScaleU, toScaleV, toRepeatU, toRepeatV, originU, originV);
        }

        public virtual bool SetBackGroundColor(short iColor)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetBackGroundColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetBackGroundColor(iColor);
        }

        public virtual bool Fillet3DSolid(int iD, double fillet, short jointype)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Fillet3DSolid", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Fillet3DSolid(iD, fillet, jointype);
        }

        /// <summary>
        /// Fillet3DSolid returns a bool, but this returns an int taken directly from the control.
        /// Callers must not treat the two results the same way.
        /// </summary>
        public virtual int Offset3DSolid(int iD, double offset, short jointype)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Offset3DSolid", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Offset3DSolid(iD, offset, jointype);
        }

        /// <summary>
        /// The six ref arguments pass by reference straight into the COM call, so values the
        /// control writes land in the caller's variables. C# requires each to be assigned before
        /// the call, for example all set to 0.0. The wrapper never resets them, so after a false
        /// result they hold whatever the control left there.
        /// </summary>
        public virtual bool GetEntBoundingBox(int iD, ref double minX, ref double minY, ref double minZ, ref double maxX, ref double maxY, ref double maxZ)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetEntBoundingBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetEntBoundingBox(iD, ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
        }

        public virtual bool SetCurLayer(string layerName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetCurLayer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetCurLayer(layerName);
        }

        public virtual bool DeleteLayer(string layerName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DeleteLayer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DeleteLayer(layerName);
        }

        public virtual bool SetEntLayer(int iD, string layerName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetEntLayer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetEntLayer(iD, layerName);
        }

        /// <summary>
        /// The three coordinates come back only through the ref arguments. Because the method is
        /// void, the caller's variables are the sole output, and each must be initialised before
        /// the call.
        /// </summary>
        public virtual void GetCoordinate(ref double x, ref double y, ref double z)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetCoordinate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetCoordinate(ref x, ref y, ref z);
        }

        /// <summary>
        /// The string goes to the control unchanged and nothing is returned. This wrapper therefore
        /// offers no way to tell whether the value was accepted.
        /// </summary>
        public virtual void SetRegister(string license)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetRegister", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRegister(license);
        }

        /// <summary>
        /// Both loops and div are shorts, so values from int arithmetic need an explicit cast. A
        /// value above 32767 wraps to a negative number before reaching the control.
        /// </summary>
        public virtual int Spiral3D(object pnt, short loops, double startRadius, double hg, double vg, short div)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Spiral3D", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Spiral3D(pnt, loops, startRadius, hg, vg, div);
        }

        public virtual int Get3DPtBufSize()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Get3DPtBufSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Get3DPtBufSize();
        }

        protected override void CreateSink()
        {
            // Both objects are built inside one try. If the ConnectionPointCookie constructor
            // throws, eventMulticaster is already assigned but cookie keeps its previous value.
            // The empty catch hides that, so the host then simply raises no control events.
            try
            {
                this.eventMulticaster = new AxEWdrawEventMulticaster(this);
                // The cookie takes ocx as its event source and _DAdrawEvents as the interface to
                // sink. It therefore depends on AttachInterfaces having assigned ocx first.
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(_DAdrawEvents));
            }
            catch (System.Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // If CreateSink never assigned cookie, this line throws NullReferenceException.
                // The empty catch absorbs it, so a failed attach does not make detaching throw.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // The cast succeeds only if the object from GetOcx implements _DAdraw. On an
                // InvalidCastException the catch leaves ocx null. A null from GetOcx casts to null
                // without error, with the same effect: every wrapper above then throws
                // InvalidActiveXStateException.
                this.ocx = (_DAdraw) this.GetOcx();
            }
            catch (System.Exception)
            {
            }
        }

        internal void RaiseOnClickEvent(object sender, EventArgs e)
        {
            // The null check skips the call when no handler is subscribed, since invoking a null
            // delegate throws. When several handlers are subscribed, they run in subscription
            // order and all receive the same e instance.
            if (this.ClickEventEvent != null)
            {
                this.ClickEventEvent(sender, e);
            }
        }

        internal void RaiseOnDblClick(object sender, EventArgs e)
        {
            if (this.DblClickEvent != null)
            {
                this.DblClickEvent(sender, e);
            }
        }

        /// <summary>
        /// The sender is forwarded as given rather than replaced with this, so handlers see
        /// whatever object the caller of this method passed.
        /// </summary>
        internal void RaiseOnMouseMoveEvent(object sender, _DAdrawEvents_MouseMoveEvent e)
        {
            if (this.MouseMoveEventEvent != null)
            {
                this.MouseMoveEventEvent(sender, e);
            }
        }

        internal void RaiseOnMouseDownEvent(object sender, _DAdrawEvents_MouseDownEvent e)
        {
            if (this.MouseDownEventEvent != null)
            {
                this.MouseDownEventEvent(sender, e);
            }
        }

        internal void RaiseOnMouseUpEvent(object sender, _DAdrawEvents_MouseUpEvent e)
        {
            if (this.MouseUpEventEvent != null)
            {
                this.MouseUpEventEvent(sender, e);
            }
        }

        internal void RaiseOnKeyDownEvent(object sender, _DAdrawEvents_KeyDownEvent e)
        {
            if (this.KeyDownEventEvent != null)
            {
                this.KeyDownEventEvent(sender, e);
            }
        }

        internal void RaiseOnKeyUpEvent(object sender, _DAdrawEvents_KeyUpEvent e)
        {
            if (this.KeyUpEventEvent != null)
            {
                this.KeyUpEventEvent(sender, e);
            }
        }

        internal void RaiseOnGetProcInfo(object sender, _DAdrawEvents_GetProcInfoEvent e)
        {
            if (this.GetProcInfoEvent != null)
            {
                this.GetProcInfoEvent(sender, e);
            }
        }

        internal void RaiseOnViewMouseMove(object sender, _DAdrawEvents_ViewMouseMoveEvent e)
        {
            if (this.ViewMouseMoveEvent != null)
            {
                this.ViewMouseMoveEvent(sender, e);
            }
        }

        internal void RaiseOnViewMouseDown(object sender, _DAdrawEvents_ViewMouseDownEvent e)
        {
            if (this.ViewMouseDownEvent != null)
            {
                this.ViewMouseDownEvent(sender, e);
            }
        }

        internal void RaiseOnViewMouseUp(object sender, _DAdrawEvents_ViewMouseUpEvent e)
        {
            if (this.ViewMouseUpEvent != null)
            {
                this.ViewMouseUpEvent(sender, e);
            }
        }

        /// <summary>
        /// This event carries only EventArgs, so handlers get no data beyond the sender.
        /// </summary>
        internal void RaiseOnAfterInit(object sender, EventArgs e)
        {
            if (this.AfterInitEvent != null)
            {
                this.AfterInitEvent(sender, e);
            }
        }

        internal void RaiseOnViewKeyUp(object sender, _DAdrawEvents_ViewKeyUpEvent e)
        {
            if (this.ViewKeyUpEvent != null)
            {
                this.ViewKeyUpEvent(sender, e);
            }
        }

        /// <summary>
        /// This forwards the view key-down argument type, which is separate from
        /// _DAdrawEvents_KeyDownEvent. Subscribers to the two events receive different classes.
        /// </summary>
        internal void RaiseOnViewKeyDown(object sender, _DAdrawEvents_ViewKeyDownEvent e)
        {
            if (this.ViewKeyDownEvent != null)
            {
                this.ViewKeyDownEvent(sender, e);
            }
        }

        internal void RaiseOnMouseDownOver(object sender, _DAdrawEvents_MouseDownOverEvent e)
        {
            // The same delegate-chain rules apply as for the other Raise methods. A change one
            // handler makes to a public field of e is visible to every later handler.
            if (this.MouseDownOverEvent != null)
            {
                this.MouseDownOverEvent(sender, e);
            }
        }
    }

    /// <summary>
    /// This is a mutable holder with public fields and no validation. It pairs int window values
    /// xWin and yWin with double coordinates, and nothing here relates the two sets.
    /// </summary>
    public class _DAdrawEvents_MouseMoveEvent
    {
        public short button;
        public short shift;
        public int xWin;
        public int yWin;
        public double xCoordinate;
        public double yCoordinate;
        public double zCoordinate;

        /// <summary>
        /// Each argument is copied into the field of the same name. Because the parameter names
        /// shadow the fields, the this prefix is what makes each assignment hit the field rather
        /// than the parameter.
        /// </summary>
        public _DAdrawEvents_MouseMoveEvent(short button, short shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate)
        {
            this.button = button;
            this.shift = shift;
            this.xWin = xWin;
            this.yWin = yWin;
            this.xCoordinate = xCoordinate;
            this.yCoordinate = yCoordinate;
            this.zCoordinate = zCoordinate;
        }
    }

    /// <summary>
    /// All three fields are shorts, unlike the uint fields of _DAdrawEvents_ViewKeyUpEvent. Code
    /// handling both kinds of key event must convert between the types.
    /// </summary>
    public class _DAdrawEvents_KeyDownEvent
    {
        public short keyCode;
        public short nRep;
        public short shift;

        public _DAdrawEvents_KeyDownEvent(short keyCode, short nRep, short shift)
        {
            this.keyCode = keyCode;
            this.nRep = nRep;
            this.shift = shift;
        }
    }

    /// <summary>
    /// The constructor does not check that only one of the four flags is set. Any combination,
    /// including none or all four, is stored as given, alongside the info string, which may be
    /// null.
    /// </summary>
    public class _DAdrawEvents_GetProcInfoEvent
    {
        public string info;
        public bool isGetPoint;
        public bool isGetAngle;
        public bool isGetValue;
        public bool isGetEnt;

        public _DAdrawEvents_GetProcInfoEvent(string info, bool isGetPoint, bool isGetAngle, bool isGetValue, bool isGetEnt)
        {
            this.info = info;
            this.isGetPoint = isGetPoint;
            this.isGetAngle = isGetAngle;
            this.isGetValue = isGetValue;
            this.isGetEnt = isGetEnt;
        }
    }

    /// <summary>
    /// All three fields use uint, which holds 0 through 4294967295 and cannot be negative.
    /// Converting a negative short key code into these fields needs an explicit cast and wraps, for
    /// example -1 becomes 4294967295.
    /// </summary>
    public class _DAdrawEvents_ViewKeyUpEvent
    {
        public uint keyCode;
        public uint nRep;
        public uint nFlags;

        public _DAdrawEvents_ViewKeyUpEvent(uint keyCode, uint nRep, uint nFlags)
        {
            this.keyCode = keyCode;
            this.nRep = nRep;
            this.nFlags = nFlags;
        }
    }

    /// <summary>
    /// This has the same fields as the mouse-move holder plus iType, which comes first.
    /// </summary>
    public class _DAdrawEvents_MouseDownOverEvent
    {
        public short iType;
        public short button;
        public short shift;
        public int xWin;
        public int yWin;
        public double xCoordinate;
        public double yCoordinate;
        public double zCoordinate;

        /// <summary>
        /// The iType argument comes before button. A positional argument list copied from the
        /// mouse-move constructor would therefore shift every value by one place unless iType is
        /// inserted at the front.
        /// </summary>
        public _DAdrawEvents_MouseDownOverEvent(short iType, short button, short shift, int xWin, int yWin, double xCoordinate, double yCoordinate, double zCoordinate)
        {
            this.iType = iType;
            this.button = button;
            this.shift = shift;
            this.xWin = xWin;
            this.yWin = yWin;
            this.xCoordinate = xCoordinate;
            this.yCoordinate = yCoordinate;
            this.zCoordinate = zCoordinate;
        }
    }
}
