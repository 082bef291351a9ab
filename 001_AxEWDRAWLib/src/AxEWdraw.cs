/*
 * Wraps a drawing control hosted through the WinForms AxHost class and exposes its operations as
 * .NET methods. Every method follows one pattern: if the ocx field is null it throws
 * AxHost.InvalidActiveXStateException with the method's own name and the MethodInvoke kind;
 * otherwise it passes its arguments, in the same order, to the member of ocx with the same name
 * and returns that member's result. Apart from reading ocx, these methods keep no state of their
 * own, so the only ordering they require is that ocx be set before any call. Ref parameters are
 * forwarded by reference, so values the ocx member writes reach the caller. Object parameters are
 * passed through as they are, with no conversion.
 */
using System;
using System.Windows.Forms;

namespace AxEWDRAWLib
{
    public partial class AxEWdraw : AxHost
    {
        /// <summary>
        /// cIndex is declared Int16, so a caller holding an int has to cast it, and only values
        /// from -32768 to 32767 can reach ocx. The Boolean comes back exactly as ocx returns it.
        /// </summary>
        public virtual Boolean SaveBMPWithRatio(String file, int width, Int16 cIndex)
        {
            // The guard runs before any argument is used, so a null ocx throws even when the
            // arguments are valid. Every method below repeats this check, each with its own name.
            if (ocx == null)
            {
                // The string literal names this wrapper in the exception, and MethodInvoke reports
                // the failure as a method call rather than a property get or set. If the method is
                // renamed, this literal has to change with it, or errors will report the old name.
                throw new AxHost.InvalidActiveXStateException("SaveBMPWithRatio", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.SaveBMPWithRatio(file, width, cIndex);
        }

        /// <summary>
        /// Takes no arguments and returns nothing, so at this layer the caller gets no sign of
        /// whether a view was stored. RestoreView below has the same shape.
        /// </summary>
        public virtual void StoreView()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("StoreView", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.StoreView();
        }

        public virtual void RestoreView()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("RestoreView", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.RestoreView();
        }

        /// <summary>
        /// The int mode is forwarded without a range check, so whatever values mean and whichever
        /// are accepted is decided entirely by ocx.
        /// </summary>
        public virtual void DisableLenDimArrow(int mode)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DisableLenDimArrow", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.DisableLenDimArrow(mode);
        }

        /// <summary>
        /// Returns the double from ocx with no rounding or conversion.
        /// </summary>
        public virtual double GetDimTxt()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetDimTxt", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.GetDimTxt();
        }

        public virtual void SetSolidLineWidth(int width)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetSolidLineWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.SetSolidLineWidth(width);
        }

        /// <summary>
        /// The origins and directions are typed object, so the compiler does not check their shape;
        /// a wrong layout only shows up inside the ocx call.
        /// </summary>
        public virtual Boolean Ax3Trasf(int ent, object origin1, object dir1, object origin2, object dir2, object xdir2)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Ax3Trasf", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.Ax3Trasf(ent, origin1, dir1, origin2, dir2, xdir2);
        }

        /// <summary>
        /// Unlike Ax3Trasf, this version inserts xdir1 between dir1 and origin2. Because arguments
        /// are forwarded by position, moving a call from one version to the other without adding or
        /// removing that argument shifts every later argument.
        /// </summary>
        public virtual Boolean Ax3Trasf2(int ent, object origin1, object dir1, object xdir1, object origin2, object dir2, object xdir2)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Ax3Trasf2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.Ax3Trasf2(ent, origin1, dir1, xdir1, origin2, dir2, xdir2);
        }

        /// <summary>
        /// Returns the String from ocx unchanged. SetDimPost further down takes a prefix and a
        /// suffix together in one call.
        /// </summary>
        public virtual String GetDimPrePost()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetDimPrePost", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.GetDimPrePost();
        }

        public virtual String GetDimSufPost()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetDimSufPost", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.GetDimSufPost();
        }

        /// <summary>
        /// C# requires all six ref doubles to be definitely assigned before the call, for example
        /// initialised to 0. Their order is min x, y, z and then max x, y, z. After the call they
        /// hold whatever ocx left in them, and the Boolean comes back unchanged.
        /// </summary>
        public virtual Boolean GetSolidBnd(int ent, ref double minX, ref double minY, ref double minZ, ref double maxX, ref double maxY, ref double maxZ)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetSolidBnd", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.GetSolidBnd(ent, ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
        }

        /// <summary>
        /// Takes twelve plain doubles and no refs: the first box's min x, y, z and max x, y, z,
        /// then the second box in the same order. For boxes (0,0,0)-(2,2,2) and (1,1,1)-(3,3,3) the
        /// call is 0,0,0,2,2,2,1,1,1,3,3,3.
        /// </summary>
        public virtual Boolean IsIntersectAABBs(double minx1, double miny1, double minz1, double maxx1, double maxy1, double maxz1, double minx2, double miny2, double minz2, double maxx2, double maxy2, double maxz2)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("IsIntersectAABBs", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.IsIntersectAABBs(minx1, miny1, minz1, maxx1, maxy1, maxz1, minx2, miny2, minz2, maxx2, maxy2, maxz2);
        }

        /// <summary>
        /// pnt is an input typed object. vx, vy and vz are ref outputs, and the Boolean result is
        /// the only success signal this wrapper passes on.
        /// </summary>
        public virtual Boolean GetVecByPtOfWire(int ent, object pnt, ref double vx, ref double vy, ref double vz)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetVecByPtOfWire", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.GetVecByPtOfWire(ent, pnt, ref vx, ref vy, ref vz);
        }

        public virtual void SetISOLineMode(int mode)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetISOLineMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.SetISOLineMode(mode);
        }

        /// <summary>
        /// Returns void, so unlike GetVecByPtOfWire there is no Boolean here. x, y and z simply
        /// hold whatever ocx leaves in them, and the double u is forwarded as given.
        /// </summary>
        public virtual void GetPointByLength(int ent, double u, ref double x, ref double y, ref double z)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetPointByLength", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.GetPointByLength(ent, u, ref x, ref y, ref z);
        }

        /// <summary>
        /// The fifteen ref outputs come in three groups of five, one per vertex, each in the order
        /// nx, ny, nz, u, v. Vertex 1 fills arguments two to six, vertex 2 fills seven to eleven,
        /// and vertex 3 fills twelve to sixteen.
        /// </summary>
        public virtual Boolean GetTriangleNomAndUV(int index, ref double nx1, ref double ny1, ref double nz1, ref double u1, ref double v1, ref double nx2, ref double ny2, ref double nz2, ref double u2, ref double v2, ref double nx3, ref double ny3, ref double nz3, ref double u3, ref double v3)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetTriangleNomAndUV", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.GetTriangleNomAndUV(index, ref nx1, ref ny1, ref nz1, ref u1, ref v1, ref nx2, ref ny2, ref nz2, ref u2, ref v2, ref nx3, ref ny3, ref nz3, ref u3, ref v3);
        }

        /// <summary>
        /// HideExplode, ClearExplodeIDBuffer and ClearHideExplode are three separate forwarders. No
        /// wrapper here calls any of the others.
        /// </summary>
        public virtual void HideExplode(Boolean isOn)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("HideExplode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.HideExplode(isOn);
        }

        public virtual void ClearExplodeIDBuffer()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearExplodeIDBuffer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.ClearExplodeIDBuffer();
        }

        public virtual void ClearHideExplode()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearHideExplode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.ClearHideExplode();
        }

        /// <summary>
        /// Takes the same kind of int triangle index as GetTriangleNomAndUV and returns the int
        /// from ocx. The index range is not checked at this layer.
        /// </summary>
        public virtual int GetTriangleFaceIndex(int index)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetTriangleFaceIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.GetTriangleFaceIndex(index);
        }

        /// <summary>
        /// Both parameters are Boolean and forwarded by position, so swapping isOn and isCenter
        /// still compiles but changes the request.
        /// </summary>
        public virtual void KeepWorkPlaneDirectionView(Boolean isOn, Boolean isCenter)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("KeepWorkPlaneDirectionView", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.KeepWorkPlaneDirectionView(isOn, isCenter);
        }

        public virtual int GetShpClassType(int ent)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetShpClassType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.GetShpClassType(ent);
        }

        /// <summary>
        /// rows and cols are ints and rdist and cdist are doubles, in that order. The int result is
        /// returned unchanged.
        /// </summary>
        public virtual int ArrayByRecangle(int ent, int rows, int cols, double rdist, double cdist)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ArrayByRecangle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.ArrayByRecangle(ent, rows, cols, rdist, cdist);
        }

        /// <summary>
        /// cen is typed object, num is an int and angle is a double. isRotate is forwarded last as
        /// given.
        /// </summary>
        public virtual int ArrayByPolar(int ent, object cen, int num, double angle, Boolean isRotate)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ArrayByPolar", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.ArrayByPolar(ent, cen, num, angle, isRotate);
        }

        /// <summary>
        /// The six ref doubles are start x, y, z and then end x, y, z. Like the other ref outputs,
        /// they must be assigned before the call.
        /// </summary>
        public virtual Boolean GetWireFirstAndLastPt(int ent, ref double sX, ref double sY, ref double sz, ref double ex, ref double ey, ref double ez)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetWireFirstAndLastPt", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.GetWireFirstAndLastPt(ent, ref sX, ref sY, ref sz, ref ex, ref ey, ref ez);
        }

        /// <summary>
        /// Enable, redraw and clear for cluster lines are three independent wrappers; no call here
        /// triggers another. The cluster-point trio below has the same structure.
        /// </summary>
        public virtual void EnableClusterLines(Boolean isOn)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EnableClusterLines", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.EnableClusterLines(isOn);
        }

        public virtual void RedrawClusterLines()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("RedrawClusterLines", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.RedrawClusterLines();
        }

        public virtual void ClearClusterLines()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearClusterLines", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.ClearClusterLines();
        }

        public virtual void EnableAutoSetLang(Boolean isOn)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EnableAutoSetLang", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.EnableAutoSetLang(isOn);
        }

        /// <summary>
        /// Passes the flag straight through. This wrapper does not call RedrawClustePoints
        /// afterward.
        /// </summary>
        public virtual void EnableClusterPoints(Boolean isOn)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EnableClusterPoints", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.EnableClusterPoints(isOn);
        }

        public virtual void RedrawClustePoints()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("RedrawClustePoints", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.RedrawClustePoints();
        }

        public virtual void ClearClusteePoints()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearClusteePoints", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.ClearClusteePoints();
        }

        /// <summary>
        /// name and insertpt are forwarded unchanged, and the int from ocx is returned as is.
        /// </summary>
        public virtual int InsertGroupFromFile(String name, object insertpt)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("InsertGroupFromFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.InsertGroupFromFile(name, insertpt);
        }

        public virtual Boolean SetGroupName(int grpid, String name)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetGroupName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.SetGroupName(grpid, name);
        }

        /// <summary>
        /// MakeGroupWithPlane below takes the same name and basept and then adds a plane origin, a
        /// direction and an x direction, all typed object.
        /// </summary>
        public virtual int MakeGroup(String name, object basept)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("MakeGroup", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.MakeGroup(name, basept);
        }

        public virtual int MakeGroupWithPlane(String name, object basept, object pln_org, object pln_dir, object pln_xdir)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("MakeGroupWithPlane", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.MakeGroupWithPlane(name, basept, pln_org, pln_dir, pln_xdir);
        }

        /// <summary>
        /// grpid and filename go straight to ocx. Neither the path nor the id is checked at this
        /// layer.
        /// </summary>
        public virtual Boolean WriteGroup(int grpid, String filename)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("WriteGroup", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.WriteGroup(grpid, filename);
        }

        public virtual Boolean DeleteGroupDefine(String name)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DeleteGroupDefine", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.DeleteGroupDefine(name);
        }

        /// <summary>
        /// mode is declared Int16, like cIndex in SaveBMPWithRatio, so int values must be cast
        /// before the call.
        /// </summary>
        public virtual void SetAfterMakeGroup(Int16 mode)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetAfterMakeGroup", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.SetAfterMakeGroup(mode);
        }

        /// <summary>
        /// x, y and z are ref outputs whose values come from ocx. Only the Boolean reports the
        /// outcome.
        /// </summary>
        public virtual Boolean GetGroupInsPt(int grpid, ref double x, ref double y, ref double z)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetGroupInsPt", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.GetGroupInsPt(grpid, ref x, ref y, ref z);
        }

        public virtual String GetGroupName(int grpid)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetGroupName", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.GetGroupName(grpid);
        }

        public virtual Boolean IsGroup(int grpid)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("IsGroup", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.IsGroup(grpid);
        }

        public virtual Boolean SelectLang(int lng)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SelectLang", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.SelectLang(lng);
        }

        /// <summary>
        /// Returns only a Boolean. No identifiers come back through this signature, because it has
        /// no ref or out parameters.
        /// </summary>
        public virtual Boolean GetGroupAllIDs(int grpid)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetGroupAllIDs", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.GetGroupAllIDs(grpid);
        }

        /// <summary>
        /// pnt1 is typed object and forwarded unchanged. GetHotPointSize and GetHotPoint below read
        /// per-entity hot points by int index.
        /// </summary>
        public virtual Boolean SetHotPoint(int ent, object pnt1)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetHotPoint", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.SetHotPoint(ent, pnt1);
        }

        public virtual int GetHotPointSize(int ent)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetHotPointSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.GetHotPointSize(ent);
        }

        /// <summary>
        /// index is forwarded without checking it against the count from GetHotPointSize. pX, pY
        /// and pZ receive whatever ocx writes.
        /// </summary>
        public virtual Boolean GetHotPoint(int ent, int index, ref double pX, ref double pY, ref double pZ)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetHotPoint", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.GetHotPoint(ent, index, ref pX, ref pY, ref pZ);
        }

        public virtual int GetHotEnt()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetHotEnt", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.GetHotEnt();
        }

        public virtual void EnableHotEntOnNotComm(Boolean isOn)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("EnableHotEntOnNotComm", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.EnableHotEntOnNotComm(isOn);
        }

        /// <summary>
        /// The double coefficient is forwarded with no range check.
        /// </summary>
        public virtual void SetExpCoefficient(double coe)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetExpCoefficient", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.SetExpCoefficient(coe);
        }

        public virtual void SetSingleFuncRegister(String license)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetSingleFuncRegister", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.SetSingleFuncRegister(license);
        }

        public virtual Boolean IsUCSSameDirAx()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("IsUCSSameDirAx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.IsUCSSameDirAx();
        }

        public virtual Boolean IsEndCommand()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("IsEndCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.IsEndCommand();
        }

        /// <summary>
        /// The twenty-one arguments keep their positional order: str, font, wx, wy, fontsize, text
        /// RGB (tR, tG, tB), width, height, the b RGB, the e RGB, then the spaces as top, left,
        /// bottom, right, and finally thickness. The int returned is the tID that the SetFlatText
        /// members and DeleteFlatText take.
        /// </summary>
        public virtual int CreateFlatText(String str, String font, int wx, int wy, int fontsize, int tR, int tG, int tB, int width, int height, int bR, int bG, int bB, int eR, int eG, int eB, int topspace, int leftspace, int bottomspace, int rightspace, int thickness)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CreateFlatText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.CreateFlatText(str, font, wx, wy, fontsize, tR, tG, tB, width, height, bR, bG, bB, eR, eG, eB, topspace, leftspace, bottomspace, rightspace, thickness);
        }

        public virtual Boolean SetFlatTextPos(int tID, int wx, int wy)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetFlatTextPos", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.SetFlatTextPos(tID, wx, wy);
        }

        public virtual Boolean SetFlatTextWH(int tID, int width, int height)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetFlatTextWH", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.SetFlatTextWH(tID, width, height);
        }

        public virtual Boolean SetFlatTextFont(int tID, String font, int fontsize)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetFlatTextFont", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.SetFlatTextFont(tID, font, fontsize);
        }

        /// <summary>
        /// The nine colour ints run tR, tG, tB, then bR, bG, bB, then eR, eG, eB, the same grouping
        /// CreateFlatText uses.
        /// </summary>
        public virtual Boolean SetFlatTextColor(int tID, int tR, int tG, int tB, int bR, int bG, int bB, int eR, int eG, int eB)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetFlatTextColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.SetFlatTextColor(tID, tR, tG, tB, bR, bG, bB, eR, eG, eB);
        }

        /// <summary>
        /// The spaces are ordered top, left, bottom, right, not clockwise. Passing them in
        /// clockwise order swaps left and bottom.
        /// </summary>
        public virtual Boolean SetFlatTextBndSpace(int tID, int topspace, int leftspace, int bottomspace, int rightspace)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetFlatTextBndSpace", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.SetFlatTextBndSpace(tID, topspace, leftspace, bottomspace, rightspace);
        }

        public virtual Boolean SetFlatTextBndThickness(int tID, int thickness)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetFlatTextBndThickness", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.SetFlatTextBndThickness(tID, thickness);
        }

        public virtual Boolean DeleteFlatText(int tID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DeleteFlatText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.DeleteFlatText(tID);
        }

        /// <summary>
        /// width is a double here, and the colour comes as cR, cG, cB. The returned int is the tID
        /// used by the SetFlatLine members and DeleteFlatLine.
        /// </summary>
        public virtual int CreateFlatLine(int wsx, int wsy, int wex, int wey, double width, int cR, int cG, int cB)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CreateFlatLine", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.CreateFlatLine(wsx, wsy, wex, wey, width, cR, cG, cB);
        }

        public virtual Boolean SetFlatLinePos(int tID, int wsx, int wsy, int wex, int wey)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetFlatLinePos", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.SetFlatLinePos(tID, wsx, wsy, wex, wey);
        }

        public virtual Boolean SetFlatLineColor(int tID, int cR, int cG, int cB)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetFlatLineColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.SetFlatLineColor(tID, cR, cG, cB);
        }

        /// <summary>
        /// Takes width as an int, unlike the double width of CreateFlatLine, so a fractional width
        /// cannot be passed after creation through this method.
        /// </summary>
        public virtual Boolean SetFlatLineWidth(int tID, int width)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetFlatLineWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.SetFlatLineWidth(tID, width);
        }

        public virtual Boolean DeleteFlatLine(int tID)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DeleteFlatLine", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.DeleteFlatLine(tID);
        }

        /// <summary>
        /// Forwards a single Boolean. Nothing here changes how the flat create and set wrappers
        /// call ocx.
        /// </summary>
        public virtual void SetUpdateFlatImmediate(Boolean isImmediate)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetUpdateFlatImmediate", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.SetUpdateFlatImmediate(isImmediate);
        }

        /// <summary>
        /// width and height are ref ints, not doubles, so callers must pass int variables.
        /// </summary>
        public virtual Boolean GetFlatTextWH(int tID, ref int width, ref int height)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetFlatTextWH", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.GetFlatTextWH(tID, ref width, ref height);
        }

        /// <summary>
        /// Has the same signature as DiameterDimension: entity, isAuto, str, then pos typed object.
        /// The int result is returned unchanged.
        /// </summary>
        public virtual int RadiusDimension(int ent, Boolean isAuto, String str, object pos)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("RadiusDimension", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.RadiusDimension(ent, isAuto, str, pos);
        }

        /// <summary>
        /// Sets the prefix and suffix in one call, while reading them back takes two calls,
        /// GetDimPrePost and GetDimSufPost.
        /// </summary>
        public virtual void SetDimPost(String prefix, String suffix)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetDimPost", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.SetDimPost(prefix, suffix);
        }

        public virtual void SetDimTAD(double tad)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetDimTAD", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.SetDimTAD(tad);
        }

        public virtual void SetDimClr(int cR, int cG, int cB)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetDimClr", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.SetDimClr(cR, cG, cB);
        }

        public virtual void SetDimLwd(double lwd)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetDimLwd", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.SetDimLwd(lwd);
        }

        public virtual int DiameterDimension(int ent, Boolean isAuto, String str, object pos)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DiameterDimension", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.DiameterDimension(ent, isAuto, str, pos);
        }

        /// <summary>
        /// p1, p2 and vec are typed object. Here vec comes before isAuto, whereas PointDimension
        /// passes vec last, after pos.
        /// </summary>
        public virtual int LengthDimension(object p1, object p2, int dimtype, object vec, Boolean isAuto, String str, object pos)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LengthDimension", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.LengthDimension(p1, p2, dimtype, vec, isAuto, str, pos);
        }

        /// <summary>
        /// The two entity ints come first, then the two object points in matching order, then
        /// isAuto, str and pos.
        /// </summary>
        public virtual int AngleDimension(int ent1, int ent2, object pnt1, object pnt2, Boolean isAuto, String str, object pos)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AngleDimension", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.AngleDimension(ent1, ent2, pnt1, pnt2, isAuto, str, pos);
        }

        /// <summary>
        /// pos comes before vec here, the reverse of LengthDimension's layout, so copying argument
        /// lists between the two misplaces them.
        /// </summary>
        public virtual int PointDimension(int ent, Boolean isAuto, String str, object pos, object vec)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("PointDimension", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.PointDimension(ent, isAuto, str, pos, vec);
        }

        public virtual Boolean SetFlatLineType(int tID, int ltype)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetFlatLineType", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.SetFlatLineType(tID, ltype);
        }

        public virtual double GetViewZSize()
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetViewZSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.GetViewZSize();
        }

        /// <summary>
        /// Returns void, so unlike GetSolidBnd this wrapper gives no success flag. The six refs are
        /// min x, y, z and then max x, y, z.
        /// </summary>
        public virtual void GetAllBoundingBox(ref double minX, ref double minY, ref double minZ, ref double maxX, ref double maxY, ref double maxZ)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GetAllBoundingBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            ocx.GetAllBoundingBox(ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
        }

        /// <summary>
        /// layerName and the isLock flag are forwarded as given, and the Boolean from ocx is
        /// returned unchanged.
        /// </summary>
        public virtual Boolean LockLayer(String layerName, Boolean isLock)
        {
            if (ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("LockLayer", AxHost.ActiveXInvokeKind.MethodInvoke);
            }

            return ocx.LockLayer(layerName, isLock);
        }
    }
}
