/*
 * Picks which profile data each of a leaf's four bars (top, bottom, left, right) gets from a list
 * of profiles, then fills in its door-bottom bar and lock models. SetProfiles is the entry point:
 * it runs container, leaf and move-leaf frame assignment, then the door-bottom bar, then lock
 * setup. Within SetLeafProfiles, each profile category is checked in a fixed order and later
 * matches overwrite earlier ones, so the last matching category wins for any bar. Only profiles
 * that pass CheckUseContent for the leaf's UseContent are considered in every category.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Linq;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using Canvas.MyDrawTools;

namespace Canvas.MyDrawTools
{
    public partial class Leaf : ClosedObjectBase, ISupportTransform, IDivideGroup,IStandardLeaf,IGrowableDrawObject, IDrawObject, ICanDockToFrame
    {
        #region 可并组的支持添加/移除分割

        #region 实现法

        /// <summary>
        /// Assigns bar profiles by category in sequence, overwriting as it goes. For example, if
        /// both a Normal and a GrowDown profile match, all four bars first get Normal, then
        /// BottomBar is replaced by GrowDown. Categories with no matching profile leave the bars as
        /// they were, so with no matches at all nothing changes.
        /// </summary>
        public virtual void SetLeafProfiles(List<ProfileData> profiles, ProductSeriesData seriesData)
        {
            // Moving leaves take a separate path and skip all category rules below.
            if (IsMove)
            {
                this.SetMoveLeafProfile(profiles);
                return;
            }

            // Groups profiles by leaf_type cast to LeafBarType; a profile can sit in only one
            // group, but a group may hold several profiles, of which the first that passes
            // CheckUseContent is used.
            var lookup = profiles.ToLookup(p => (LeafBarType)p.leaf_type);
            // Normal
            if (lookup.Contains(LeafBarType.Normal) &&  lookup[LeafBarType.Normal].Where(p => p.CheckUseContent(UseContent)).ToList().Count > 0)
            {
                // Base case that sets all four bars; every block below can override parts of it.
                var item = lookup[LeafBarType.Normal].Where(p =>  p.CheckUseContent(UseContent)).ToList().First();
                this.TopBar.ProfileData = item;
                this.BottomBar.ProfileData =item;
                this.LeftBar.ProfileData = item;
                this.RightBar.ProfileData = item;
            }

            // GrowOneside covers top and bottom, GrowCrossSide covers left and right.
            if (lookup.Contains(LeafBarType.GrowOneside) && lookup[LeafBarType.GrowOneside].Where(p => p.CheckUseContent(UseContent)).ToList().Count > 0)
            {
                this.TopBar.ProfileData = lookup[LeafBarType.GrowOneside].Where(p => p.CheckUseContent(UseContent)).ToList().First();
                this.BottomBar.ProfileData = lookup[LeafBarType.GrowOneside].Where(p => p.CheckUseContent(UseContent)).ToList().First();
            }

            if (lookup.Contains(LeafBarType.GrowCrossSide) && lookup[LeafBarType.GrowCrossSide].Where(p => p.CheckUseContent(UseContent)).ToList().Count > 0)
            {
                this.LeftBar.ProfileData = lookup[LeafBarType.GrowCrossSide].Where(p => p.CheckUseContent(UseContent)).ToList().First();
                this.RightBar.ProfileData = lookup[LeafBarType.GrowCrossSide].Where(p => p.CheckUseContent(UseContent)).ToList().First();
            }

            //增上
            if (lookup.Contains(LeafBarType.GrowUp) && lookup[LeafBarType.GrowUp].Where(p => p.CheckUseContent(UseContent)).ToList().Count > 0)
            {
                // GrowUp sets both top and bottom, so a GrowDown match after it still replaces
                // only the bottom.
                this.TopBar.ProfileData = lookup[LeafBarType.GrowUp].Where(p => p.CheckUseContent(UseContent)).ToList().First();
                this.BottomBar.ProfileData = lookup[LeafBarType.GrowUp].Where(p => p.CheckUseContent(UseContent)).ToList().First();
            }
           

            //增下
            if (lookup.Contains(LeafBarType.GrowDown) && lookup[LeafBarType.GrowDown].Where(p => p.CheckUseContent(UseContent)).ToList().Count > 0)
            {
                this.BottomBar.ProfileData = lookup[LeafBarType.GrowDown].Where(p => p.CheckUseContent(UseContent)).ToList().First();
            }
            

            //增左
            if (lookup.Contains(LeafBarType.GrowLeft) && lookup[LeafBarType.GrowLeft].Where(p => p.CheckUseContent(UseContent)).ToList().Count > 0)
            {
                // GrowLeft sets both left and right bars, not just the left one.
                this.LeftBar.ProfileData = lookup[LeafBarType.GrowLeft].Where(p => p.CheckUseContent(UseContent)).ToList().First();
                this.RightBar.ProfileData = lookup[LeafBarType.GrowLeft].Where(p => p.CheckUseContent(UseContent)).ToList().First();
            }


            //非骨架锁状边梃
            if (IsInner && lookup.Contains(LeafBarType.NonSkeletonLock) && lookup[LeafBarType.NonSkeletonLock].Where(p => p.CheckUseContent(UseContent)).ToList().Count > 0)
            {
                // Only applies when IsInner is true; when it matches it overrides every bar set
                // above.
                var item = lookup[LeafBarType.NonSkeletonLock].Where(p => p.CheckUseContent(UseContent)).ToList().First();
                this.TopBar.ProfileData = item;
                this.BottomBar.ProfileData = item;
                this.LeftBar.ProfileData = item;
                this.RightBar.ProfileData = item;
            }

           

            //外挂门非骨架锁状边梃
            if (IsOut && lookup.Contains(LeafBarType.UNonSkeletonLock) && lookup[LeafBarType.UNonSkeletonLock].Where(p => p.CheckUseContent(UseContent)).ToList().Count > 0)
            {
                // Same as the block above but gated on IsOut and the UNonSkeletonLock category.
                var item = lookup[LeafBarType.UNonSkeletonLock].Where(p => p.CheckUseContent(UseContent)).ToList().First();
                this.TopBar.ProfileData = item;
                this.BottomBar.ProfileData = item;
                this.LeftBar.ProfileData = item;
                this.RightBar.ProfileData = item;
            }

           

            //纱窗密封夹桩
            if (lookup.Contains(LeafBarType.WindowSealLock) && lookup[LeafBarType.WindowSealLock].Where(p => p.CheckUseContent(UseContent)).ToList().Count > 0)
            {
                // The handle-position strings put this profile on the bar of the same side: "右"
                // goes to RightBar, "左" to LeftBar, and so on. Several positions can match, and
                // each one sets its own bar.
                if (LeafOpenWay.GetHandlePositions().Contains("右"))
                {
                    this.RightBar.ProfileData = lookup[LeafBarType.WindowSealLock].Where(p => p.CheckUseContent(UseContent)).ToList().First();
                }
                if (LeafOpenWay.GetHandlePositions().Contains("左"))
                {
                    this.LeftBar.ProfileData = lookup[LeafBarType.WindowSealLock].Where(p => p.CheckUseContent(UseContent)).ToList().First();
                }
                if (LeafOpenWay.GetHandlePositions().Contains("上"))
                {
                    this.TopBar.ProfileData = lookup[LeafBarType.WindowSealLock].Where(p => p.CheckUseContent(UseContent)).ToList().First();
                }
                if (LeafOpenWay.GetHandlePositions().Contains("下"))
                {
                    this.BottomBar.ProfileData = lookup[LeafBarType.WindowSealLock].Where(p => p.CheckUseContent(UseContent)).ToList().First();
                }
                
            }



            //纱窗开启锁
            if (lookup.Contains(LeafBarType.WindowOpenLock) && lookup[LeafBarType.WindowOpenLock].Where(p => p.CheckUseContent(UseContent)).ToList().Count > 0)
            {
                // Unlike the seal-lock block, each handle position here puts the profile on the
                // opposite bar: "右" goes to LeftBar, "上" to BottomBar.
                if (LeafOpenWay.GetHandlePositions().Contains("右"))
                {
                    this.LeftBar.ProfileData = lookup[LeafBarType.WindowOpenLock].Where(p => p.CheckUseContent(UseContent)).ToList().First();
                }
                if (LeafOpenWay.GetHandlePositions().Contains("左"))
                {
                    this.RightBar.ProfileData = lookup[LeafBarType.WindowOpenLock].Where(p => p.CheckUseContent(UseContent)).ToList().First();
                }
                if (LeafOpenWay.GetHandlePositions().Contains("上"))
                {
                    this.BottomBar.ProfileData = lookup[LeafBarType.WindowOpenLock].Where(p => p.CheckUseContent(UseContent)).ToList().First();
                }
                if (LeafOpenWay.GetHandlePositions().Contains("下"))
                {
                    this.TopBar.ProfileData = lookup[LeafBarType.WindowOpenLock].Where(p => p.CheckUseContent(UseContent)).ToList().First();
                }
                
            }

            // Fake double-leaf rules apply only to leaves the user placed
            // (LeafSourceType.UserPoint) that have a same-typed neighbour across a container bar.
            if (IsOneOfFakeDoubleLeaf && LeafSourceType == LeafSourceType.UserPoint)
            {
                //假子母扇边梃
                if (lookup.Contains(LeafBarType.FakeDoubleLeaf) && lookup[LeafBarType.FakeDoubleLeaf].Where(p => p.CheckUseContent(UseContent)).ToList().Count > 0)
                {
                    var item = lookup[LeafBarType.FakeDoubleLeaf].Where(p =>p.CheckUseContent(UseContent)).ToList().First();

                    this.TopBar.ProfileData = item;
                    this.BottomBar.ProfileData = item;
                    this.LeftBar.ProfileData = item;
                    this.RightBar.ProfileData = item;

                }

                //假子母扇挺档
                if (Program.CurrentUserEntity.Parameters.cc_vipCustomer == 8)
                {
                    // Only runs when the current user's cc_vipCustomer parameter equals 8. It is
                    // evaluated after the FakeDoubleLeaf block, so it can replace one bar that
                    // block set.
                    if (lookup.Contains(LeafBarType.FakeDoubleTing) && lookup[LeafBarType.FakeDoubleTing].Where(p => p.CheckUseContent(UseContent)).ToList().Count > 0)
                    {
                        var item = lookup[LeafBarType.FakeDoubleTing].Where(p => p.CheckUseContent(UseContent)).ToList().First();
                        // The profile goes on the bar facing the partner leaf. A position of "左"
                        // sets RightBar; any other value, or none, changes nothing.
                        var position =this.GetPositionInFakeDoubleLeaf();              
                        if (position == "左")
                        {
                            RightBar.ProfileData = item;
                        }
                        if (position == "右")
                        {
                            LeftBar.ProfileData = item;
                        }
                        if (position == "上")
                        {
                            BottomBar.ProfileData = item;
                        }
                        if (position == "下")
                        {
                            TopBar.ProfileData = item;
                        }
                    }
                }

            }

        }

        



        /// <summary>
        /// True when any of the four container bars has, on its outer side, a growable of exactly
        /// this leaf's runtime type. Subclasses do not count, because the check compares GetType
        /// values rather than using assignability.
        /// </summary>
        private bool IsOneOfFakeDoubleLeaf
        {
            get
            {
                // Each side is checked separately, and a null bar or a null growables list just
                // skips that side.
                if (this.ContainerRightBar != null && this.ContainerRightBar.RightGrowables != null && this.ContainerRightBar.RightGrowables.Any(x => x.GetType() == this.GetType()))
                {
                    return true;
                }
                if (this.ContainerLeftBar != null && this.ContainerLeftBar.LeftGrowables != null && this.ContainerLeftBar.LeftGrowables.Any(x => x.GetType() == this.GetType()))
                {
                    return true;
                }
                if (this.ContainerBottomBar != null && this.ContainerBottomBar.DownGrowables != null && this.ContainerBottomBar.DownGrowables.Any(x => x.GetType() == this.GetType()))
                {
                    return true;
                }
                if (this.ContainerTopBar != null && this.ContainerTopBar.UpGrowables != null && this.ContainerTopBar.UpGrowables.Any(x => x.GetType() == this.GetType()))
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Run order matters: container profiles first, then leaf bars (which can overwrite what
        /// the container step set), then the move-leaf frame. Lock models are handled last so they
        /// see the final bar setup.
        /// </summary>
        public virtual void SetProfiles(List<ProfileData> profiles, ProductSeriesData seriesData)
        {
            this.SetContainerProfiles(profiles);
            this.SetLeafProfiles(profiles, seriesData);
            this.SetMoveLeafFrameProfile(profiles);

            //处理门底铰
            if (HasDoorBottom && DoorBottomBar != null)
            {
                this.SetDoorBottomProfiles(profiles);
            }

            // A null Handles collection ends the call before any lock-model work; an empty one is
            // treated differently below.
            if (Handles == null)
            {
                return;
            }

            // With no handles yet, lock models are initialised, scoped to the series id when
            // seriesData is present. Otherwise the existing handles are updated.
            if (Handles.Count == 0)
            {
                if (seriesData == null)
                {
                    InitLeafLockModels();
                }
                else
                {
                    InitLeafLockModels(seriesData.id);
                }

            }
            else
            {
                // Passes the leafOpenWay field and a nullable series id, so a missing seriesData
                // becomes null rather than an exception.
                SetLeafLockModels(leafOpenWay, seriesData == null ? (int?)null : seriesData.id);
            }
        }


        #endregion

        /// <summary>
        /// Sets DoorBottomBar from the first profile whose profile_type matches the BarType given
        /// by N27. If no profile matches, DoorBottomBar keeps its current profile.
        /// </summary>
        private void SetDoorBottomProfiles(List<ProfileData> profiles)
        {
            // Unlike SetLeafProfiles, this groups by profile_type instead of leaf_type, and it
            // does not filter by UseContent.
            var lookup = profiles.ToLookup(p => p.profile_type);
            if (lookup.Contains((BarType)N27) && lookup[(BarType)N27].First() != null)
            {
                DoorBottomBar.ProfileData = lookup[(BarType)N27].First();
            }
        }
        #endregion
    }
}
