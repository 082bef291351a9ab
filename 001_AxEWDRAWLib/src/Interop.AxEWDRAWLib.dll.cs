#pragma warning disable 1591

namespace AxEWDRAWLib {
    
    
    /// <summary>
    /// AxEWdraw Object.
    /// </summary>
    public partial class AxEWdraw : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Guard first: with ocx null, the exception's name argument ("Text3D") must match this
        /// method's name, because each wrapper passes its own literal; a renamed wrapper needs its
        /// string changed too. Otherwise the string, font, anchor object and three doubles go to
        /// the control as given, and its int result comes back untouched. The object argument is
        /// not converted or checked here, so its expected shape is defined entirely by the control.
        /// </summary>
        public virtual int Text3D(string str, string font, object lbpt, double high, double rotate, double thickness) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Text3D", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Text3D(str, font, lbpt, high, rotate, thickness);
        }
        
        /// <summary>
        /// Passes the int id, angle and object vector straight through and returns the control's
        /// bool without checking it. A false result is not turned into an exception, so callers
        /// must test the return value themselves.
        /// </summary>
        public virtual bool Draft3DSolid(int iD, double angle, object vec) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Draft3DSolid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Draft3DSolid(iD, angle, vec);
        }
        
        /// <summary>
        /// Returns the control's short as is. The wrapper maps no codes to an enum, so any meaning
        /// of particular values comes only from the control.
        /// </summary>
        public virtual short GetEntType(int iD) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEntType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetEntType(iD);
        }
        
        /// <summary>
        /// Void forwarder: nothing is returned, so a caller learns of a problem only through an
        /// exception raised by the control call or by the null guard.
        /// </summary>
        public virtual void ReDrawView() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReDrawView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ReDrawView();
        }
        
        /// <summary>
        /// The string result is returned exactly as the control supplies it, with no trimming or
        /// null substitution in this wrapper.
        /// </summary>
        public virtual string GetCurLayerName() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurLayerName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCurLayerName();
        }
        
        /// <summary>
        /// Returns the control's int count unchanged. Pairs naturally with GetEntID below when
        /// looping over indexes, but this wrapper does not check the range of either.
        /// </summary>
        public virtual int GetEntSize() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEntSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetEntSize();
        }
        
        /// <summary>
        /// The index is forwarded without bounds checking. An index outside what GetEntSize reports
        /// is handled, or not, by the control alone.
        /// </summary>
        public virtual int GetEntID(int index) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEntID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetEntID(index);
        }
        
        /// <summary>
        /// Takes a short rather than an int, matching the control's signature. A caller holding an
        /// int must cast, and values outside the short range will not compile without an explicit
        /// conversion.
        /// </summary>
        public virtual void DeleteEntKind(short enttype) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteEntKind", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteEntKind(enttype);
        }
        
        /// <summary>
        /// Short colour value forwarded as given; the bool reply is returned unchanged, so
        /// rejection by the control shows up only as false.
        /// </summary>
        public virtual bool SetHilightColor(short color) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHilightColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetHilightColor(color);
        }
        
        /// <summary>
        /// Same pattern as SetHilightColor: a short in, the control's bool out, and no validation
        /// of the colour value in between.
        /// </summary>
        public virtual bool SetSelectionColor(short color) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSelectionColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetSelectionColor(color);
        }
        
        /// <summary>
        /// The bool flag goes straight to the control; this wrapper does not track the toolbar
        /// state, so there is no local getter for it.
        /// </summary>
        public virtual void SetDisplayToolBar(bool isDisplay) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDisplayToolBar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDisplayToolBar(isDisplay);
        }
        
        /// <summary>
        /// Forwards the int id and returns the control's bool. The wrapper ties this call to no
        /// later one; any link to GetTriangleNum, GetTriangle or ClearTriangleBuffer exists only
        /// inside the control.
        /// </summary>
        public virtual bool InitTriangulation(int iD) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InitTriangulation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.InitTriangulation(iD);
        }
        
        /// <summary>
        /// Returns the control's int unchanged; the wrapper neither caches it nor checks that an
        /// initialising call came first.
        /// </summary>
        public virtual int GetTriangleNum() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTriangleNum", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetTriangleNum();
        }
        
        /// <summary>
        /// All nine coordinates are ref parameters passed by reference to the control, so whatever
        /// it writes lands directly in the caller's variables. Because they are ref rather than
        /// out, C# requires the caller to assign each variable before the call; for example, nine
        /// locals set to 0.0 satisfy this. The bool result is returned without inspection, so the
        /// caller decides whether the written values are usable.
        /// </summary>
        public virtual bool GetTriangle(int index, ref double x1, ref double y1, ref double z1, ref double x2, ref double y2, ref double z2, ref double x3, ref double y3, ref double z3) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetTriangle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetTriangle(index, ref x1, ref y1, ref z1, ref x2, ref y2, ref z2, ref x3, ref y3, ref z3);
        }
        
        /// <summary>
        /// Void forwarder with no arguments; nothing local is reset, since this wrapper holds no
        /// triangle data.
        /// </summary>
        public virtual void ClearTriangleBuffer() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearTriangleBuffer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearTriangleBuffer();
        }
        
        /// <summary>
        /// Forwards the id and returns the control's bool as is; a false result raises no exception
        /// here.
        /// </summary>
        public virtual bool Explode(int iD) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Explode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Explode(iD);
        }
        
        /// <summary>
        /// Note that the parameter named fillet is a double distinct from the lower-case fillet
        /// method further down; inside this body it simply refers to the argument. The control's
        /// int result is returned unchanged.
        /// </summary>
        public virtual int Fillet3DPolyline(int ent, double fillet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Fillet3DPolyline", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Fillet3DPolyline(ent, fillet);
        }
        
        /// <summary>
        /// Like GetTriangle, this hands nine ref doubles to the control for three points (p1, p2,
        /// p3). Callers must initialise all nine before calling, and the values are meaningful only
        /// as far as the returned bool and the control say.
        /// </summary>
        public virtual bool GetCornerOfFillet(int index, ref double p1x, ref double p1y, ref double p1z, ref double p2x, ref double p2y, ref double p2z, ref double p3x, ref double p3y, ref double p3z) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCornerOfFillet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCornerOfFillet(index, ref p1x, ref p1y, ref p1z, ref p2x, ref p2y, ref p2z, ref p3x, ref p3y, ref p3z);
        }
        
        /// <summary>
        /// No arguments go in; the control's int comes back unchanged. Any interactive state this
        /// involves is held by the control, not by this wrapper.
        /// </summary>
        public virtual int ToDrawPolyLine() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawPolyLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToDrawPolyLine();
        }
        
        /// <summary>
        /// The point is passed as a plain object with no conversion, so the caller must already
        /// supply whatever form the control accepts.
        /// </summary>
        public virtual void ToSetDrawPoint(object pnt) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToSetDrawPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ToSetDrawPoint(pnt);
        }
        
        /// <summary>
        /// Three ref doubles receive the direction components. They must be assigned before the
        /// call, as C# requires for ref arguments, and the bool result is passed back unchecked.
        /// </summary>
        public virtual bool GetCornerDirection(int index, ref double vx, ref double vy, ref double vz) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCornerDirection", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCornerDirection(index, ref vx, ref vy, ref vz);
        }
        
        /// <summary>
        /// Int count returned unchanged; the wrapper does not compare it against the indexes given
        /// to the corner getters.
        /// </summary>
        public virtual int GetCornerSize() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCornerSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCornerSize();
        }
        
        /// <summary>
        /// The string is forwarded as given, including null or empty. Whether the control accepts
        /// those is shown only by the bool returned.
        /// </summary>
        public virtual bool SetEntityUserData(int iD, string data) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetEntityUserData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetEntityUserData(iD, data);
        }
        
        /// <summary>
        /// Returns the control's string unchanged; this wrapper keeps no copy of data set through
        /// SetEntityUserData.
        /// </summary>
        public virtual string GetEntityUserData(int iD) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEntityUserData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetEntityUserData(iD);
        }
        
        /// <summary>
        /// The three input coordinates are passed by value and the three outputs by ref. Only the
        /// out-coordinates can change in the caller, and they must be initialised first. The bool
        /// result is not checked.
        /// </summary>
        public virtual bool GetNearestPoint(int ent, double inX, double inY, double inZ, ref double outX, ref double outY, ref double outZ) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNearestPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetNearestPoint(ent, inX, inY, inZ, ref outX, ref outY, ref outZ);
        }
        
        /// <summary>
        /// Two ref ints receive the ids written by the control. As with other ref arguments, the
        /// caller must assign them before the call, and their values after a false return depend on
        /// the control.
        /// </summary>
        public virtual bool BreakEntity(int ent, object pnt1, object pnt2, ref int outent1, ref int outent2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BreakEntity", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BreakEntity(ent, pnt1, pnt2, ref outent1, ref outent2);
        }
        
        /// <summary>
        /// Two entity ids and an object point go through unchanged, and the bool reply is returned
        /// with no local handling of failure.
        /// </summary>
        public virtual bool Extend(int boundary, int ent, object pnt) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Extend", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Extend(boundary, ent, pnt);
        }
        
        /// <summary>
        /// Three object arguments forwarded without conversion; the int result is returned exactly
        /// as the control gives it.
        /// </summary>
        public virtual int ArcByVec(object pnt1, object vec, object pnt2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ArcByVec", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ArcByVec(pnt1, vec, pnt2);
        }
        
        /// <summary>
        /// The name ABCD is used as it stands. Two ints and two objects are forwarded, and the
        /// control's bool is returned unchanged.
        /// </summary>
        public virtual bool ABCD(int ent1, int ent2, object pnt1, object pnt2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ABCD", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ABCD(ent1, ent2, pnt1, pnt2);
        }
        
        /// <summary>
        /// Lower-case method name matching the control member; its double parameter is also named
        /// fillet, which is legal in C# because the parameter shadows nothing inside the body. The
        /// exception string is likewise lower-case "fillet".
        /// </summary>
        public virtual int fillet(int ent1, int ent2, object pnt1, object pnt2, double fillet) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("fillet", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.fillet(ent1, ent2, pnt1, pnt2, fillet);
        }
        
        /// <summary>
        /// Both distances are forwarded as doubles without any sign or range check here; the int
        /// result comes straight from the control.
        /// </summary>
        public virtual int Chamfer(int ent1, int ent2, object pnt1, object pnt2, double dist1, double dist2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Chamfer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Chamfer(ent1, ent2, pnt1, pnt2, dist1, dist2);
        }
        
        /// <summary>
        /// Four object points and an entity id are forwarded unchanged. The parameter named from is
        /// a C# contextual keyword and is usable as an identifier outside query expressions.
        /// </summary>
        public virtual bool Stretch(int ent, object corner1, object corner2, object from, object to) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Stretch", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Stretch(ent, corner1, corner2, from, to);
        }
        
        /// <summary>
        /// The file name string and the scale, angle and object arguments pass through untouched.
        /// This wrapper does not check that the file exists, so a bad path surfaces only through
        /// the control's int result or an exception from it.
        /// </summary>
        public virtual int InsertBlockFromFile(string filename, object insertpt, double xscale, double yscale, double zscale, double angle, object axis) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertBlockFromFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.InsertBlockFromFile(filename, insertpt, xscale, yscale, zscale, angle, axis);
        }
        
        /// <summary>
        /// Forwards the name and base-point object and returns the control's bool unchanged.
        /// </summary>
        public virtual bool WBlock(string name, object basept) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WBlock", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.WBlock(name, basept);
        }
        
        /// <summary>
        /// Adds by id through the control and returns its bool. No local list mirrors the control's
        /// block buffer.
        /// </summary>
        public virtual bool AddEntToBlockBuffer(int ent) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddEntToBlockBuffer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AddEntToBlockBuffer(ent);
        }
        
        /// <summary>
        /// Void forwarder. Because nothing is cached locally, clearing affects only state inside
        /// the control.
        /// </summary>
        public virtual void ClearBlockBuffer() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearBlockBuffer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearBlockBuffer();
        }
        
        /// <summary>
        /// Both file name strings are forwarded without path checks; success or failure is reported
        /// only through the returned bool.
        /// </summary>
        public virtual bool GetPreviewBMP(string filename, string imagefile) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPreviewBMP", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPreviewBMP(filename, imagefile);
        }
        
        /// <summary>
        /// No arguments; the control's bool is returned unchanged, and this wrapper adds no UI or
        /// threading handling of its own.
        /// </summary>
        public virtual bool ChangePrinter() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ChangePrinter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ChangePrinter();
        }
        
        /// <summary>
        /// Two doubles, a short unit code and a bool flag are forwarded as given; the short's
        /// permitted values are defined by the control, not checked here.
        /// </summary>
        public virtual bool SetPrintScale(double printunit, double drawunit, short printunittype, bool isScaletoFit) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPrintScale", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetPrintScale(printunit, drawunit, printunittype, isScaletoFit);
        }
        
        /// <summary>
        /// Offsets and a short unit code go through unchanged, with the control's bool returned as
        /// is.
        /// </summary>
        public virtual bool SetPrintOffset(double offX, double offY, short offsetunittype) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPrintOffset", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetPrintOffset(offX, offY, offsetunittype);
        }
        
        /// <summary>
        /// Returns the control's int count unchanged. It is meant to bound indexes for
        /// GetBlockEntID and GetBlockEntName, but this wrapper enforces no such bound.
        /// </summary>
        public virtual int GetBlockEntSize() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBlockEntSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetBlockEntSize();
        }
        
        /// <summary>
        /// The index is forwarded without a range check; the control's int result is returned
        /// unchanged.
        /// </summary>
        public virtual int GetBlockEntID(int index) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBlockEntID", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetBlockEntID(index);
        }
        
        /// <summary>
        /// Count from the control, returned as is; it pairs with GetDefineBlockName's index
        /// argument.
        /// </summary>
        public virtual int GetDefineBlockSize() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDefineBlockSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDefineBlockSize();
        }
        
        /// <summary>
        /// Forwards the index and returns the control's string unchanged, with no check against
        /// GetDefineBlockSize.
        /// </summary>
        public virtual string GetDefineBlockName(int index) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDefineBlockName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDefineBlockName(index);
        }
        
        /// <summary>
        /// Same index forwarding as GetBlockEntID, but returning the control's string result.
        /// </summary>
        public virtual string GetBlockEntName(int index) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBlockEntName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetBlockEntName(index);
        }
        
        /// <summary>
        /// The short mode is forwarded unchecked; any combination or range rules for it are the
        /// control's.
        /// </summary>
        public virtual bool SetOSNAPMode(short mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetOSNAPMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetOSNAPMode(mode);
        }
        
        /// <summary>
        /// Void forwarder for a bool flag; the wrapper stores no copy of the setting.
        /// </summary>
        public virtual void SetORTHO(bool isOn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetORTHO", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetORTHO(isOn);
        }
        
        /// <summary>
        /// Three ref doubles receive a point from the control and must be assigned before the call.
        /// The bool result, not the coordinates, is the signal to check.
        /// </summary>
        public virtual bool GetPoint(ref double x, ref double y, ref double z) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPoint(ref x, ref y, ref z);
        }
        
        /// <summary>
        /// Returns the control's int unchanged with no local state; settings passed earlier through
        /// the ToSet methods are held, if at all, by the control.
        /// </summary>
        public virtual int ToDrawLine() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToDrawLine();
        }
        
        /// <summary>
        /// Void forwarder for a double. Since nothing is returned, the caller cannot tell from this
        /// call whether the value was accepted.
        /// </summary>
        public virtual void ToSetDrawDist(double dist) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToSetDrawDist", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ToSetDrawDist(dist);
        }
        
        /// <summary>
        /// Same as ToSetDrawDist but for an angle; the units the control expects are not converted
        /// here.
        /// </summary>
        public virtual void ToSetDrawAngle(double angle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToSetDrawAngle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ToSetDrawAngle(angle);
        }
        
        /// <summary>
        /// No arguments; the control's int result is returned unchanged.
        /// </summary>
        public virtual int ToDrawArc() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawArc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToDrawArc();
        }
        
        /// <summary>
        /// The name ToDrawRectang is used as it stands; it forwards with no arguments and returns
        /// the control's int.
        /// </summary>
        public virtual int ToDrawRectang() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawRectang", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToDrawRectang();
        }
        
        /// <summary>
        /// Layer name and flag go through unchanged. A name that does not match a layer produces no
        /// local error, because this method is void.
        /// </summary>
        public virtual void SetLayerOn(string layerName, bool isOn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLayerOn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetLayerOn(layerName, isOn);
        }
        
        /// <summary>
        /// All five layer arguments are forwarded as given, and the bool reports the control's
        /// outcome. Duplicate or empty names are not checked in this wrapper.
        /// </summary>
        public virtual bool AddLayer(string layerName, short lineColor, double lineWidth, short lineType, bool isCurrent) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddLayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AddLayer(layerName, lineColor, lineWidth, lineType, isCurrent);
        }
        
        /// <summary>
        /// Centre and vector are untyped objects while radius and angles are doubles; none are
        /// validated here, so a zero or negative radius reaches the control as is.
        /// </summary>
        public virtual int Arc(object cen, double radius, double startAngle, double endAngle, object vec) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Arc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Arc(cen, radius, startAngle, endAngle, vec);
        }
        
        /// <summary>
        /// Three object points are forwarded unchanged; the control's int result is returned as is.
        /// </summary>
        public virtual int Arc3P(object pnt1, object pnt2, object pnt3) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Arc3P", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Arc3P(pnt1, pnt2, pnt3);
        }
        
        /// <summary>
        /// Same shape as Arc without the angles: object centre, double radius and object vector,
        /// with the int result passed back.
        /// </summary>
        public virtual int Circle(object cen, double radius, object vec) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Circle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Circle(cen, radius, vec);
        }
        
        /// <summary>
        /// Three object points go through unchanged, returning the control's int.
        /// </summary>
        public virtual int Circle3P(object pnt1, object pnt2, object pnt3) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Circle3P", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Circle3P(pnt1, pnt2, pnt3);
        }
        
        /// <summary>
        /// Both radii are forwarded without ordering or sign checks; the control decides what to do
        /// if the minor radius exceeds the major.
        /// </summary>
        public virtual int Ellipse(object cen, double majorradius, double minorradius, object vec) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Ellipse", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Ellipse(cen, majorradius, minorradius, vec);
        }
        
        /// <summary>
        /// The count and type are shorts, so callers holding ints must cast; the int result comes
        /// straight from the control.
        /// </summary>
        public virtual int Polygon(short num, object cen, double radius, object vec, short type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Polygon", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Polygon(num, cen, radius, vec, type);
        }
        
        /// <summary>
        /// Two object points are forwarded unchanged and the control's int is returned.
        /// </summary>
        public virtual int Line(object pnt1, object pnt2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Line", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Line(pnt1, pnt2);
        }
        
        /// <summary>
        /// One object point is forwarded, with the int result passed back as is.
        /// </summary>
        public virtual int Point(object pnt) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Point", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Point(pnt);
        }
        
        /// <summary>
        /// Void; the vertex is accumulated, if at all, inside the control, since this wrapper
        /// stores nothing between calls.
        /// </summary>
        public virtual void AddOne2DVertex(double x, double y, double bulge) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddOne2DVertex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddOne2DVertex(x, y, bulge);
        }
        
        /// <summary>
        /// Like AddOne2DVertex but with z in place of a bulge value; again nothing is buffered
        /// locally.
        /// </summary>
        public virtual void AddOne3DVertex(double x, double y, double z) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddOne3DVertex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddOne3DVertex(x, y, z);
        }
        
        /// <summary>
        /// Only the closing flag is passed. Any vertices this uses must already be held by the
        /// control from earlier calls, since none are passed here.
        /// </summary>
        public virtual int PolyLine2D(bool isClose) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PolyLine2D", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PolyLine2D(isClose);
        }
        
        /// <summary>
        /// The three-dimensional counterpart of PolyLine2D, with the same reliance on vertices
        /// already held by the control.
        /// </summary>
        public virtual int PolyLine3D(bool isClose) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PolyLine3D", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PolyLine3D(isClose);
        }
        
        /// <summary>
        /// Corner object plus three doubles forwarded unchanged; zero or negative sizes are not
        /// rejected here.
        /// </summary>
        public virtual int Box(object pnt, double dx, double dy, double dz) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Box", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Box(pnt, dx, dy, dz);
        }
        
        /// <summary>
        /// Two object corners are forwarded as given, returning the control's int.
        /// </summary>
        public virtual int Box2P(object pnt1, object pnt2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Box2P", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Box2P(pnt1, pnt2);
        }
        
        /// <summary>
        /// Like Box, with an extra object vector, all forwarded without conversion.
        /// </summary>
        public virtual int BoxDirect(object pnt, double dx, double dy, double dz, object vec) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BoxDirect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BoxDirect(pnt, dx, dy, dz, vec);
        }
        
        /// <summary>
        /// Two radii, a height and object arguments go through unchanged; no check that the radii
        /// are non-negative.
        /// </summary>
        public virtual int Cone(object cen, double r1, double r2, double height, object vec) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Cone", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Cone(cen, r1, r2, height, vec);
        }
        
        /// <summary>
        /// Object centre and vector, double radius and height, forwarded as given with the int
        /// result returned.
        /// </summary>
        public virtual int Cylinder(object cen, double radius, double height, object vec) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Cylinder", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Cylinder(cen, radius, height, vec);
        }
        
        /// <summary>
        /// Object centre and double radius are forwarded; the int result comes back unchanged.
        /// </summary>
        public virtual int Sphere(object cen, double radius) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Sphere", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Sphere(cen, radius);
        }
        
        /// <summary>
        /// Both radii are forwarded without relative checks, along with the object centre and
        /// vector.
        /// </summary>
        public virtual int Torus(object cen, double r1, double r2, object vec) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Torus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Torus(cen, r1, r2, vec);
        }
        
        /// <summary>
        /// Two shorts and a double are forwarded unchanged, with the control's bool returned.
        /// </summary>
        public virtual bool SetPointType(short color, short marker, double scale) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetPointType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetPointType(color, marker, scale);
        }
        
        /// <summary>
        /// Forwards an id and two object points; the int result is whatever the control returns,
        /// unchanged here.
        /// </summary>
        public virtual int MoveTo(int iD, object from, object to) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MoveTo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.MoveTo(iD, from, to);
        }
        
        /// <summary>
        /// Same argument shape as MoveTo; the wrapper adds no distinction between the two beyond
        /// the member it calls.
        /// </summary>
        public virtual int Copy(int iD, object from, object to) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Copy", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Copy(iD, from, to);
        }
        
        /// <summary>
        /// Lower-case method whose double parameter is also named scale. Inside the body, scale
        /// refers to that parameter, so the call passes the double, not a method group. The
        /// exception string is lower-case to match.
        /// </summary>
        public virtual int scale(int iD, object cen, double scale) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("scale", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.scale(iD, cen, scale);
        }
        
        /// <summary>
        /// Id, object centre, object vector and double angle are forwarded unchanged; no angle unit
        /// conversion happens here.
        /// </summary>
        public virtual int Rotate(int iD, object cen, object vec, double angle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Rotate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Rotate(iD, cen, vec, angle);
        }
        
        /// <summary>
        /// Forwards the id and two object arguments; the int result is returned as the control
        /// gives it.
        /// </summary>
        public virtual int Mirror(int iD, object cen, object vec) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Mirror", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Mirror(iD, cen, vec);
        }
        
        /// <summary>
        /// The two-dimensional counterpart of Text3D without thickness; string, font, object point
        /// and doubles are passed through unchanged.
        /// </summary>
        public virtual int Text(string str, string font, object bpt, double high, double rotate) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Text", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Text(str, font, bpt, high, rotate);
        }
        
        /// <summary>
        /// The file name is forwarded without path checks, and the bool reports the control's
        /// result.
        /// </summary>
        public virtual bool IMPDXF(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IMPDXF", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IMPDXF(filename);
        }
        
        /// <summary>
        /// The file name and two object corners go through unchanged, returning the control's int.
        /// </summary>
        public virtual int InsertImage(string filename, object lbp, object rtp) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.InsertImage(filename, lbp, rtp);
        }
        
        /// <summary>
        /// The file name is forwarded as is. A failed save shows up only as false or as an
        /// exception from the control.
        /// </summary>
        public virtual bool SaveEwd(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveEwd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SaveEwd(filename);
        }
        
        /// <summary>
        /// Mirror of SaveEwd: the file name goes to the control and its bool result is returned
        /// without local handling.
        /// </summary>
        public virtual bool OpenEwd(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenEwd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.OpenEwd(filename);
        }
        
        /// <summary>
        /// Two int ids are forwarded and the control's int result is returned unchanged.
        /// </summary>
        public virtual int Revol(int ent, int axis) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Revol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Revol(ent, axis);
        }
        
        /// <summary>
        /// Last wrapper, void and argument-free, following the same guard-then-forward pattern; it
        /// clears only control-side state, since this class buffers nothing.
        /// </summary>
        public virtual void Clear2DPtBuf() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Clear2DPtBuf", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Clear2DPtBuf();
        }
    }
}
