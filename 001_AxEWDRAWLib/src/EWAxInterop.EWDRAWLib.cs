/*
 * Exposes an ActiveX control's methods as members of a Windows Forms AxHost-derived control, each
 * one a thin forwarder to the ocx interface reference. Every method takes the same two steps. If
 * ocx is null it throws AxHost.InvalidActiveXStateException, naming itself with
 * ActiveXInvokeKind.MethodInvoke; otherwise it passes its arguments straight to the ocx method of
 * the same name and returns that result unchanged. No method keeps state of its own, so the only
 * shared state is ocx, and all of them fail together while it is null. Values passed by ref are
 * written back by the control, and the wrapper adds no validation, range checks or ordering
 * between calls.
 */
namespace AxEWDRAWLib {
    using System.Windows.Forms;
    
    
    public partial class AxEWdraw : AxHost {
        
        /// <summary>
        /// Returns the int from the control's ToDrawSubtract without reading it. ToDrawIntersect,
        /// ToDrawMakeFace, ToDrawOffset, ToDrawRevol and ToDrawThruSections below follow the same
        /// pattern and also pass their int straight through.
        /// </summary>
        public virtual int ToDrawSubtract() {
            // The null test has to come before the call. Calling through a null ocx would raise a
            // NullReferenceException, while this guard raises the AxHost exception that names the
            // member invoked on a control with no interface attached.
            if ((this.ocx == null)) {
                // The string literal is the member name reported in the exception. It must be
                // renamed along with the method, or error messages will point at the wrong call.
                throw new AxHost.InvalidActiveXStateException("ToDrawSubtract", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ToDrawSubtract();
        }
        
        public virtual int ToDrawIntersect() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ToDrawIntersect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ToDrawIntersect();
        }
        
        public virtual int ToDrawMakeFace() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ToDrawMakeFace", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ToDrawMakeFace();
        }
        
        public virtual int ToDrawOffset() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ToDrawOffset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ToDrawOffset();
        }
        
        public virtual int ToDrawRevol() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ToDrawRevol", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ToDrawRevol();
        }
        
        /// <summary>
        /// Takes no arguments and stores nothing, so whatever this call works on must already be
        /// inside the control. Earlier AddSectionID calls reach the control only through their own
        /// forwarding.
        /// </summary>
        public virtual int ToDrawThruSections() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ToDrawThruSections", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.ToDrawThruSections();
        }
        
        /// <summary>
        /// ent is an int id forwarded as is. The bool result comes straight from the control, and
        /// the wrapper does not check that the id exists.
        /// </summary>
        public virtual bool AddOrRemoveSelect(int ent) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AddOrRemoveSelect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.AddOrRemoveSelect(ent);
        }
        
        /// <summary>
        /// Reads the same kind of int id as AddOrRemoveSelect and returns the control's answer with
        /// no caching, so two calls can differ if the selection changed in between.
        /// </summary>
        public virtual bool IsSelected(int ent) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("IsSelected", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.IsSelected(ent);
        }
        
        /// <summary>
        /// This method and the zoom, orbit, text, image, colour and fillet forwarders that follow
        /// return void. The only failure the wrapper itself can raise for them is the state
        /// exception when ocx is null.
        /// </summary>
        public virtual void ToDrawPan() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ToDrawPan", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ToDrawPan();
        }
        
        public virtual void ToDrawZoom() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ToDrawZoom", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ToDrawZoom();
        }
        
        public virtual void ToDrawZoomAll() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ToDrawZoomAll", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ToDrawZoomAll();
        }
        
        public virtual void ToDrawZoomWindow() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ToDrawZoomWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ToDrawZoomWindow();
        }
        
        public virtual void ToDrawOrbit() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ToDrawOrbit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ToDrawOrbit();
        }
        
        public virtual void ToDraw2DText() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ToDraw2DText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ToDraw2DText();
        }
        
        public virtual void ToDrawImage() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ToDrawImage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ToDrawImage();
        }
        
        public virtual void ToDrawColor() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ToDrawColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ToDrawColor();
        }
        
        public virtual void ToDrawFillet() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ToDrawFillet", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ToDrawFillet();
        }
        
        /// <summary>
        /// Returns the control's short unchanged, with isInfinit passed through as given. The
        /// wrapper neither reads nor stores any intersection data, so this number is all the caller
        /// gets from it.
        /// </summary>
        public virtual short GetEntIntersectPoints(int ent1, int ent2, bool isInfinit) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetEntIntersectPoints", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetEntIntersectPoints(ent1, ent2, isInfinit);
        }
        
        public virtual void ToDrawChamfer() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ToDrawChamfer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ToDrawChamfer();
        }
        
        public virtual void ToDrawBreak() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ToDrawBreak", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ToDrawBreak();
        }
        
        /// <summary>
        /// GetExplodeIDBufferSize and GetExplodeIDBuffer are separate calls into the control. A
        /// size read earlier is not refreshed here if the control's contents change before the
        /// elements are read.
        /// </summary>
        public virtual int GetExplodeIDBufferSize() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetExplodeIDBufferSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetExplodeIDBufferSize();
        }
        
        /// <summary>
        /// index goes through with no bounds check against GetExplodeIDBufferSize, so the result
        /// for an out-of-range index is decided by the control.
        /// </summary>
        public virtual int GetExplodeIDBuffer(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetExplodeIDBuffer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetExplodeIDBuffer(index);
        }
        
        /// <summary>
        /// x, y and z are passed by ref, so whatever the control writes to them lands in the
        /// caller's variables. If ocx is null the throw happens first and the caller's values stay
        /// as they were: x that started at 0.0 is still 0.0.
        /// </summary>
        public virtual int GetOneEntSel(ref double x, ref double y, ref double z) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetOneEntSel", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetOneEntSel(ref x, ref y, ref z);
        }
        
        /// <summary>
        /// Of the ten parameters, nine are passed by ref, each forwarded in the same position.
        /// Swapping two ref arguments at the call site would quietly swap the values the control
        /// writes into them.
        /// </summary>
        public virtual bool GetArc(int ent, ref double cx, ref double cy, ref double cz, ref double radius, ref double startAngle, ref double endAngle, ref double vx, ref double vy, ref double vz) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetArc", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetArc(ent, ref cx, ref cy, ref cz, ref radius, ref startAngle, ref endAngle, ref vx, ref vy, ref vz);
        }
        
        /// <summary>
        /// Nine ref doubles in x1, y1, z1, x2, y2, z2, x3, y3, z3 order. On a false result the
        /// wrapper does not reset them, so they hold whatever the control left there.
        /// </summary>
        public virtual bool GetArc3P(int ent, ref double x1, ref double y1, ref double z1, ref double x2, ref double y2, ref double z2, ref double x3, ref double y3, ref double z3) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetArc3P", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetArc3P(ent, ref x1, ref y1, ref z1, ref x2, ref y2, ref z2, ref x3, ref y3, ref z3);
        }
        
        public virtual void ToDrawExtend() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ToDrawExtend", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ToDrawExtend();
        }
        
        /// <summary>
        /// Same ref pattern as GetArc without startAngle and endAngle: eight arguments in cx
        /// through vz order, with the bool result passed through.
        /// </summary>
        public virtual bool GetCircle(int ent, ref double cx, ref double cy, ref double cz, ref double radius, ref double vx, ref double vy, ref double vz) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetCircle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetCircle(ent, ref cx, ref cy, ref cz, ref radius, ref vx, ref vy, ref vz);
        }
        
        public virtual void SetViewHideMode(bool isHide) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetViewHideMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetViewHideMode(isHide);
        }
        
        /// <summary>
        /// insertpt and axis are typed object, the same type MakeVariant returns. The wrapper
        /// converts neither, so COM interop marshals whatever object is passed.
        /// </summary>
        public virtual int InsertBlock(string blockname, object insertpt, double xscale, double yscale, double zscale, double angle, object axis) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("InsertBlock", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.InsertBlock(blockname, insertpt, xscale, yscale, zscale, angle, axis);
        }
        
        /// <summary>
        /// Both the double return value and any writes the control makes to spX through epZ reach
        /// the caller, since all six coordinates are by ref.
        /// </summary>
        public virtual double GetDist(ref double spX, ref double spY, ref double spZ, ref double epX, ref double epY, ref double epZ) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetDist", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetDist(ref spX, ref spY, ref spZ, ref epX, ref epY, ref epZ);
        }
        
        /// <summary>
        /// index and the three components are shorts here, while RGBToIndex below takes doubles.
        /// Feeding these results back therefore means widening each one, e.g. (double)red.
        /// </summary>
        public virtual void IndexToRGB(short index, ref short red, ref short green, ref short blue) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("IndexToRGB", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.IndexToRGB(index, ref red, ref green, ref blue);
        }
        
        /// <summary>
        /// width and height are shorts, so an int size must be cast. 1920 fits, but (short)40000
        /// wraps to -25536 under unchecked conversion before it reaches the control.
        /// </summary>
        public virtual bool SaveViewToBMP(string filename, short width, short height, short colorindex) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SaveViewToBMP", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SaveViewToBMP(filename, width, height, colorindex);
        }
        
        /// <summary>
        /// GetPrintArea and GetPrintPageSize share the same four short ref parameters in the same
        /// order, so one set of locals can serve either call.
        /// </summary>
        public virtual void GetPrintArea(ref short width, ref short height, ref short offsetX, ref short offsetY) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetPrintArea", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetPrintArea(ref width, ref height, ref offsetX, ref offsetY);
        }
        
        public virtual void GetPrintPageSize(ref short width, ref short height, ref short offsetX, ref short offsetY) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetPrintPageSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetPrintPageSize(ref width, ref height, ref offsetX, ref offsetY);
        }
        
        /// <summary>
        /// The string comes straight from the control, and the wrapper does not replace a null or
        /// empty result with anything else.
        /// </summary>
        public virtual string GetPrintName() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetPrintName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetPrintName();
        }
        
        /// <summary>
        /// Both sizes come back as short refs, limiting them to -32768 through 32767 in this
        /// signature.
        /// </summary>
        public virtual void GetViewLogicSize(ref short width, ref short height) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetViewLogicSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetViewLogicSize(ref width, ref height);
        }
        
        /// <summary>
        /// pIXELSX and pIXELSY are short refs the control fills. The wrapper does not check them
        /// for zero, so dividing by them is the caller's concern.
        /// </summary>
        public virtual void GetPrinterResolution(ref short pIXELSX, ref short pIXELSY) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetPrinterResolution", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetPrinterResolution(ref pIXELSX, ref pIXELSY);
        }
        
        /// <summary>
        /// isZoom is passed by value as input, while the four bounds come back by ref. The bool
        /// result is separate from the bounds, which the wrapper leaves as the control wrote them.
        /// </summary>
        public virtual bool GetViewWindow(ref short minX, ref short minY, ref short maxX, ref short maxY, bool isZoom) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetViewWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetViewWindow(ref minX, ref minY, ref maxX, ref maxY, isZoom);
        }
        
        /// <summary>
        /// Returns whatever object the control builds from three doubles. The wrapper adds no
        /// typing, so callers hold it as object, the type InsertBlock accepts for insertpt and
        /// axis.
        /// </summary>
        public virtual object MakeVariant(double x, double y, double z) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("MakeVariant", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.MakeVariant(x, y, z);
        }
        
        /// <summary>
        /// AddOneWeight, AddOneKnot and AddOneMultiplicity pass one value per call and return
        /// nothing. The wrapper keeps no count of its own, so counts are read back only from the
        /// control through the Get...Size members.
        /// </summary>
        public virtual void AddOneWeight(double weight) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AddOneWeight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AddOneWeight(weight);
        }
        
        public virtual void AddOneKnot(double knot) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AddOneKnot", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AddOneKnot(knot);
        }
        
        /// <summary>
        /// multiplicity is a short, unlike the double weight and knot values, so an int value must
        /// be cast first.
        /// </summary>
        public virtual void AddOneMultiplicity(short multiplicity) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AddOneMultiplicity", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AddOneMultiplicity(multiplicity);
        }
        
        /// <summary>
        /// The size comes back as short, so a count above 32767 cannot be represented in this
        /// signature.
        /// </summary>
        public virtual short GetKnotsSize() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetKnotsSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetKnotsSize();
        }
        
        public virtual short GetWeightsSize() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetWeightsSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetWeightsSize();
        }
        
        public virtual short GetMultiplicitiesSize() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetMultiplicitiesSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetMultiplicitiesSize();
        }
        
        /// <summary>
        /// The wrapper enforces no order among BeginNURBS, the AddOne calls, NURBS and EndNURBS.
        /// Each call is forwarded the moment it is made, so any required sequence is checked only
        /// inside the control.
        /// </summary>
        public virtual int NURBS(short degree, bool periodic) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("NURBS", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.NURBS(degree, periodic);
        }
        
        public virtual void BeginNURBS() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("BeginNURBS", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.BeginNURBS();
        }
        
        public virtual void EndNURBS() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("EndNURBS", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.EndNURBS();
        }
        
        /// <summary>
        /// Returns only a bool. NURBSDegree, NURBSIsPeriodic, NURBSIsRational and the GetNURBS
        /// getters below take no entity id, so they report on whatever the control holds when they
        /// are called.
        /// </summary>
        public virtual bool GetNURBS(int ent) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetNURBS", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetNURBS(ent);
        }
        
        public virtual short NURBSDegree() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("NURBSDegree", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.NURBSDegree();
        }
        
        public virtual bool NURBSIsPeriodic() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("NURBSIsPeriodic", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.NURBSIsPeriodic();
        }
        
        public virtual bool NURBSIsRational() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("NURBSIsRational", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.NURBSIsRational();
        }
        
        /// <summary>
        /// The index is short and the weight comes back by ref. When the control returns false, the
        /// wrapper leaves weight as the control left it.
        /// </summary>
        public virtual bool GetNURBSWeight(short index, ref double weight) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetNURBSWeight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetNURBSWeight(index, ref weight);
        }
        
        /// <summary>
        /// Same shape as GetNURBSWeight: a short index in, a double by ref out, and the control's
        /// bool passed through unchanged.
        /// </summary>
        public virtual bool GetNURBSKnot(short index, ref double knot) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetNURBSKnot", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetNURBSKnot(index, ref knot);
        }
        
        public virtual bool GetNURBSMultiplicity(short index, ref short multiplicity) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetNURBSMultiplicity", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetNURBSMultiplicity(index, ref multiplicity);
        }
        
        /// <summary>
        /// Set3DPtBuf takes a short index, so only indexes from -32768 to 32767 can be passed.
        /// Get3DPtBuf below accepts an int.
        /// </summary>
        public virtual bool Set3DPtBuf(short index, double x, double y, double z) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Set3DPtBuf", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.Set3DPtBuf(index, x, y, z);
        }
        
        /// <summary>
        /// The index is an int forwarded without a bounds check. x, y and z come back by ref and
        /// are not cleared by the wrapper on a false result.
        /// </summary>
        public virtual bool Get3DPtBuf(int index, ref double x, ref double y, ref double z) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Get3DPtBuf", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.Get3DPtBuf(index, ref x, ref y, ref z);
        }
        
        /// <summary>
        /// Void, so the cursor coordinates reach the caller only through the three ref doubles.
        /// </summary>
        public virtual void CursorPos(ref double x, ref double y, ref double z) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("CursorPos", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.CursorPos(ref x, ref y, ref z);
        }
        
        /// <summary>
        /// iD and dist go through unchanged. A zero or negative dist is not rejected here.
        /// </summary>
        public virtual bool Chamfer3DSolid(int iD, double dist) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Chamfer3DSolid", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.Chamfer3DSolid(iD, dist);
        }
        
        /// <summary>
        /// Entity colour and line type come back as short and width as double, the same types the
        /// layer getters further down use.
        /// </summary>
        public virtual short GetEntColor(int iD) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetEntColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetEntColor(iD);
        }
        
        public virtual double GetEntWidth(int iD) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetEntWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetEntWidth(iD);
        }
        
        public virtual short GetEntLineType(int iD) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetEntLineType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetEntLineType(iD);
        }
        
        /// <summary>
        /// Forwards one id per call and returns nothing. The wrapper keeps no list of section ids.
        /// </summary>
        public virtual void AddSectionID(int ent) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("AddSectionID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.AddSectionID(ent);
        }
        
        /// <summary>
        /// Returns the control's bool. The wrapper tracks no ids, so a list a caller built from
        /// GetSelectEnt still holds the deleted id afterwards.
        /// </summary>
        public virtual bool Delete(int iD) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Delete", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.Delete(iD);
        }
        
        /// <summary>
        /// isDel is passed by value as given. The returned int is the control's value and is not
        /// checked here.
        /// </summary>
        public virtual int EntToFace(int ent, bool isDel) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("EntToFace", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.EntToFace(ent, isDel);
        }
        
        public virtual void SetViewCondition(short con) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetViewCondition", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetViewCondition(con);
        }
        
        /// <summary>
        /// ZoomALL and ToDrawZoomAll forward to two different ocx methods, and the wrapper does not
        /// relate them.
        /// </summary>
        public virtual void ZoomALL() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ZoomALL", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ZoomALL();
        }
        
        /// <summary>
        /// layerName is passed as is. The wrapper does not trim it, change its case or reject null,
        /// so matching it against layer names is left to the control.
        /// </summary>
        public virtual bool SetLayerColor(string layerName, short iColor) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetLayerColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetLayerColor(layerName, iColor);
        }
        
        public virtual bool SetLayerLineType(string layerName, short iLineType) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetLayerLineType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetLayerLineType(layerName, iLineType);
        }
        
        public virtual bool SetLayerLineWidth(string layerName, double dWidth) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetLayerLineWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.SetLayerLineWidth(layerName, dWidth);
        }
        
        /// <summary>
        /// Each layer getter forwards layerName unchanged. The wrapper does not report an unknown
        /// layer separately, so the return value is all the caller gets.
        /// </summary>
        public virtual short GetLayerColor(string layerName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetLayerColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetLayerColor(layerName);
        }
        
        public virtual short GetLayerLineType(string layerName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetLayerLineType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetLayerLineType(layerName);
        }
        
        public virtual double GetLayerLineWidth(string layerName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetLayerLineWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetLayerLineWidth(layerName);
        }
        
        public virtual bool GetLayerOn(string layerName) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetLayerOn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetLayerOn(layerName);
        }
        
        /// <summary>
        /// The layer count and the GetLayerName index are shorts, so an int loop counter must be
        /// cast, e.g. GetLayerName((short)i).
        /// </summary>
        public virtual short GetLayerSize() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetLayerSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetLayerSize();
        }
        
        public virtual string GetLayerName(short index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetLayerName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetLayerName(index);
        }
        
        /// <summary>
        /// Returns a double from the control for the given id, with no range check applied by the
        /// wrapper.
        /// </summary>
        public virtual double GetTransparency(int iD) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetTransparency", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetTransparency(iD);
        }
        
        public virtual void SetViewDisplayMode(short mode) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetViewDisplayMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetViewDisplayMode(mode);
        }
        
        /// <summary>
        /// dx and dy are shorts, so one call can pan by -32768 to 32767 in each direction, and
        /// larger offsets need several calls.
        /// </summary>
        public virtual void ViewPan(short dx, short dy) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ViewPan", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ViewPan(dx, dy);
        }
        
        /// <summary>
        /// Four shorts in minX, minY, maxX, maxY order. Nothing here swaps them if minX exceeds
        /// maxX.
        /// </summary>
        public virtual void ZoomWin(short minX, short minY, short maxX, short maxY) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ZoomWin", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ZoomWin(minX, minY, maxX, maxY);
        }
        
        /// <summary>
        /// x1, y1, x2 and y2 are forwarded in the given order with no reordering or size check.
        /// </summary>
        public virtual void Zoom(short x1, short y1, short x2, short y2) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("Zoom", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.Zoom(x1, y1, x2, y2);
        }
        
        /// <summary>
        /// axis is a short and the angle and x, y, z are doubles, all passed through unchanged.
        /// </summary>
        public virtual void ViewRotate(short axis, double angle, double x, double y, double z) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("ViewRotate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.ViewRotate(axis, angle, x, y, z);
        }
        
        /// <summary>
        /// The selection count is an int, unlike the short layer count, so GetSelectEnt takes an
        /// int index.
        /// </summary>
        public virtual int GetSelectEntSize() {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetSelectEntSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetSelectEntSize();
        }
        
        /// <summary>
        /// index is forwarded with no check against GetSelectEntSize, and the control decides what
        /// an out-of-range index returns.
        /// </summary>
        public virtual int GetSelectEnt(int index) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetSelectEnt", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.GetSelectEnt(index);
        }
        
        /// <summary>
        /// Forwards the flag only. The wrapper does not track whether a true has been followed by a
        /// false, so any pairing is up to the caller.
        /// </summary>
        public virtual void LockScreen(bool isLock) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("LockScreen", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.LockScreen(isLock);
        }
        
        /// <summary>
        /// Takes three doubles and returns a short index, the reverse of the types used by
        /// IndexToRGB.
        /// </summary>
        public virtual short RGBToIndex(double red, double green, double blue) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("RGBToIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return ocx.RGBToIndex(red, green, blue);
        }
        
        public virtual void SetPointStyle(short pointtype, short color, double scale) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("SetPointStyle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.SetPointStyle(pointtype, color, scale);
        }
        
        /// <summary>
        /// Uses the same three parameters in the same order as SetPointStyle, but by ref. A get
        /// followed by a set with the same variables passes the values back unaltered by the
        /// wrapper.
        /// </summary>
        public virtual void GetPointStyle(ref short pointtype, ref short color, ref double scale) {
            if ((this.ocx == null)) {
                throw new AxHost.InvalidActiveXStateException("GetPointStyle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ocx.GetPointStyle(ref pointtype, ref color, ref scale);
        }
    }
}
