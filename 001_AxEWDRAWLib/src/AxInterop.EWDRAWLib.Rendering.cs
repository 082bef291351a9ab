/*
 * Exposes a set of drawing, geometry, grid, material and lighting operations of a hosted ActiveX
 * control to Windows Forms code by forwarding each call to the interface held in the ocx field.
 * Every method follows one pattern: if ocx is null it throws AxHost.InvalidActiveXStateException,
 * naming the method and marking it as a method invocation; otherwise it passes its arguments
 * through unchanged and returns whatever the control returns. No state lives here beyond ocx, so
 * call order, entity ids, names and value ranges are all left to the control to judge. Methods are
 * virtual so a derived wrapper can intercept any of them.
 */
namespace AxEWDRAWLib {
    
    
    public partial class AxEWdraw : System.Windows.Forms.AxHost {

        /// <summary>
        /// The flag and the depth always travel together in one call, so a caller switching the
        /// feature off still supplies a depth; the wrapper never inspects either value.
        /// </summary>
        public virtual void EnableAbsorbDepth(bool isOn, double depth) {
            // Without this check a missing control would surface as a NullReferenceException with
            // no hint of which call failed; every method below repeats the same guard for that
            // reason.
            if ((this.ocx == null)) {
                // The string is the method's own name, so the exception message identifies exactly
                // which wrapper was called while the control was unavailable.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableAbsorbDepth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.EnableAbsorbDepth(isOn, depth);
        }
        
        
        /// <summary>
        /// pt is typed object so it can carry whatever point form the control accepts, and it is
        /// passed through untouched; the six ref doubles let the control write min and max values
        /// straight into the caller's variables.
        /// </summary>
        public virtual bool GetFaceOfSolidBnd(int ent, object pt, ref double minX, ref double minY, ref double minZ, ref double maxX, ref double maxY, ref double maxZ) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetFaceOfSolidBnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The bool comes back unchanged, and the ref variables hold whatever the control
            // wrote, even when the result is false; the wrapper does not reset them.
            return this.ocx.GetFaceOfSolidBnd(ent, pt, ref  minX, ref  minY, ref  minZ, ref  maxX, ref  maxY, ref  maxZ);
        }

        /// <summary>
        /// axistype is an int with no constants defined here, so which values are accepted is
        /// decided by the control; MeshScaleByXYZAxis3 below takes three separate factors instead
        /// of one axis selector.
        /// </summary>
        public virtual bool MeshScaleByXYZAxis(int ent, int axistype, double scale)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MeshScaleByXYZAxis", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.MeshScaleByXYZAxis(ent, axistype, scale);
        }

        /// <summary>
        /// SetInsideFloor and SetInsideCeiling share this shape: an entity id plus a flag, with the
        /// control's bool returned as is.
        /// </summary>
        public virtual bool SetInsideWall(int ent, bool isInside)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetInsideWall", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetInsideWall(ent, isInside);
        }

        /// <summary>
        /// Being void, this gives the caller no success signal; the only failure the wrapper itself
        /// can raise is the missing-control exception.
        /// </summary>
        public virtual void EnableHideWall(bool isOn)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableHideWall", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.EnableHideWall(isOn);
        }

        /// <summary>
        /// pt, sp and ep are objects forwarded as-is; dist and ox, oy, oz are filled by the control
        /// through ref, and the wrapper performs no geometry of its own.
        /// </summary>
        public virtual bool GetDistPtAndLineSeg(object pt, object sp, object ep, ref double dist, ref double ox, ref double oy, ref double oz)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDistPtAndLineSeg", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDistPtAndLineSeg(pt, sp, ep, ref dist, ref ox, ref oy, ref oz);
        }

        /// <summary>
        /// A plain on/off switch forwarded to the control; repeated calls with the same value are
        /// simply forwarded again.
        /// </summary>
        public virtual void EnableOrthoHVMode(bool isOn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableOrthoHVMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.EnableOrthoHVMode(isOn);
        }
        
        
        /// <summary>
        /// inX is passed unchanged with the three coordinates; the wrapper does not compare it
        /// against GetDrawPolyLineSize or any other bound.
        /// </summary>
        public virtual void SetDrawPolyLinePt(int inX, double x, double y, double z) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDrawPolyLinePt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDrawPolyLinePt(inX, x, y, z);
        }

        /// <summary>
        /// Forwarded as a single flag; the wrapper keeps no copy, so reading the current setting
        /// back is not possible through this class.
        /// </summary>
        public virtual void EnableCommandOnLBDown(bool isOn)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableCommandOnLBDown", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.EnableCommandOnLBDown(isOn);
        }

        /// <summary>
        /// Six ref outputs are written in start-then-end order; since all are doubles, swapping
        /// arguments at the call site compiles without warning.
        /// </summary>
        public virtual bool GetLengthDimPts(int ent, ref double spX, ref double spY, ref double spZ, ref double epX, ref double epY, ref double epZ)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLengthDimPts", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetLengthDimPts(ent, ref  spX, ref  spY, ref  spZ, ref  epX, ref  epY, ref  epZ);
        }

        /// <summary>
        /// Returns the control's int directly, with no caching, so each call asks the control
        /// again.
        /// </summary>
        public virtual int GetDrawPolyLineSize()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDrawPolyLineSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDrawPolyLineSize();
        }

        /// <summary>
        /// Only two coordinates are taken, so the grid origin is set in a plane; no z is forwarded.
        /// </summary>
        public virtual void SetGridOrgPt(double orgX, double orgY) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetGridOrgPt", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetGridOrgPt(orgX, orgY);
        }

        /// <summary>
        /// Colors here are two RGB triples of doubles, unlike the short components used for
        /// materials and lights; no range check is made, so values are forwarded exactly as given.
        /// </summary>
        public virtual void SetGridColor(double r1, double g1, double b1, double r2, double g2, double b2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetGridColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetGridColor(r1, g1, b1, r2, g2, b2);
        }
        
        
        /// <summary>
        /// Inputs are by value and outputs by ref, so the caller's x, y, z variables are never
        /// changed; the call is void and gives no result to test.
        /// </summary>
        public virtual void ConvertToGrid(double x, double y, double z, ref double ox, ref double oy, ref double oz) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConvertToGrid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ConvertToGrid(x, y, z, ref  ox, ref  oy, ref  oz);
        }



        /// <summary>
        /// The corner values are not ordered by the wrapper, so minX greater than maxX reaches the
        /// control unchanged; the int result is returned as the control gives it.
        /// </summary>
        public virtual int Rectangle(double minX, double minY, double maxX, double maxY, double z)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Rectangle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Rectangle(minX, minY, maxX, maxY, z);
        }

        /// <summary>
        /// cen is an object forwarded as-is; the angles are passed without normalising, so 370 and
        /// 10 arrive at the control as different values.
        /// </summary>
        public virtual int Sector(object cen, double radius, double startAngle, double endAngle)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Sector", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Sector(cen, radius, startAngle, endAngle);
        }

        /// <summary>
        /// Nine ref doubles come back as three triples, origin, direction and x direction, in that
        /// order; the bool result is forwarded without checking.
        /// </summary>
        public virtual bool GetGroupAxis(int grpid, ref double orgX, ref double orgY, ref double orgZ, ref double dirX, ref double dirY, ref double dirZ, ref double xDirX, ref double xDirY, ref double xDirZ)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGroupAxis", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetGroupAxis(grpid, ref  orgX, ref  orgY, ref  orgZ, ref  dirX, ref  dirY, ref  dirZ, ref  xDirX, ref  xDirY, ref  xDirZ);
        }

        /// <summary>
        /// The name is kept as the control spells it; six object arguments form two origin, dir,
        /// xdir triples, and since all are object, a misplaced argument is not caught at compile
        /// time.
        /// </summary>
        public virtual bool Ax3TrasfWithZAsYAxis(int ent, object origin1, object dir1, object xdir1, object origin2, object dir2, object xdir2)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Ax3TrasfWithZAsYAxis", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Ax3TrasfWithZAsYAxis(ent, origin1, dir1, xdir1, origin2, dir2, xdir2);
        }

        /// <summary>
        /// Same shape as SetInsideWall; the flag is forwarded unchanged.
        /// </summary>
        public virtual bool SetInsideFloor(int ent, bool isInside)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetInsideFloor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetInsideFloor(ent, isInside);
        }

        /// <summary>
        /// Each factor is forwarded independently, so a call with xscale 2, yscale 1, zscale 1
        /// reaches the control as exactly those three values; zero or negative factors are not
        /// rejected here.
        /// </summary>
        public virtual bool MeshScaleByXYZAxis3(int ent, double xscale, double yscale, double zscale)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MeshScaleByXYZAxis3", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.MeshScaleByXYZAxis3(ent, xscale, yscale, zscale);
        }

        /// <summary>
        /// The flag is named isCeiling rather than isInside, but it is forwarded in the same
        /// position as in SetInsideWall.
        /// </summary>
        public virtual bool SetInsideCeiling(int ent, bool isCeiling)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetInsideCeiling", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetInsideCeiling(ent, isCeiling);
        }

        /// <summary>
        /// Returns the control's answer for the given id; an unknown id is not detected by the
        /// wrapper.
        /// </summary>
        public virtual bool IsDisplayed(int ent)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsDisplayed", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsDisplayed(ent);
        }

        /// <summary>
        /// Pairs with GetEntTexture below; the wrapper does not link the two calls, so each asks
        /// the control independently.
        /// </summary>
        public virtual bool IsHaveTexture(int ent)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsHaveTexture", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.IsHaveTexture(ent);
        }

        /// <summary>
        /// The string is returned exactly as the control gives it; null or empty results are not
        /// converted here.
        /// </summary>
        public virtual string GetEntTexture(int ent)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEntTexture", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetEntTexture(ent);
        }

        /// <summary>
        /// The flag has inverted sense: passing true disables rectangle selection, false leaves it
        /// enabled.
        /// </summary>
        public virtual void DisableRectSelect(bool isDisable)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DisableRectSelect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DisableRectSelect(isDisable);
        }

        /// <summary>
        /// rad is an int forwarded unchanged; zero or negative values are not rejected by the
        /// wrapper.
        /// </summary>
        public virtual void SetScrRadOfOsnap(int rad)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetScrRadOfOsnap", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetScrRadOfOsnap(rad);
        }

        /// <summary>
        /// Takes a box by its six bounds and returns the control's int result directly.
        /// </summary>
        public virtual int GetMouseBoxFace(double minX, double minY, double minZ, double maxX, double maxY, double maxZ)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMouseBoxFace", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMouseBoxFace(minX, minY, minZ, maxX, maxY, maxZ);
        }

        /// <summary>
        /// A flag forwarded for the control to apply; nothing here records the setting.
        /// </summary>
        public virtual void EnableExpDxfOnlyWire(bool isOn)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableExpDxfOnlyWire", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.EnableExpDxfOnlyWire(isOn);
        }

        /// <summary>
        /// Four ref outputs are written by the control in the order length, width, area, thickness;
        /// the bool result is returned without inspection.
        /// </summary>
        public virtual bool GetPlankLWAT(int ent, ref double length, ref double width, ref double area, ref double thickness)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPlankLWAT", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPlankLWAT(ent, ref  length, ref  width, ref  area, ref  thickness);
        }

        /// <summary>
        /// Corner-cut operations return an int from the control; the variants below add a side,
        /// bounds and an angle, all forwarded unchanged.
        /// </summary>
        public virtual int CornerCut3DSolid(int ent)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CornerCut3DSolid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CornerCut3DSolid(ent);
        }

        /// <summary>
        /// minPt and maxPt are objects passed straight through, so their form is whatever the
        /// control accepts.
        /// </summary>
        public virtual int CornerCut3DSolidWithBnd(int ent, object minPt, object maxPt)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CornerCut3DSolidWithBnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CornerCut3DSolidWithBnd(ent, minPt, maxPt);
        }

        public virtual string GetEntMaterial(int ent)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEntMaterial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetEntMaterial(ent);
        }

        /// <summary>
        /// side is an int with no constants defined in this class; the control decides which values
        /// it accepts.
        /// </summary>
        public virtual int CornerSideCut3DSolid(int ent, int side)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CornerSideCut3DSolid", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CornerSideCut3DSolid(ent, side);
        }

        /// <summary>
        /// Combines the side selector with the object bounds; all four arguments reach the control
        /// in the order given.
        /// </summary>
        public virtual int CornerSideCut3DSolidWithBnd(int ent, int side, object minPt, object maxPt)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CornerSideCut3DSolidWithBnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CornerSideCut3DSolidWithBnd(ent, side, minPt, maxPt);
        }

        /// <summary>
        /// Void, so mx and my carry the only output and there is no success flag; the caller's
        /// variables keep whatever the control writes.
        /// </summary>
        public virtual void Get2DArcPtByTwoPtAndRad(double x1, double y1, double x2, double y2, double rad, bool isclockwise, ref double mx, ref double my)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Get2DArcPtByTwoPtAndRad", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Get2DArcPtByTwoPtAndRad(x1, y1, x2, y2, rad, isclockwise, ref  mx, ref  my);
        }

        /// <summary>
        /// The fullest corner-cut variant: side, isup, bounds and angle all forwarded without
        /// checks.
        /// </summary>
        public virtual int CornerSideCut3DSolidWithBndAng(int ent, int side, bool isup, object minPt, object maxPt, double angle)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CornerSideCut3DSolidWithBndAng", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CornerSideCut3DSolidWithBndAng(ent, side, isup, minPt, maxPt, angle);
        }

        /// <summary>
        /// Differs from SetGridColor by a leading isOn flag; the six colour components are doubles
        /// and are not range-checked.
        /// </summary>
        public virtual void SetGridOrgColor(bool isOn, double r1, double g1, double b1, double r2, double g2, double b2)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetGridOrgColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetGridOrgColor(isOn, r1, g1, b1, r2, g2, b2);
        }

        /// <summary>
        /// filename is forwarded as given; the wrapper does not test that the file exists.
        /// </summary>
        public virtual bool ChangeTextureFile(int ent, string filename)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ChangeTextureFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ChangeTextureFile(ent, filename);
        }

        /// <summary>
        /// Takes no arguments, so what it operates on is decided entirely by the control's own
        /// state.
        /// </summary>
        public virtual bool WireUnion()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WireUnion", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.WireUnion();
        }

        /// <summary>
        /// ang is forwarded unchanged; the int result comes straight from the control.
        /// </summary>
        public virtual int SlopeWire(int ent, double ang)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SlopeWire", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SlopeWire(ent, ang);
        }

        /// <summary>
        /// Two entity ids are forwarded in order; swapping them changes the call the control sees.
        /// </summary>
        public virtual int SlopePrism(int ent1, int ent2)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SlopePrism", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SlopePrism(ent1, ent2);
        }

        /// <summary>
        /// Shows the control's own about dialog; like every method here it throws if the control is
        /// unavailable.
        /// </summary>
        public virtual void AboutBox() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        
        /// <summary>
        /// A single angle forwarded with no normalising or unit conversion.
        /// </summary>
        public virtual void SetTextureAngle(double ang) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetTextureAngle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetTextureAngle(ang);
        }
        
        
        /// <summary>
        /// The int type is passed through; no constants for it are defined here.
        /// </summary>
        public virtual void SetDimAZIN(int type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDimAZIN", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetDimAZIN(type);
        }
        
        
        /// <summary>
        /// true passes a lock request to the control; the wrapper keeps no record of it.
        /// </summary>
        public virtual void LockDelKey(bool islockdel) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LockDelKey", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.LockDelKey(islockdel);
        }
        
        
        /// <summary>
        /// Void, so an unknown material name yields no error from the wrapper itself.
        /// </summary>
        public virtual void SetEntMaterial(int ent, string material) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetEntMaterial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetEntMaterial(ent, material);
        }
        
        
        /// <summary>
        /// libname is forwarded as given; any file handling is done by the control.
        /// </summary>
        public virtual void SaveMaterialLib(string libname) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveMaterialLib", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SaveMaterialLib(libname);
        }
        
        
        /// <summary>
        /// Unlike SaveMaterialLib this returns the control's bool, so a failed load can be detected
        /// by the caller.
        /// </summary>
        public virtual bool LoadMaterialLib(string libnam) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadMaterialLib", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.LoadMaterialLib(libnam);
        }
        
        
        /// <summary>
        /// Add, delete and copy return the control's bool; duplicates or missing names are judged
        /// by the control, not here.
        /// </summary>
        public virtual bool AddMaterial(string material) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddMaterial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AddMaterial(material);
        }
        
        
        public virtual bool DeleteMaterial(string material) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteMaterial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DeleteMaterial(material);
        }
        
        
        /// <summary>
        /// r, g and b are shorts and are not clamped, so a value such as 300 reaches the control
        /// unchanged; the Set methods below share this shape.
        /// </summary>
        public virtual bool SetDiffuseOfMaterial(string material, double diffuseCoef, short r, short g, short b, bool isOn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetDiffuseOfMaterial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetDiffuseOfMaterial(material, diffuseCoef, r, g, b, isOn);
        }
        
        
        /// <summary>
        /// Same argument layout as SetDiffuseOfMaterial: name, coefficient, RGB shorts, flag.
        /// </summary>
        public virtual bool SetAmbientOfMaterial(string material, double ambientCoef, short r, short g, short b, bool isOn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAmbientOfMaterial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetAmbientOfMaterial(material, ambientCoef, r, g, b, isOn);
        }
        
        
        public virtual bool SetSpecularOfMaterial(string material, double specularCoef, short r, short g, short b, bool isOn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetSpecularOfMaterial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetSpecularOfMaterial(material, specularCoef, r, g, b, isOn);
        }
        
        
        public virtual bool SetEmissiveOfMaterial(string material, double emissiveCoef, short r, short g, short b, bool isOn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetEmissiveOfMaterial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetEmissiveOfMaterial(material, emissiveCoef, r, g, b, isOn);
        }
        
        
        /// <summary>
        /// Only a coefficient is taken; there is no colour or flag for this property.
        /// </summary>
        public virtual bool SetShininessOfMaterial(string material, double shininessCoef) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetShininessOfMaterial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetShininessOfMaterial(material, shininessCoef);
        }
        
        
        public virtual bool SetEnvReflexionOfMaterial(string material, double envreflexionCoef) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetEnvReflexionOfMaterial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetEnvReflexionOfMaterial(material, envreflexionCoef);
        }
        
        
        /// <summary>
        /// Each Get mirrors its Set: the ref variables receive what the control writes and the bool
        /// is returned unchanged.
        /// </summary>
        public virtual bool GetDiffuseOfMaterial(string material, ref double diffuseCoef, ref short r, ref short g, ref short b, ref bool isOn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDiffuseOfMaterial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDiffuseOfMaterial(material, ref  diffuseCoef, ref  r, ref  g, ref  b, ref  isOn);
        }
        
        
        public virtual bool GetAmbientOfMaterial(string material, ref double ambientCoef, ref short r, ref short g, ref short b, ref bool isOn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAmbientOfMaterial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetAmbientOfMaterial(material, ref  ambientCoef, ref  r, ref  g, ref  b, ref  isOn);
        }
        
        
        public virtual bool GetSpecularOfMaterial(string material, ref double specularCoef, ref short r, ref short g, ref short b, ref bool isOn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSpecularOfMaterial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSpecularOfMaterial(material, ref  specularCoef, ref  r, ref  g, ref  b, ref  isOn);
        }
        
        
        public virtual bool GetEmissiveOfMaterial(string material, ref double emissiveCoef, ref short r, ref short g, ref short b, ref bool isOn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEmissiveOfMaterial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetEmissiveOfMaterial(material, ref  emissiveCoef, ref  r, ref  g, ref  b, ref  isOn);
        }
        
        
        public virtual bool GetShininessOfMaterial(string material, ref double shininessCoef) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetShininessOfMaterial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetShininessOfMaterial(material, ref  shininessCoef);
        }
        
        
        public virtual bool GetEnvReflexionOfMaterial(string material, ref double envreflexionCoef) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetEnvReflexionOfMaterial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetEnvReflexionOfMaterial(material, ref  envreflexionCoef);
        }
        
        
        /// <summary>
        /// type is a short forwarded as-is; GetMaterialType returns it through a ref.
        /// </summary>
        public virtual bool SetMaterialType(string material, short type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMaterialType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetMaterialType(material, type);
        }
        
        
        public virtual bool GetMaterialType(string material, ref short type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMaterialType", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetMaterialType(material, ref  type);
        }
        
        
        /// <summary>
        /// dir is an object forwarded as-is; the light name is the key later used by SetLightOn,
        /// SetLightPosition, SetLightColor and DeleteLight.
        /// </summary>
        public virtual bool AddDirectionalLight(string name, short r, short g, short b, object dir) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddDirectionalLight", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AddDirectionalLight(name, r, g, b, dir);
        }
        
        
        public virtual bool SetLightOn(string name, bool isOn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLightOn", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetLightOn(name, isOn);
        }
        
        
        public virtual bool DeleteLight(string name) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteLight", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DeleteLight(name);
        }
        
        
        /// <summary>
        /// pos is an object and the two factors are forwarded unchanged.
        /// </summary>
        public virtual bool AddPositionalLight(string name, short r, short g, short b, object pos, double fact1, double fact2) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddPositionalLight", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AddPositionalLight(name, r, g, b, pos, fact1, fact2);
        }
        
        
        /// <summary>
        /// The most detailed light: position, direction, angle and three numeric factors, all
        /// passed straight through in the given order.
        /// </summary>
        public virtual bool AddSpotLight(string name, short r, short g, short b, object pos, object dir, double ang, double fact1, double fact2, double cn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddSpotLight", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AddSpotLight(name, r, g, b, pos, dir, ang, fact1, fact2, cn);
        }
        
        
        public virtual bool SetLightPosition(string name, object pos) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLightPosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetLightPosition(name, pos);
        }
        
        
        public virtual bool SetLightDirection(string name, object dir) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLightDirection", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetLightDirection(name, dir);
        }
        
        
        /// <summary>
        /// Unlike the void Enable methods above, this one returns the control's bool.
        /// </summary>
        public virtual bool EnableRayTrace(bool isOn) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableRayTrace", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.EnableRayTrace(isOn);
        }
        
        
        public virtual bool SetLightColor(string name, short r, short g, short b) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLightColor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetLightColor(name, r, g, b);
        }
        
        
        /// <summary>
        /// A single short forwarded unchanged.
        /// </summary>
        public virtual void ForceLineColorOnFace(short color) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ForceLineColorOnFace", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ForceLineColorOnFace(color);
        }
        
        
        /// <summary>
        /// depth is an int forwarded without a range check; the bool result comes from the control.
        /// </summary>
        public virtual bool SetRayTraceDepth(int depth) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetRayTraceDepth", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetRayTraceDepth(depth);
        }
        
        
        /// <summary>
        /// Destination comes first and source second, so swapping them at the call site copies in
        /// the opposite direction.
        /// </summary>
        public virtual bool CopyMaterial(string destination, string source) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CopyMaterial", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.CopyMaterial(destination, source);
        }
        
        
        /// <summary>
        /// The name is forwarded as given and the control's bool is returned unchanged.
        /// </summary>
        public virtual bool DeleteBlockDefine(string name) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteBlockDefine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.DeleteBlockDefine(name);
        }
        
        /// <summary>
        /// type is a short forwarded unchanged; no constants for it are defined in this class.
        /// </summary>
        public virtual void SetKeepTex(short type) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetKeepTex", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetKeepTex(type);
        }
    }
}
