/*
 * Forwards calls from .NET code to the ActiveX control held in ocx, with one public virtual method
 * for each control member that keeps the member's name, parameters and return type. Every method
 * follows the same two steps: if ocx is null it throws AxHost.InvalidActiveXStateException naming
 * the member and marking it as a method invocation; otherwise it passes its arguments straight to
 * ocx and returns whatever comes back. The wrapper keeps no fields or state of its own, so any
 * ordering between calls, and any data one call leaves for another, lives inside the control.
 * Warning 1591, for public members without XML documentation, is switched off here and restored
 * after the namespace.
 */
#pragma warning disable 1591

namespace AxEWDRAWLib {
    
    
    public partial class AxEWdraw : System.Windows.Forms.AxHost {

        /// <summary>
        /// The null check comes first so that a call made while ocx is null fails with the host's
        /// own exception, which names the member, instead of a NullReferenceException at the
        /// forwarding line.
        /// </summary>
        public virtual void SetDimExe(double value) {
            if ((this.ocx == null)) {
                // The member name is a string literal, not nameof, so renaming this method leaves
                // the old name in the exception unless the literal is edited too. The same holds
                // for every method in this class.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDimExe", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The double reaches the control exactly as received: no range check happens in this
            // wrapper, so a negative, zero or NaN value is handed on as is.
            this.ocx.SetDimExe(value);
        }

        public virtual void SetDimExo(double value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDimExo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDimExo(value);
        }

        /// <summary>
        /// Like the other void setters here, it reports nothing back, so apart from an exception
        /// the caller gets no sign of whether the value was accepted.
        /// </summary>
        public virtual void SetDimAsz(double value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDimAsz", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDimAsz(value);
        }

        /// <summary>
        /// A null or empty string is not caught here. It goes to ocx unchanged, and any handling of
        /// it is up to the control.
        /// </summary>
        public virtual void SetDimTxsty(string value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDimTxsty", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDimTxsty(value);
        }

        public virtual void SetDimTxt(double value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDimTxt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDimTxt(value);
        }

        public virtual void SetDimGap(double value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDimGap", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDimGap(value);
        }

        /// <summary>
        /// Takes a short, so a caller holding an int needs an explicit cast. In an unchecked
        /// context (short)40000 wraps to 40000 - 65536 = -25536 before the control ever sees it.
        /// </summary>
        public virtual void SetDimDec(short value) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDimDec", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDimDec(value);
        }

        /// <summary>
        /// Returns nothing. The int handle is forwarded without any check that it refers to
        /// anything, so a stale or zero value still reaches the control.
        /// </summary>
        public virtual void CompudToShape(int ent) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CompudToShape", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CompudToShape(ent);
        }

        /// <summary>
        /// Takes no arguments. The int the control returns is passed back without interpretation,
        /// and its meaning is defined only by the control.
        /// </summary>
        public virtual int CopyFacesFrom3DSolid() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CopyFacesFrom3DSolid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CopyFacesFrom3DSolid();
        }

        /// <summary>
        /// index is forwarded with no bounds check against any count, so keeping it in range is the
        /// caller's job. The int result comes straight from the control.
        /// </summary>
        public virtual int GetCopyFaceIDBuffer(int index) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCopyFaceIDBuffer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCopyFaceIDBuffer(index);
        }

        /// <summary>
        /// No arguments go in, and the control's bool comes back unchanged.
        /// </summary>
        public virtual bool DeleteFacesFrom3DSolid() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteFacesFrom3DSolid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DeleteFacesFrom3DSolid();
        }

        /// <summary>
        /// vec is typed object, so the wrapper accepts any value, including null, and passes it
        /// untouched. Its shape is not checked in this method. ent and angle also pass through
        /// unchanged.
        /// </summary>
        public virtual bool DraftFacesFrom3DSolid(int ent, object vec, double angle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DraftFacesFrom3DSolid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DraftFacesFrom3DSolid(ent, vec, angle);
        }

        /// <summary>
        /// height and angle are both double and are forwarded in the order received, so swapping
        /// them at a call site compiles without complaint and only changes what the control
        /// receives.
        /// </summary>
        public virtual bool ExtrudeFacesFrom3DSolid(int ent, double height, double angle) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExtrudeFacesFrom3DSolid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ExtrudeFacesFrom3DSolid(ent, height, angle);
        }

        /// <summary>
        /// ent and spine are both int. Swapping them at a call site also compiles silently, so
        /// their order has to be kept by hand.
        /// </summary>
        public virtual bool ExtrudeFacesByPathFrom3DSolid(int ent, int spine) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExtrudeFacesByPathFrom3DSolid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ExtrudeFacesByPathFrom3DSolid(ent, spine);
        }

        /// <summary>
        /// Returns the control's bool directly. Nothing is cached, so each call reaches the control
        /// again even with the same two handles.
        /// </summary>
        public virtual bool Is3DSolidIntersect(int ent1, int ent2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Is3DSolidIntersect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Is3DSolidIntersect(ent1, ent2);
        }

        /// <summary>
        /// The file name is forwarded as given, without any existence or path check here, and the
        /// control's int is returned as is.
        /// </summary>
        public virtual int IMPOBJ(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IMPOBJ", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IMPOBJ(filename);
        }

        /// <summary>
        /// origin and vec are object and pass through with no type check. The int result is
        /// returned unchanged.
        /// </summary>
        public virtual int SetMeshSectionPlan(int ent, object origin, object vec) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMeshSectionPlan", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetMeshSectionPlan(ent, origin, vec);
        }

        /// <summary>
        /// vx, vy and vz are ref parameters, so C# requires the caller to assign them before the
        /// call, and whatever the control writes into them is visible to the caller afterwards. The
        /// three points go in as object.
        /// </summary>
        public virtual void CalculateNormalize(object pnt1, object pnt2, object pnt3, ref double vx, ref double vy, ref double vz) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CalculateNormalize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CalculateNormalize(pnt1, pnt2, pnt3, ref vx, ref vy, ref vz);
        }

        /// <summary>
        /// Reads three values back through ref parameters, which the caller must initialise first.
        /// SetViewProj further down takes parameters of the same names by value.
        /// </summary>
        public virtual void GetViewProj(ref double vx, ref double vy, ref double vz) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetViewProj", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetViewProj(ref vx, ref vy, ref vz);
        }

        /// <summary>
        /// Returns an int, and GetSectionIDBuffer takes an int index, so the two can be combined in
        /// a loop without any cast.
        /// </summary>
        public virtual int GetSectionIDBufferSize() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSectionIDBufferSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSectionIDBufferSize();
        }

        /// <summary>
        /// As with GetCopyFaceIDBuffer, index goes to the control unchecked. A value equal to or
        /// above the returned size is not stopped by this wrapper.
        /// </summary>
        public virtual int GetSectionIDBuffer(int index) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSectionIDBuffer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSectionIDBuffer(index);
        }

        /// <summary>
        /// Forwarded exactly like the other import calls: the file name goes in untouched and the
        /// control's int comes back.
        /// </summary>
        public virtual int IMPSTL(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IMPSTL", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IMPSTL(filename);
        }

        /// <summary>
        /// isBin is a .NET bool. Its conversion to the control's boolean form is left to COM
        /// interop, and the filename and ent handle pass through unchanged.
        /// </summary>
        public virtual int EXPSTL(int ent, string filename, bool isBin) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EXPSTL", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.EXPSTL(ent, filename, isBin);
        }

        public virtual int IMPDXFMesh(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IMPDXFMesh", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IMPDXFMesh(filename);
        }

        /// <summary>
        /// ent comes before filename here. EXPOBJ below uses the same order, while the STEP and
        /// IGES export calls take only a file name.
        /// </summary>
        public virtual int EXPDXFMesh(int ent, string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EXPDXFMesh", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.EXPDXFMesh(ent, filename);
        }

        public virtual int EXPOBJ(int ent, string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EXPOBJ", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.EXPOBJ(ent, filename);
        }

        /// <summary>
        /// The four points are object and isWidth is a bool. The double result is returned straight
        /// from the control, with no rounding or unit conversion in this wrapper.
        /// </summary>
        public virtual double ProjectPointDistance(object pnt1, object pnt2, object midpt1, object midpt2, bool isWidth) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProjectPointDistance", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ProjectPointDistance(pnt1, pnt2, midpt1, midpt2, isWidth);
        }

        /// <summary>
        /// Returns nothing. The bool is forwarded as is, and any effect it has on later calls is
        /// held inside the control.
        /// </summary>
        public virtual void ForcePointToPlan(bool isForce) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ForcePointToPlan", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ForcePointToPlan(isForce);
        }

        /// <summary>
        /// The six ref doubles must be assigned before the call and receive whatever the control
        /// writes: first the three sp values, then the three ep values. Passing variables in the
        /// wrong order would silently mix up coordinates.
        /// </summary>
        public virtual void ProjectLineToPlan(object pnt1, object pnt2, object orgpt, object vec, ref double spX, ref double spY, ref double spZ, ref double epX, ref double epY, ref double epZ) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ProjectLineToPlan", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ProjectLineToPlan(pnt1, pnt2, orgpt, vec, ref spX, ref spY, ref spZ, ref epX, ref epY, ref epZ);
        }

        /// <summary>
        /// Same forwarding as the import methods: a string goes in untouched and the control's int
        /// comes back.
        /// </summary>
        public virtual int TestFuntion(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TestFuntion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TestFuntion(filename);
        }

        /// <summary>
        /// The bool result is returned as the control gives it. symbolName is not checked for null
        /// or empty in this wrapper.
        /// </summary>
        public virtual bool AddSymbolToLib(int ent, string symbolName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddSymbolToLib", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AddSymbolToLib(ent, symbolName);
        }

        /// <summary>
        /// Returns nothing. Whatever library the control treats as current afterwards is held by
        /// the control, not by this class.
        /// </summary>
        public virtual void SetCurSymbolLib(string symbolLibName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCurSymbolLib", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCurSymbolLib(symbolLibName);
        }

        /// <summary>
        /// The lookup happens entirely in the control. The name is passed as given, with no
        /// trimming or case change.
        /// </summary>
        public virtual bool IsExistSymbol(string symbolName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsExistSymbol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsExistSymbol(symbolName);
        }

        public virtual bool DeleteSymbol(string symbolName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteSymbol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DeleteSymbol(symbolName);
        }

        /// <summary>
        /// Returns an int, while GetSymbolName takes a short index. Looping up to this count
        /// therefore needs a cast, and a count above 32767 would not fit in the index type.
        /// </summary>
        public virtual int GetSymbolCounts() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSymbolCounts", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSymbolCounts();
        }

        /// <summary>
        /// index is a short and goes through unchecked. The string the control returns is passed
        /// back without a null check.
        /// </summary>
        public virtual string GetSymbolName(short index) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSymbolName", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSymbolName(index);
        }

        /// <summary>
        /// Both strings are forwarded in order, name first and preview second. Swapping them
        /// compiles, because both are string.
        /// </summary>
        public virtual bool GetSymbolPreview(string symbolName, string previewName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSymbolPreview", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSymbolPreview(symbolName, previewName);
        }

        /// <summary>
        /// The bool goes to the control unchanged, and the method reports no result.
        /// </summary>
        public virtual void NewSymbol(bool isTip) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("NewSymbol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.NewSymbol(isTip);
        }

        public virtual bool EditSymbol(string symbolName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditSymbol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.EditSymbol(symbolName);
        }

        /// <summary>
        /// No list of entities is kept in this wrapper. Each call forwards one handle on its own,
        /// so anything gathered across several calls is held by the control.
        /// </summary>
        public virtual void AddEntToUnite(int ent) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddEntToUnite", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddEntToUnite(ent);
        }

        /// <summary>
        /// Takes no arguments and returns the control's int, so whatever it combines must already
        /// be held by the control when it is called.
        /// </summary>
        public virtual int MakeUniteEnity() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MakeUniteEnity", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.MakeUniteEnity();
        }

        public virtual bool RedisplayEntity(int ent) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RedisplayEntity", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.RedisplayEntity(ent);
        }

        /// <summary>
        /// height is a double passed straight through, and the int result is returned without
        /// interpretation.
        /// </summary>
        public virtual int MakeMeshBottom(int ent, double height) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MakeMeshBottom", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.MakeMeshBottom(ent, height);
        }

        /// <summary>
        /// mode is a short. A caller holding an int must cast it, with the same wrap-around risk
        /// for values above 32767 as SetDimDec.
        /// </summary>
        public virtual bool SetEntDisplayMode(int ent, short mode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetEntDisplayMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetEntDisplayMode(ent, mode);
        }

        /// <summary>
        /// Both colours are shorts and are forwarded in the order given. Swapping fromColor and
        /// toColor compiles silently.
        /// </summary>
        public virtual bool SetMeshHeightColor(int ent, short fromColor, short toColor) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMeshHeightColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetMeshHeightColor(ent, fromColor, toColor);
        }

        /// <summary>
        /// Takes no arguments and returns nothing. Any clearing happens in the control, because
        /// this class holds no buffer of its own.
        /// </summary>
        public virtual void ClearSectionIDBuffer() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearSectionIDBuffer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearSectionIDBuffer();
        }

        /// <summary>
        /// The lower-case iD name is kept as the control declares it. cen and vec are object and
        /// pass through with no type check.
        /// </summary>
        public virtual int MirrorByPlane(int iD, object cen, object vec) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MirrorByPlane", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.MirrorByPlane(iD, cen, vec);
        }

        /// <summary>
        /// pnt and vec are object, and dx, dy and dz are doubles forwarded in that order. The int
        /// from the control is returned unchanged.
        /// </summary>
        public virtual int BoxDirectSense(object pnt, double dx, double dy, double dz, object vec) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BoxDirectSense", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.BoxDirectSense(pnt, dx, dy, dz, vec);
        }

        /// <summary>
        /// Returns whatever string the control gives, with no null or empty check here.
        /// </summary>
        public virtual string GetEntLayer(int ent) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEntLayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetEntLayer(ent);
        }

        /// <summary>
        /// The three coordinates come back through ref parameters that the caller must assign
        /// first. The bool from the control is returned as is.
        /// </summary>
        public virtual bool GetPointCoordinate(int ent, ref double ptX, ref double ptY, ref double ptZ) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPointCoordinate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPointCoordinate(ent, ref ptX, ref ptY, ref ptZ);
        }

        /// <summary>
        /// The shape handle comes first and the wire handle second. Both are int, so swapping them
        /// compiles.
        /// </summary>
        public virtual int IntersectShapeWire(int entShape, int entWire) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IntersectShapeWire", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IntersectShapeWire(entShape, entWire);
        }

        /// <summary>
        /// Returns a bool, while ExpIges214 below returns an int. Callers checking the outcome of
        /// the two exports therefore test different types.
        /// </summary>
        public virtual bool ExpStep214(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExpStep214", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ExpStep214(filename);
        }

        /// <summary>
        /// The file name is forwarded unchanged, and the int the control produces is returned
        /// without interpretation.
        /// </summary>
        public virtual int IMPStep214(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IMPStep214", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IMPStep214(filename);
        }

        public virtual int IMPIges214(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IMPIges214", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IMPIges214(filename);
        }

        /// <summary>
        /// Takes only a file name, with no entity handle, and returns the control's int.
        /// </summary>
        public virtual int ExpIges214(string filename) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ExpIges214", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ExpIges214(filename);
        }

        /// <summary>
        /// The flag is an int, not a bool, and is forwarded as that int, so any non-zero value
        /// reaches the control unchanged.
        /// </summary>
        public virtual void SetProcInvisible(int isInvisible) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetProcInvisible", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetProcInvisible(isInvisible);
        }

        /// <summary>
        /// origin and vec are object and pass through with no type check. The int result comes
        /// straight from the control.
        /// </summary>
        public virtual int Get3DSolidSection(int ent, object origin, object vec) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Get3DSolidSection", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Get3DSolidSection(ent, origin, vec);
        }

        /// <summary>
        /// This method and the other ToDraw methods below take no arguments. Each one either
        /// returns the control's int or returns nothing, and none adds any logic beyond the null
        /// check.
        /// </summary>
        public virtual int ToDrawCircle() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawCircle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToDrawCircle();
        }

        public virtual int ToDrawBSPline() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawBSPline", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToDrawBSPline();
        }

        public virtual int ToDrawEllipse() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawEllipse", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToDrawEllipse();
        }

        public virtual int ToDrawEllipseArc() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawEllipseArc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToDrawEllipseArc();
        }

        public virtual int ToDrawPoint() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToDrawPoint();
        }

        public virtual int ToDrawBox() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToDrawBox();
        }

        public virtual int ToDrawCylinder() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawCylinder", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToDrawCylinder();
        }

        public virtual int ToDrawSphere() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawSphere", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToDrawSphere();
        }

        public virtual int ToDrawCone() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawCone", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToDrawCone();
        }

        public virtual int ToDrawTorus() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawTorus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToDrawTorus();
        }

        /// <summary>
        /// Six ref doubles carry values back: three named x, y and z and three named vx, vy and vz.
        /// All must be assigned by the caller before the call.
        /// </summary>
        public virtual bool GetEntDirection(int ent, ref double x, ref double y, ref double z, ref double vx, ref double vy, ref double vz) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEntDirection", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetEntDirection(ent, ref x, ref y, ref z, ref vx, ref vy, ref vz);
        }

        /// <summary>
        /// Takes no arguments and returns the control's int unchanged. Any choice it reflects is
        /// made inside the control.
        /// </summary>
        public virtual int GetEntSel() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEntSel", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetEntSel();
        }

        /// <summary>
        /// Void, with no arguments. The wrapper reports nothing back, so any outcome is visible
        /// only through the control.
        /// </summary>
        public virtual void ToDrawCopy() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawCopy", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ToDrawCopy();
        }

        public virtual void ToDrawMove() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawMove", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ToDrawMove();
        }

        public virtual void ToDrawRotate() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawRotate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ToDrawRotate();
        }

        public virtual void ToDrawScale() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawScale", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ToDrawScale();
        }

        /// <summary>
        /// Returns nothing. The resulting coordinates come back only through the three ref doubles,
        /// which must be assigned before the call.
        /// </summary>
        public virtual void Polar(object cen, object vec, double dist, ref double x, ref double y, ref double z) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Polar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Polar(cen, vec, dist, ref x, ref y, ref z);
        }

        /// <summary>
        /// Nine ref doubles are filled in order: sp, then ep, then the three v values. The bool
        /// from the control is returned unchanged.
        /// </summary>
        public virtual bool GetLinePoint(int ent, ref double spX, ref double spY, ref double spZ, ref double epX, ref double epY, ref double epZ, ref double vx, ref double vy, ref double vz) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLinePoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetLinePoint(ent, ref spX, ref spY, ref spZ, ref epX, ref epY, ref epZ, ref vx, ref vy, ref vz);
        }

        /// <summary>
        /// index is a short. Besides the nine ref doubles, isArc is also ref, so the caller must
        /// initialise it and reads back whatever the control writes into it.
        /// </summary>
        public virtual bool GetPolyLineSegment(int ent, short index, ref double spX, ref double spY, ref double spZ, ref double epX, ref double epY, ref double epZ, ref double vx, ref double vy, ref double vz, ref bool isArc) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPolyLineSegment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPolyLineSegment(ent, index, ref spX, ref spY, ref spZ, ref epX, ref epY, ref epZ, ref vx, ref vy, ref vz, ref isArc);
        }

        /// <summary>
        /// Returns an int, but GetPolyLineSegment takes a short index, so iterating to this size
        /// needs a cast. A size of 40000 cast unchecked to short would become -25536.
        /// </summary>
        public virtual int GetPolyLineSegmentSize(int ent) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPolyLineSegmentSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPolyLineSegmentSize(ent);
        }

        /// <summary>
        /// The three input coordinates are passed by value. Only index is ref, so the caller's
        /// short variable receives what the control writes into it.
        /// </summary>
        public virtual bool GetNearestSegment(int ent, double inX, double inY, double inZ, ref short index) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetNearestSegment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetNearestSegment(ent, inX, inY, inZ, ref index);
        }

        public virtual double PointDistance(double spX, double spY, double spZ, double epX, double epY, double epZ) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PointDistance", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The six coordinates pass through unchanged, with no validation in this wrapper.
            return this.ocx.PointDistance(spX, spY, spZ, epX, epY, epZ);
        }

        /// <summary>
        /// pt and vecNormalize are object, while angle and length are doubles forwarded in that
        /// order. The result point comes back through the three ref doubles.
        /// </summary>
        public virtual bool PolarOnPlane(object pt, double angle, double length, object vecNormalize, ref double x, ref double y, ref double z) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PolarOnPlane", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PolarOnPlane(pt, angle, length, vecNormalize, ref x, ref y, ref z);
        }

        /// <summary>
        /// Takes the three values by value, in contrast to GetViewProj above, which reads them back
        /// by reference.
        /// </summary>
        public virtual void SetViewProj(double vx, double vy, double vz) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetViewProj", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetViewProj(vx, vy, vz);
        }

        public virtual int ToDrawPrism() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawPrism", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToDrawPrism();
        }

        /// <summary>
        /// Void and without arguments, like ToDrawCopy, ToDrawMove, ToDrawRotate and ToDrawScale
        /// above.
        /// </summary>
        public virtual void ToDrawDelete() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawDelete", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ToDrawDelete();
        }

        public virtual int ToDrawPipe() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawPipe", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToDrawPipe();
        }

        public virtual int ToDrawMirror() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawMirror", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToDrawMirror();
        }

        /// <summary>
        /// The last forwarder in this class. Like the other int-returning ToDraw methods, it hands
        /// back the control's int with no interpretation.
        /// </summary>
        public virtual int ToDrawUnion() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToDrawUnion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ToDrawUnion();
        }
    }
}
#pragma warning restore 1591
