/*
 * Draws the top-view handle and lock shapes for one leaf, choosing kinds and sides from the leaf's
 * position flags and, when it has addons, from those addons. Each kind goes through its own Draw
 * method, which receives the text height stored for that leaf and side and returns an updated one
 * that is written back. Shapes drawn later on the same side therefore continue from where earlier
 * ones left off. Leaves without addons stack the kinds along Y with a fixed 210-unit step, then
 * draw visible leaf.Handles entries. Leaves with addons draw every shape at the given point and
 * split outer from inner placements. The block order (lock handle, hook lock, DrawHandle, normal
 * handle, lift handle) fixes the order in which stored text heights accumulate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Canvas.DrawTools;
using System.Drawing;
using CydeTo;
using CydeTo.DataTools;
using System.Drawing.Drawing2D;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 俯视图
    /// </summary>
    public partial class TopView : DrawObjectBase
    {
        /// <summary>
        /// 绘制顶视图C字件
        /// </summary>
        private void DrawLeftRightHandleShape(ICanvas canvas, UnitPoint pt, Leaf leaf, RectangleF unitrect, int leafIndex)
        {
            // A non-positive top-view height draws nothing. It also returns before
            // ClearUnUseDrawObject at the end of the method, so no cleanup runs either.
            if (_TopViewHeight <= 0) { return; }
            //定义字体
            var font = new Font("宋体", canvas.ToScreen(IsPrint ? 60 : 15));
            //定义字体颜色
            var foreBrush = Brushes.Black;

            // A null or empty Addons list selects the plain branch. A single addon of any kind
            // switches the whole leaf to the addon branch, including how its lift handles are
            // drawn.
            if (leaf.Addons == null || leaf.Addons.Count <= 0)
            {
                // yoffset is subtracted from pt.Y and grows by 210 after each kind that draws.
                // Example: LockHandlePosition Left, HookLockPosition All and HandlePosition Right
                // give a lock at pt.Y, both hook locks at pt.Y − 210 and a handle at pt.Y − 420,
                // leaving yoffset at 630. A kind whose position is none of Left, Right or All adds
                // nothing, so later kinds move up into its place.
                var yoffset = 0d;
                #region 正常件
                // Left draws on the left side only, Right on the right only, and All on both. The
                // outer test lets any other position value skip the block without advancing
                // yoffset.
                if (leaf.LockHandlePosition == HandleVisible.Right || leaf.LockHandlePosition == HandleVisible.Left || leaf.LockHandlePosition == HandleVisible.All)
                {
                    if (leaf.LockHandlePosition == HandleVisible.Left)
                    {
                        var theight = _getLeafTextPostionHeight(leafIndex, true);
                        // The height stored for this leaf's left side is passed in and the
                        // returned value replaces it, so the next left-side draw continues from
                        // it.
                        var thy = this.DrawLockHandle(canvas, new UnitPoint( pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight, true);
                        _setLeafTextPostionHeight(leafIndex, true, thy);
                        yoffset += 210;
                    }
                    else if (leaf.LockHandlePosition == HandleVisible.Right)
                    {
                        var theight = _getLeafTextPostionHeight(leafIndex, false);
                        var thy = this.DrawLockHandle(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight, false);
                        _setLeafTextPostionHeight(leafIndex, false, thy);
                        yoffset += 210;
                    }
                    else if (leaf.LockHandlePosition == HandleVisible.All)
                    {
                        // With All, both stored heights are read before either draw. Both draws
                        // share the same yoffset, which grows only once for the pair.
                        var theight = _getLeafTextPostionHeight(leafIndex, true);
                        var theight2 = _getLeafTextPostionHeight(leafIndex, false);
                        var thy = DrawLockHandle(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight, true);
                        var thy2 = DrawLockHandle(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight2, false);
                        _setLeafTextPostionHeight(leafIndex, true, thy);
                        _setLeafTextPostionHeight(leafIndex, false, thy2);
                        yoffset += 210;
                    }
                }
                // Hook locks come after lock handles and reuse the running yoffset, so they sit
                // one step further along only when a lock handle was actually drawn.
                if (leaf.HookLockPosition == HandleVisible.Right || leaf.HookLockPosition == HandleVisible.Left || leaf.HookLockPosition == HandleVisible.All)
                {
                    if (leaf.HookLockPosition == HandleVisible.Left)
                    {
                        var theight = _getLeafTextPostionHeight(leafIndex, true);
                        var thy = DrawHookLock(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight, true);
                        _setLeafTextPostionHeight(leafIndex, true, thy);
                        yoffset += 210;
                    }
                    else if (leaf.HookLockPosition == HandleVisible.Right)
                    {
                        var theight = _getLeafTextPostionHeight(leafIndex, false);
                        var thy = DrawHookLock(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight, false);
                        _setLeafTextPostionHeight(leafIndex, false, thy);
                        yoffset += 210;
                    }
                    else if (leaf.HookLockPosition == HandleVisible.All)
                    {
                        var theight = _getLeafTextPostionHeight(leafIndex, true);
                        var theight2 = _getLeafTextPostionHeight(leafIndex, false);
                        var thy = DrawHookLock(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight, true);
                        var thy2 = DrawHookLock(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight2, false);
                        _setLeafTextPostionHeight(leafIndex, true, thy);
                        _setLeafTextPostionHeight(leafIndex, false, thy2);
                        yoffset += 210;
                    }
                }
                // HideHandle suppresses DrawHandle shapes here. Because yoffset then does not
                // advance, the normal and lift handles below shift back by 210.
                if (!leaf.HideHandle)
                {
                    if (leaf.HandlePosition == HandleVisible.Right || leaf.HandlePosition == HandleVisible.Left || leaf.HandlePosition == HandleVisible.All)
                    {
                        if (leaf.HandlePosition == HandleVisible.Left)
                        {
                            var theight = _getLeafTextPostionHeight(leafIndex, true);
                            var thy = DrawHandle(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight, true);
                            _setLeafTextPostionHeight(leafIndex, true, thy);
                            yoffset += 210;
                        }
                        else if (leaf.HandlePosition == HandleVisible.Right)
                        {
                            var theight = _getLeafTextPostionHeight(leafIndex, false);
                            var thy = DrawHandle(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight, false);
                            _setLeafTextPostionHeight(leafIndex, false, thy);
                            yoffset += 210;
                        }
                        else if (leaf.HandlePosition == HandleVisible.All)
                        {
                            var theight = _getLeafTextPostionHeight(leafIndex, true);
                            var theight2 = _getLeafTextPostionHeight(leafIndex, false);
                            var thy = DrawHandle(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight, true);
                            var thy2 = DrawHandle(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight2, false);
                            _setLeafTextPostionHeight(leafIndex, true, thy);
                            _setLeafTextPostionHeight(leafIndex, false, thy2);
                            yoffset += 210;
                        }
                    }
                }
                // Normal handles repeat the same side logic with DrawNormalHandle, continuing the
                // stored heights left by the kinds drawn above.
                if (leaf.NormalHandlePosition == HandleVisible.Right || leaf.NormalHandlePosition == HandleVisible.Left || leaf.NormalHandlePosition == HandleVisible.All)
                {
                    if (leaf.NormalHandlePosition == HandleVisible.Left)
                    {
                        var theight = _getLeafTextPostionHeight(leafIndex, true);
                        var thy = this.DrawNormalHandle(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight, true);
                        _setLeafTextPostionHeight(leafIndex, true, thy);
                        yoffset += 210;
                    }
                    else if (leaf.NormalHandlePosition == HandleVisible.Right)
                    {
                        var theight = _getLeafTextPostionHeight(leafIndex, false);
                        var thy = DrawNormalHandle(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight, false);
                        _setLeafTextPostionHeight(leafIndex, false, thy);
                        yoffset += 210;
                    }
                    else if (leaf.NormalHandlePosition == HandleVisible.All)
                    {
                        var theight = _getLeafTextPostionHeight(leafIndex, true);
                        var theight2 = _getLeafTextPostionHeight(leafIndex, false);
                        var thy = DrawNormalHandle(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight, true);
                        var thy2 = DrawNormalHandle(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight2, false);
                        _setLeafTextPostionHeight(leafIndex, true, thy);
                        _setLeafTextPostionHeight(leafIndex, false, thy2);
                        yoffset += 210;
                    }
                }
                // Lift handles are the last flag-driven kind, so they receive whatever heights and
                // offset the earlier kinds left.
                if (leaf.LiftHandlePosition == HandleVisible.Right || leaf.LiftHandlePosition == HandleVisible.Left || leaf.LiftHandlePosition == HandleVisible.All)
                {
                    if (leaf.LiftHandlePosition == HandleVisible.Left)
                    {
                        var theight = _getLeafTextPostionHeight(leafIndex, true);
                        var thy = DrawLiftHandle(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight, true);
                        _setLeafTextPostionHeight(leafIndex, true, thy);
                        yoffset += 210;
                    }
                    else if (leaf.LiftHandlePosition == HandleVisible.Right)
                    {
                        var theight = _getLeafTextPostionHeight(leafIndex, false);
                        var thy = DrawLiftHandle(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight, false);
                        _setLeafTextPostionHeight(leafIndex, false, thy);
                        yoffset += 210;
                    }
                    else if (leaf.LiftHandlePosition == HandleVisible.All)
                    {
                        var theight = _getLeafTextPostionHeight(leafIndex, true);
                        var theight2 = _getLeafTextPostionHeight(leafIndex, false);
                        var thy = DrawLiftHandle(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight, true);
                        var thy2 = DrawLiftHandle(canvas, new UnitPoint(pt.X, pt.Y - yoffset), leaf, unitrect, font, foreBrush, theight2, false);
                        _setLeafTextPostionHeight(leafIndex, true, thy);
                        _setLeafTextPostionHeight(leafIndex, false, thy2);
                        yoffset += 210;
                    }
                }
                // Explicit handle entries are drawn after all flag-driven kinds, at pt itself with
                // no yoffset. They use the height overload that takes an extra true argument
                // instead of the two-argument one used above.
                if (leaf.Handles != null && leaf.Handles.Count > 0)
                {
                    foreach (var handle in leaf.Handles)
                    {
                        if (handle.Visible)
                        {
                            // Invisible entries, and entries anchored anywhere other than Left or
                            // Right, are skipped without touching the stored heights.
                            if (handle.Anchor == HandleAnchor.Left || handle.Anchor == HandleAnchor.Right)
                            {
                                // The anchor alone picks the side: Left gives true, and Right
                                // gives false.
                                var lifhtif = handle.Anchor == HandleAnchor.Left;
                                var theight = _getLeafTextPostionHeight(leafIndex, lifhtif, true);
                                // Shapes other than the four listed below draw nothing and leave
                                // newTHeight at 0. That 0 is still written back for the side.
                                float newTHeight = 0;

                                if (handle.Shape == HandleShape.LiftHandle)
                                {
                                    // Each shape reuses the same Draw method as the flag-driven
                                    // blocks, with true as an extra final argument.
                                    newTHeight = DrawLiftHandle(canvas, pt, leaf, unitrect, font, foreBrush, theight, lifhtif, true);
                                }
                                else if (handle.Shape == HandleShape.LockHandle)
                                {
                                    newTHeight = DrawLockHandle(canvas, pt, leaf, unitrect, font, foreBrush, theight, lifhtif, true);
                                }
                                else if (handle.Shape == HandleShape.NormalHandle)
                                {
                                    newTHeight = DrawNormalHandle(canvas, pt, leaf, unitrect, font, foreBrush, theight, lifhtif, true);
                                }
                                else if (handle.Shape == HandleShape.PushHandle)
                                {
                                    newTHeight = DrawHandle(canvas, pt, leaf, unitrect, font, foreBrush, theight, lifhtif, true);
                                }
                                _setLeafTextPostionHeight(leafIndex, lifhtif, true, newTHeight);
                            }
                        }
                    }
                }
                // Returning here means the plain branch never reaches ClearUnUseDrawObject at the
                // end. Only the addon branch calls it.
                return;
                #endregion
            }
            else
            {
                #region 跟随锁
                // In this branch the position flag only decides which sides are examined, left
                // before right for All. Whether anything is drawn on a side depends on matching
                // addons.
                if (leaf.LockHandlePosition == HandleVisible.Right || leaf.LockHandlePosition == HandleVisible.Left || leaf.LockHandlePosition == HandleVisible.All)
                {
                    var ifLefts = new List<bool>();
                    if (leaf.LockHandlePosition == HandleVisible.Right)
                    {
                        ifLefts.Add(false);
                    }
                    if (leaf.LockHandlePosition == HandleVisible.Left)
                    {
                        ifLefts.Add(true);
                    }
                    if (leaf.LockHandlePosition == HandleVisible.All)
                    {
                        ifLefts.Add(true);
                        ifLefts.Add(false);
                    }
                    // IfLeft selects both the addon side filter and the stored height slot for
                    // each pass.
                    foreach (var IfLeft in ifLefts)
                    {
                        // Matches addons on the current side that are locks with lock_type 0, or
                        // any Follow-type addon of type Lock. Such a Follow addon also satisfies
                        // the hook-lock filter below. Example: a right-side Follow lock addon with
                        // both LockHandlePosition and HookLockPosition set to Right draws a lock
                        // handle and a hook lock on the right.
                        var leftAddon = leaf.Addons.Where(p => p.Postion == (IfLeft ? Leaf.HanlePostion.Left : Leaf.HanlePostion.Right)).Where(p => (p.AddonType == Leaf.LeafAddonType.Lock && (p.Addon.lock_type == 0 || p.Addon.type == AddonType.Follow)));
                        float height = 0;
                        //外置顶
                        if (leftAddon.Any(p => p.IsOuter))
                        {
                            // FirstOrDefault cannot return null here because Any has just found a
                            // match. Only the first outer addon's flags are consulted.
                            var outter = leftAddon.FirstOrDefault(p => p.IsOuter);
                            // After the side filter, Postion always equals the current side, so
                            // this test can hold only on the right. When it does, continue also
                            // skips the inner placement for that side.
                            if (outter.IsCollisonPosition && outter.Postion == Leaf.HanlePostion.Right)
                            {
                                continue;
                            }
                            var theight = _getLeafTextPostionHeight(leafIndex, IfLeft, true);
                            // Outer placements read and write heights through the overload flagged
                            // true, and pass true as the last argument to the Draw method.
                            height = DrawLockHandle(canvas, pt, leaf, unitrect, font, foreBrush, theight, IfLeft, true);
                            _setLeafTextPostionHeight(leafIndex, IfLeft, true, height);
                        }
                        //里置顶
                        if (leftAddon.Any(p => !p.IsOuter))
                        {
                            var outter = leftAddon.FirstOrDefault(p => !p.IsOuter);
                            // The inner placement applies the same right-side collision test, but
                            // skipping here affects only the inner draw, since the outer draw has
                            // already run.
                            if (!outter.IsCollisonPosition || outter.Postion != Leaf.HanlePostion.Right)
                            {
                                var theight = _getLeafTextPostionHeight(leafIndex, IfLeft, false);
                                // This call omits the trailing argument that the outer call
                                // passes.
                                height = DrawLockHandle(canvas, pt, leaf, unitrect, font, foreBrush, theight, IfLeft);
                                _setLeafTextPostionHeight(leafIndex, IfLeft, false, height);
                            }
                        }
                    }
                }
                // Hook locks repeat the lock-handle logic with lock_type 1 and DrawHookLock.
                if (leaf.HookLockPosition == HandleVisible.Right || leaf.HookLockPosition == HandleVisible.Left || leaf.HookLockPosition == HandleVisible.All)
                {
                    var ifLefts = new List<bool>();
                    if (leaf.HookLockPosition == HandleVisible.Right)
                    {
                        ifLefts.Add(false);
                    }
                    if (leaf.HookLockPosition == HandleVisible.Left)
                    {
                        ifLefts.Add(true);
                    }
                    if (leaf.HookLockPosition == HandleVisible.All)
                    {
                        ifLefts.Add(true);
                        ifLefts.Add(false);
                    }
                    foreach (var IfLeft in ifLefts)
                    {
                        // The addon filter differs from the lock-handle one only in lock_type 1
                        // instead of 0.
                        var leftAddon = leaf.Addons.Where(p => p.Postion == (IfLeft ? Leaf.HanlePostion.Left : Leaf.HanlePostion.Right)).Where(p => (p.AddonType == Leaf.LeafAddonType.Lock && (p.Addon.lock_type == 1 || p.Addon.type == AddonType.Follow)));
                        float height = 0;
                        //外置顶
                        if (leftAddon.Any(p => p.IsOuter))
                        {
                            var outter = leftAddon.FirstOrDefault(p => p.IsOuter);
                            if (outter.IsCollisonPosition && outter.Postion == Leaf.HanlePostion.Right)
                            {
                                continue;
                            }
                            var theight = _getLeafTextPostionHeight(leafIndex, IfLeft, true);
                            height = DrawHookLock(canvas, pt, leaf, unitrect, font, foreBrush, theight, IfLeft, true);
                            _setLeafTextPostionHeight(leafIndex, IfLeft, true, height);
                        }
                        //里置顶
                        if (leftAddon.Any(p => !p.IsOuter))
                        {
                            var outter = leftAddon.FirstOrDefault(p => !p.IsOuter);
                            if (!outter.IsCollisonPosition || outter.Postion != Leaf.HanlePostion.Right)
                            {
                                var theight = _getLeafTextPostionHeight(leafIndex, IfLeft, false);
                                height = DrawHookLock(canvas, pt, leaf, unitrect, font, foreBrush, theight, IfLeft);
                                _setLeafTextPostionHeight(leafIndex, IfLeft, false, height);
                            }
                        }
                    }
                }
                // DrawHandle shapes in this branch ignore HandlePosition. A side is examined only
                // if a Handle addon with lock_type 3 or of Follow type sits there, and left is
                // checked before right.
                if (!leaf.HideHandle)
                {
                    var ifLefts = new List<bool>();
                    // FirstOrDefault compared with null serves as an existence test for such an
                    // addon on the left.
                    if ((leaf.Addons.FirstOrDefault(p => p.Postion == Leaf.HanlePostion.Left && p.AddonType == Leaf.LeafAddonType.Handle && (p.Addon.lock_type == 3 || p.Addon.type == AddonType.Follow))) != null)
                    {
                        ifLefts.Add(true);
                    }
                    if ((leaf.Addons.FirstOrDefault(p => p.Postion == Leaf.HanlePostion.Right && p.AddonType == Leaf.LeafAddonType.Handle && (p.Addon.lock_type == 3 || p.Addon.type == AddonType.Follow))) != null)
                    {
                        ifLefts.Add(false);
                    }
                    foreach (var IfLeft in ifLefts)
                    {
                        // No collision test applies to these handles, so outer and inner
                        // placements are both drawn whenever they are present. The inner call
                        // passes false explicitly.
                        var handleAddon = leaf.Addons.Where(p => p.Postion == (IfLeft ? Leaf.HanlePostion.Left : Leaf.HanlePostion.Right)).Where(p => (p.AddonType == Leaf.LeafAddonType.Handle && (p.Addon.lock_type == 3 || p.Addon.type == AddonType.Follow)));
                        float height = 0;
                        //外置顶
                        if (handleAddon.Any(p => p.IsOuter))
                        {
                            var theight = _getLeafTextPostionHeight(leafIndex, IfLeft, true);
                            height = DrawHandle(canvas, pt, leaf, unitrect, font, foreBrush, theight, IfLeft, true);
                            _setLeafTextPostionHeight(leafIndex, IfLeft, true, height);
                        }
                        //里置顶
                        if (handleAddon.Any(p => !p.IsOuter))
                        {
                            var theight = _getLeafTextPostionHeight(leafIndex, IfLeft, false);
                            height = DrawHandle(canvas, pt, leaf, unitrect, font, foreBrush, theight, IfLeft, false);
                            _setLeafTextPostionHeight(leafIndex, IfLeft, false, height);
                        }
                    }
                }
                // Normal handles match Handle addons with lock_type 2 or of Follow type, with the
                // same right-side collision skip as the lock blocks. A Follow Handle addon
                // therefore triggers both DrawHandle and DrawNormalHandle on its side.
                if (leaf.NormalHandlePosition == HandleVisible.Right || leaf.NormalHandlePosition == HandleVisible.Left || leaf.NormalHandlePosition == HandleVisible.All)
                {
                    var ifLefts = new List<bool>();
                    if (leaf.NormalHandlePosition == HandleVisible.Right)
                    {
                        ifLefts.Add(false);
                    }
                    if (leaf.NormalHandlePosition == HandleVisible.Left)
                    {
                        ifLefts.Add(true);
                    }
                    if (leaf.NormalHandlePosition == HandleVisible.All)
                    {
                        ifLefts.Add(true);
                        ifLefts.Add(false);
                    }
                    foreach (var IfLeft in ifLefts)
                    {
                        // The filter differs from the DrawHandle one only in lock_type 2 instead
                        // of 3.
                        var leftAddon = leaf.Addons.Where(p => p.Postion == (IfLeft ? Leaf.HanlePostion.Left : Leaf.HanlePostion.Right)).Where(p => (p.AddonType == Leaf.LeafAddonType.Handle && ((p.Addon.lock_type == 2 || p.Addon.type == AddonType.Follow))));
                        float height = 0;
                        //外置顶
                        if (leftAddon.Any(p => p.IsOuter))
                        {
                            var outter = leftAddon.FirstOrDefault(p => p.IsOuter);
                            if (outter.IsCollisonPosition && outter.Postion == Leaf.HanlePostion.Right)
                            {
                                continue;
                            }
                            var theight = _getLeafTextPostionHeight(leafIndex, IfLeft, true);
                            height = DrawNormalHandle(canvas, pt, leaf, unitrect, font, foreBrush, theight, IfLeft, true);
                            _setLeafTextPostionHeight(leafIndex, IfLeft, true, height);
                        }
                        //里置顶
                        if (leftAddon.Any(p => !p.IsOuter))
                        {
                            var outter = leftAddon.FirstOrDefault(p => !p.IsOuter);
                            if (!outter.IsCollisonPosition || outter.Postion != Leaf.HanlePostion.Right)
                            {
                                var theight = _getLeafTextPostionHeight(leafIndex, IfLeft, false);
                                height = DrawNormalHandle(canvas, pt, leaf, unitrect, font, foreBrush, theight, IfLeft, false);
                                _setLeafTextPostionHeight(leafIndex, IfLeft, false, height);
                            }
                        }
                    }
                }
                // Lift handles here are not filtered by addons at all. They follow
                // LiftHandlePosition alone, draw at pt with no offset, and use the two-argument
                // height overload as in the plain branch.
                if (leaf.LiftHandlePosition == HandleVisible.Right || leaf.LiftHandlePosition == HandleVisible.Left || leaf.LiftHandlePosition == HandleVisible.All)
                {
                    // IfLeft is true only for Left and false for Right, matching the side drawn.
                    // The All case below ignores it and names both sides explicitly.
                    var IfLeft = leaf.LiftHandlePosition == HandleVisible.Left;
                    if (leaf.LiftHandlePosition == HandleVisible.Left)
                    {
                        var theight = _getLeafTextPostionHeight(leafIndex, IfLeft);
                        var thy = DrawLiftHandle(canvas, pt, leaf, unitrect, font, foreBrush, theight, true);
                        _setLeafTextPostionHeight(leafIndex, IfLeft, thy);
                    }
                    else if (leaf.LiftHandlePosition == HandleVisible.Right)
                    {
                        var theight = _getLeafTextPostionHeight(leafIndex, IfLeft);
                        var thy = DrawLiftHandle(canvas, pt, leaf, unitrect, font, foreBrush, theight, false);
                        _setLeafTextPostionHeight(leafIndex, IfLeft, thy);
                    }
                    else if (leaf.LiftHandlePosition == HandleVisible.All)
                    {
                        // Both stored heights are read before either lift handle draws, so the two
                        // sides stay independent.
                        var theight = _getLeafTextPostionHeight(leafIndex, true);
                        var theight2 = _getLeafTextPostionHeight(leafIndex, false);
                        var thy = DrawLiftHandle(canvas, pt, leaf, unitrect, font, foreBrush, theight, true);
                        var thy2 = DrawLiftHandle(canvas, pt, leaf, unitrect, font, foreBrush, theight2, false);
                        _setLeafTextPostionHeight(leafIndex, true, thy);
                        _setLeafTextPostionHeight(leafIndex, false, thy2);
                    }
                }
                #endregion
            }

            // Reached only when the leaf has addons and the top-view height is positive, after
            // every shape for this leaf has been drawn.
            ClearUnUseDrawObject(canvas);//清除超出skt合拼
        }
    }
}
