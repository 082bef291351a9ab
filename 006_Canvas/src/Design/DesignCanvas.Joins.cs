/*
 * Loads a serialized design into this canvas and handles toolbar commands that edit the selected
 * fences, folding leaves, sashes and door-frame bars. ImportFrame either replaces the whole model
 * or loads the content into a separate DesignModel and joins its frames to a base frame. A
 * FramePropertyDlg callback places one loaded frame and records how far it moved. The loaded layer
 * is then copied into the active layer and its frames are shifted by that distance or sized to the
 * frames they follow. The wall height is then recomputed from the frame extents. Each command
 * handler reads m_model's selection, often opens an editor and redraws with DoInvalidate(true).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Localization;
using Canvas.MyDrawTools;
using Canvas.UiTools.FrameUi;
using CydeTo.Services.CcCenterService;
using CydeTo.Services.CcCenterService.DTO;
using CydeTo.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Canvas.UiTools;

namespace Canvas.Design
{
    public partial class DesignCanvas : CanvasCtrl
    {
        public void ImportFrame(byte[] content)
        {
            // With the clear-on-load user setting on, or an empty canvas, the content simply
            // replaces the model and nothing is joined.
            if (Program.CurrentUserEntity.Parameters.cc_clearWhenLoadDesignTemplate ||
                WindowFrames.Count == 0)
            {
                Model.DeserializeModel(content);
                Frame.InitFrames(this, Model.ActiveLayer as DrawingLayer);
                return;
            }
            // The join is made against the selected frame, or else the last frame in the list; the
            // selected bar of that frame, if any, gives the default join location shown in the
            // dialog.
            var baseFrame = SelectFrame != null && SelectFrame.Selected
                ? SelectFrame
                : WindowFrames.LastOrDefault();

            // The content goes into a separate model so its frames can be placed and measured
            // before anything reaches the canvas.
            var model = new DesignModel();
            model.DeserializeModel(content);
            var tempLayer = model.ActiveLayer as DrawingLayer;
            Frame.InitFrames(this, tempLayer);

            var location = string.Empty;
            if (baseFrame != null)
            {
                var bar = baseFrame.Bars.FirstOrDefault(b => b.Selected);
                if (bar != null) location = bar.Position.GetDescription(false);
            }
            var offsetX = 0d;
            var offsetY = 0d;
            Frame frame = null;
            UnitPoint originP1 = UnitPoint.Empty, originP2 = UnitPoint.Empty;
            using (var form = new FramePropertyDlg(baseFrame, location, null, true))
            {
                form.HideExceptJoinCoupleInfo();
                // Every branch records the frame's P1 and P2 before a Create call moves it, then
                // takes the shift from the difference; frame stays null when a branch shows a
                // message and returns, which later ends the import.
                form.OnFrameSizeDetermined += property =>
                {
                    if (property.IsFloatFrame) //悬梁
                    {
                        frame = tempLayer.WindowFrames.First();
                        if (baseFrame == null) return;
                        originP1 = frame.P1;
                        originP2 = frame.P2;
                        // The float frame is placed from a point 1.5 times the base frame's total
                        // height, and its own Offset is added to the shift.
                        CreateFloatFrame(frame, baseFrame, new UnitPoint(0, baseFrame.TotalHeight * 1.5), false);
                        offsetX = frame.P1.X - originP1.X + frame.Offset.X;
                        offsetY = frame.P1.Y - originP1.Y + frame.Offset.Y;
                    }
                    else if (property.FrameJoinLocation == FrameJoinLocation.Bottom)
                    {
                        frame = tempLayer.WindowFrames.First();
                        originP1 = frame.P1;
                        originP2 = frame.P2;
                        CreateFrame(
                            frame,
                            baseFrame,
                            frame.TotalWidth,
                            frame.TotalHeight,
                            property.FrameJoinType.GetDescription(false),
                            property.CornerAngle,
                            "",
                            property.VisualWallWidth);
                        offsetX = frame.P1.X - originP1.X;
                        offsetY = frame.P1.Y - originP1.Y;
                    }
                    else if (property.FrameJoinLocation == FrameJoinLocation.Right) //右框
                    {
                        // A right join places the last loaded frame and measures the shift from
                        // P2; a bottom or top join uses the first frame and P1.
                        frame = tempLayer.WindowFrames.Last();
                        originP1 = frame.P1;
                        originP2 = frame.P2;
                        CreateLeftFrame(
                            frame,
                            baseFrame,
                            frame.TotalWidth,
                            frame.TotalHeight,
                            property.FrameJoinType.GetDescription(false),
                            property.CornerAngle,
                            "");
                        offsetX = frame.P2.X - originP2.X;
                        offsetY = frame.P2.Y - originP2.Y;
                    }
                    else
                    {
                        var isTopFrame = false;
                        ICoupleObject topFrameBottomCoupleObject = null;
                        if (property.FrameJoinLocation == FrameJoinLocation.Top) //顶框
                        {
                            // Only one frame may sit on top of the base frame already. Example:
                            // base width 3000 and docked width 1800 give the new top frame a width
                            // of 1200, with the docked frame aligned left; a docked width of 3000
                            // or more shows the already-exists message.
                            if (baseFrame.DockedFrames.Count == 1)
                            {
                                var dockedFrame = baseFrame.DockedFrames[0];
                                if (dockedFrame.TotalWidth >= baseFrame.TotalWidth)
                                {
                                    XtraMessageBox.Show(
                                        string.Format(MessageInfo.AlreadyExist, DrawWords.TopFrame),
                                        Program.Vendor);
                                    return;
                                }
                                baseFrame.DockedFrames[0].FrameAlignment = FrameAlignment.Left;
                                isTopFrame = true;
                                property.Width = baseFrame.TotalWidth - baseFrame.DockedFrames[0].TotalWidth;
                                topFrameBottomCoupleObject = dockedFrame.BottomCoupleObject;
                            }
                            else if (baseFrame.DockedFrames.Count > 1)
                            {
                                XtraMessageBox.Show(
                                    string.Format(MessageInfo.AlreadyExist, DrawWords.TopFrame),
                                    Program.Vendor);
                                return;
                            }
                            frame = tempLayer.WindowFrames.First();
                            originP1 = frame.P1;
                            originP2 = frame.P2;
                            CreateTopFrame(
                                frame,
                                baseFrame,
                                frame.TotalWidth,
                                frame.TotalHeight,
                                property.FrameJoinType.GetDescription(false),
                                property.CornerAngle,
                                "",
                                property.ScriptId,
                                isTopFrame,
                                topFrameBottomCoupleObject);
                            offsetX = frame.P1.X - originP1.X;
                            offsetY = frame.P1.Y - originP1.Y;
                        }
                        else //底框
                        {
                            // A base frame that already has a DockingFrame cannot take another
                            // bottom frame.
                            if (baseFrame.DockingFrame != null)
                            {
                                XtraMessageBox.Show(
                                    string.Format(MessageInfo.AlreadyExist, DrawWords.BottomFrame),
                                    Program.Vendor);
                                return;
                            }
                            frame = tempLayer.WindowFrames.Last();
                            originP1 = frame.P1;
                            originP2 = frame.P2;
                            CreateBottomFrame(baseFrame, frame.TotalWidth, frame.TotalHeight, property.FrameJoinType.GetDescription(false), frame.ScriptId);
                            offsetX = frame.P2.X - originP2.X;
                            offsetY = frame.P2.Y - originP2.Y;
                        }
                    }
                };
                form.ShowDialog();
            }
            // Reached after the dialog closes; a null frame means no join was chosen or it was
            // refused, so the canvas is left as it was.
            if (frame == null) return;
            // The placed frame goes back to its recorded position so every loaded frame is shifted
            // by the same offset below. Example: P1 (0,0) moved to (1200,0) gives offsetX 1200 and
            // offsetY 0, and P1 is reset to (0,0).
            frame.P1 = originP1;
            frame.P2 = originP2;
            if (tempLayer.ReferenceWall != null)
            {
                // The loaded reference wall is deleted before copying, so only the canvas's own
                // wall remains.
                model.DeleteObjects(new List<IDrawObject> {tempLayer.ReferenceWall});
            }
            ((DrawingLayer)Model.ActiveLayer).CopyFrom(tempLayer);
            // A frame that follows another is looked up by Guid among the canvas frames and takes
            // that frame's width and height; if none matches it is only moved by its own Offset.
            model.WindowFrames.ForEach(frm =>
            {
                if (!string.IsNullOrEmpty(frm.FollowingFrameId))
                {
                    frm.Move(frm.Offset);
                    frm.FollowingFrame = WindowFrames.FirstOrDefault(o => o.Guid == frm.FollowingFrameId);
                    if (frm.FollowingFrame != null)
                    {
                        frm.ModifyFrameWidth(frm.FollowingFrame.TotalWidth);
                        frm.ModifyFrameHeight(frm.FollowingFrame.TotalHeight, true);
                        frm.ReCalcFrame();
                    }
                }
                else
                    frm.ReLocation(offsetX, offsetY);
            });
            // When a frame has a top-view angle of 0, the widest frame becomes the base and the
            // view is centred on that frame.
            var topFrame = WindowFrames.FirstOrDefault(p => p.FirstFrameAngleForTopView == 0);
            if (topFrame != null)
            {
                var baseF = WindowFrames.OrderByDescending(o => o.ActualWidth).FirstOrDefault();
                if (baseF != null)
                    baseF.SetFrameAsBase();
                SetCenter(topFrame.Center);
            }
            RecalcWallTotalHeight();
        }


        /// <summary>
        /// Example: the highest TopY 2400 and the lowest BottomY 0 set the wall to 2400; every
        /// frame is then aligned to it. Nothing happens with no frames or no wall.
        /// </summary>
        private void RecalcWallTotalHeight()
        {
            if (WindowFrames.Count > 0 && ReferenceWall != null)
            {
                var maxTopY = WindowFrames.Max(f => f.TopY);
                var minBottomY = WindowFrames.Min(f => f.BottomY);
                var totalHeight = (maxTopY - minBottomY);
                ReferenceWall.SetTotalHeight(totalHeight);
                WindowFrames.ForEach(f => f.AlignFrame());
            }
        }

        private void RecalcWallTotalHeightAfterDeletCommand()
        {
            // The wall height is set once per frame, so the TopY of the last frame in the list is
            // the one kept; with no frames the wall is unchanged.
            WindowFrames.ForEach(f =>
            {
                if (ReferenceWall != null)
                {
                    ReferenceWall.SetTotalHeight(f.TopY);
                }
            });
        }

        private void bbiFenceHeight_ItemClick(object sender, ItemClickEventArgs e)
        {
            var fences = m_model.SelectedObjects.OfType<Fence>().ToList();
            if (fences.Count == 0) return;
            // The editor starts at -1 when every selected fence has a negative height, and
            // otherwise at the first fence's height.
            var double1 = fences.All(fence => fence.FenceHeight < 0) ? -1 : fences.First().FenceHeight;
            using (var form = new FenceHeightEditor(double1))
            {
                // The chosen height is given to every selected fence, with a redraw after each
                // one.
                form.OnDataDetermined += res => fences.ForEach(
                    o =>
                    {
                        o.FenceHeight = res;
                        DoInvalidate(true);
                    });
                form.ShowDialog();
            }
        }

        private void bbiChangeFoldScreenLeafActiveSide_ItemClick(object sender, ItemClickEventArgs e)
        {
            var foldScreenLeaferLeaves = m_model.SelectedObjects.OfType<FoldScreenLeaf>().ToList();
            if (foldScreenLeaferLeaves.Count == 0) return;
            var foldScreenLeaferLeafF = foldScreenLeaferLeaves.FirstOrDefault();
            if (foldScreenLeaferLeafF == null) return;
            // Only the first selected leaf is switched; a side whose description is "左" becomes
            // Right, and any other side becomes Left.
            if (foldScreenLeaferLeafF.ActiveSide.GetDescription(false) == "左")
                foldScreenLeaferLeafF.ActiveSide = ActiveSide.Right;
            else
                foldScreenLeaferLeafF.ActiveSide = ActiveSide.Left;
            DoInvalidate(true);
        }

        private void bbiChangeFoldLouverActiveSide_ItemClick(object sender, ItemClickEventArgs e)
        {
            var foldLouverLeaferLeaves = m_model.SelectedObjects.OfType<FoldLouverLeaf>().ToList();
            if (foldLouverLeaferLeaves.Count == 0) return;
            var foldLouverLeaferLeafF = foldLouverLeaferLeaves.FirstOrDefault();
            if (foldLouverLeaferLeafF == null) return;
            // Same switch as for fold screen leaves: only the first selected louver leaf changes.
            if (foldLouverLeaferLeafF.ActiveSide.GetDescription(false) == "左")
                foldLouverLeaferLeafF.ActiveSide = ActiveSide.Right;
            else
                foldLouverLeaferLeafF.ActiveSide = ActiveSide.Left;
            DoInvalidate(true);
        }

        private void bbiFoldLouverHandleSet_ItemClick(object sender, ItemClickEventArgs e)
        {
            var louverSashs = m_model.SelectedObjects.OfType<FoldLouverLeaf>().ToList();
            if (louverSashs.Count == 0) return;
            // The editor works on the louver windows of the first selected leaf only.
            using (var form = new FoldLouverHandleEditor(louverSashs[0].LouverWindows))
            {
                form.OnFoldHandleCompleted += () => DoInvalidate(true);
                form.ShowDialog();
            }
        }

        private void bbiFoldLouverProperties_ItemClick(object sender, ItemClickEventArgs e)
        {
            var foldLouverLeaves = m_model.SelectedObjects.OfType<FoldLouverLeaf>().ToList();
            if (foldLouverLeaves.Count == 0) return;
            // The editor is filled from the first selected leaf: its left and right leaf counts,
            // "内开" when its first louver window's open way contains "内" and "外开" otherwise, and
            // whether it has couples.
            using (var form = new FoldLeafPropertyEditor(foldLouverLeaves[0].LeftLeafs.Count,
                foldLouverLeaves[0].RightLeafs.Count,
                foldLouverLeaves[0].LouverWindows.First().LeafOpenWay.GetDescription(false).Contains("内")
                    ? "内开"
                    : "外开",
                foldLouverLeaves[0].Couples.Any()))
            {
                form.OnFoldLeafDetermined += (lc, rc, openway, hasCouple) =>
                {
                    // The result goes to every selected leaf, and each one's active side is reset
                    // to Left.
                    foldLouverLeaves.ForEach(fl => fl.SetLeafProperties(lc, rc, hasCouple, openway));
                    foldLouverLeaves.ForEach(fl => fl.ActiveSide = ActiveSide.Left);
                    DoInvalidate(true);
                };
                form.ShowDialog();
            }
        }

        private void bbiFoldSashHandleSet_ItemClick(object sender, ItemClickEventArgs e)
        {
            var louverSashs = m_model.SelectedObjects.OfType<LouverSash>().ToList();
            if (louverSashs.Count > 0)
            {
                // Hidden leaves of the first selected louver sash are left out; with none visible
                // no editor opens.
                var leaferWindows = louverSashs[0].LouverLeafs.Where(l => !l.IsHidden).ToList();
                if (leaferWindows.Count > 0)
                {
                    using (var form = new SashHandleEditor(leaferWindows))
                    {
                        form.OnSashHookCompleted += () => DoInvalidate(true);
                        form.ShowDialog();
                    }
                }
            }
        }

        private void bbiSashSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            var sash = m_model.SelectedObjects.OfType<Sash>().FirstOrDefault();
            if (sash == null) return;
            using (var form = new SashApplyDlg(sash.LeafWindows, this))
            {
                form.OnSashApplyCompleted += leafs =>
                {
                    // Active flags are copied back by index only when the editor returns as many
                    // leaves as the sash has; the canvas is redrawn either way.
                    if (sash.LeafWindows.Count == leafs.Count)
                    {
                        for (var i = 0; i < leafs.Count; i++)
                        {
                            sash.LeafWindows[i].Active = leafs[i].Active;
                            sash.LeafWindows[i].ActiveNumber = leafs[i].ActiveNumber;
                        }
                    }
                    DoInvalidate(true);
                };
                form.ShowDialog();
            }
        }

        private void bbiFrameDoorWindowJoinType_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The menu item's Tag carries the join type; an item without a Tag does nothing.
            var tag = e.Item.Tag;
            if (tag == null) return;
            var type = (FrameDoorBarJoinType)tag;
            if (SelectMullions == null || SelectMullions.Count == 0) return;
            // The first selected mullion counts only if its DockingFrame is a FrameDoorWindow.
            var mullion = SelectMullions[0];
            var frame = mullion.DockingFrame as FrameDoorWindow;
            if (frame == null) return;
            // The mullion sets the left or right join type by which door bar it is; any other bar
            // changes nothing, but the canvas is still redrawn.
            if (mullion == frame.DoorLeftBar)
            {
                frame.LeftFrameDoorBarJoinType = type;
            }
            if (mullion == frame.DoorRightBar)
            {
                frame.RightFrameDoorBarJoinType = type;
            }
            DoInvalidate(true);
        }

    }
}
