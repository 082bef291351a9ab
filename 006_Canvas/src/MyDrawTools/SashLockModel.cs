/*
 * Holds the settings for one lock point on an opening leaf, and exposes up to two inner and two
 * outer handle addon IDs as properties stored in the shared Handles list. Each property maps to a
 * handle position and an index among the handles at that position. Setters grow the list when
 * needed, and each new handle copies this model's Anchor at creation time, so Anchor should be set
 * before any addon IDs are assigned. Actual IDs fall back to default IDs, and setting an actual ID
 * to null removes that handle.
 */
#region

using System.Collections.Generic;
using System.Linq;
using Canvas.LockSettingTool.Dto;
using CydeTo;
using CydeTo.DataTools.Addon;
using CydeTo.Utils;
using DXFReader;

#endregion

namespace Canvas.MyDrawTools
{
    
    public class SashLockModel
    {
        #region properties
        /// <summary>  
        /// 类型 -1:扇锁具 >=0:内开内
        /// </summary> 
        public int Index { get; set; }

        /// <summary>  
        /// 扇开启扇的系列ID  
        /// </summary> 
        public int? SeriesId { get; set; }

        /// <summary>  
        /// 扇开启扇的材料编号  
        /// </summary> 
        public string Openway { get; set; }

        /// <summary>  
        /// 所属开启扇序号  
        /// </summary> 
        public int LeafIndex { get; set; }

        /// <summary>  
        /// 所属开启扇trade_no编号  
        /// </summary> 
        public int TradeNo { get; set; }

        /// <summary>  
        /// 开启扇还是盖板扇
        /// </summary> 
        public LeafSourceType LeafType { get; set; }

        /// <summary>  
        /// 层设置
        /// </summary>
        public LeafFillType LeafFillType { get; set; }

        //锁点的类别
        public string Mark { get; set; }

        /// <summary>  
        /// 计算铰链需要盗用
        /// </summary>
        public HandleAnchor Anchor { get; set; }

        public LockAndHandlePosition LockAndHandlePosition { get; set; }

        #endregion end

        #region public attribute

        /// <summary>
        /// Single store for all four handle slots. When it is null, every getter returns null and
        /// every setter does nothing.
        /// </summary>
        public List<Handle> Handles { get; set; }

        /// <summary>
        /// The index counts only handles at the given position, so index 1 means the second Inner
        /// (or Outter) handle however the two positions are interleaved.
        /// </summary>
        private int? GetDefaultAddonId(HandlePosition position, int index = 0)
        {
            if (Handles == null || Handles.Count == 0) return null;
            var handles = Handles.Where(t => t.Position == position).ToList();
            return handles.Count <= index ? null : handles[index].DefaultAddonId;
        }

        private void SetDefaultAddonId(HandlePosition position, int? value, int index = 0)
        {
            if (Handles == null) return;
            var handles = Handles.Where(t => t.Position == position).ToList();
            if (handles.Count <= index)
            {
                var cnt = handles.Count;
                // With no Inner handles and index 1, cnt is 0 and the loop adds two handles so
                // that handles[1] exists. The filtered list is rebuilt each pass because ToList
                // returns a snapshot that does not see later additions.
                for (var i = cnt; i < index + 1; i++)
                {
                    Handles.Add(new Handle { Anchor = this.Anchor,DefaultAddonId = 0, Position = position });
                    handles = Handles.Where(t => t.Position == position).ToList();
                }
            }
            handles[index].DefaultAddonId = value.ToString().ToInt();
        }

        private int? GetActualAddonId(HandlePosition position, int index = 0)
        {
            if (Handles == null || Handles.Count == 0) return null;
            var handles = Handles.Where(t => t.Position == position).ToList();
            if (handles.Count <= index) return null;
            // Copies the default into the handle when no actual ID is set yet. A read therefore
            // changes state, and later changes to the default no longer reach this handle.
            handles[index].ActualAddonId = handles[index].ActualAddonId ?? GetDefaultAddonId(position, index);
            return handles[index].ActualAddonId;
        }

        private void SetActualAddonId(HandlePosition position, int? value, int index = 0)
        {
            if (Handles == null) return;
            var handles = Handles.Where(t => t.Position == position).ToList();
            if (value == null)
            {
                // Clearing a slot removes the whole handle, including its default ID, and shifts
                // later handles down. Clearing ActualInner1Addon makes the former second Inner
                // handle answer for slot 1.
                if (handles.Count > index)
                    Handles.Remove(handles[index]);
                return;
            }

            if (handles.Count <= index)
            {
                var cnt = handles.Count;
                for (var i = cnt; i < index + 1; i++)
                {
                    // Padding handles start with no actual ID, so reading them falls back to their
                    // default.
                    Handles.Add(new Handle { Anchor = this.Anchor, ActualAddonId = null, Position = position });
                    handles = Handles.Where(t => t.Position == position).ToList();
                }
            }
            handles[index].ActualAddonId = value.ToString().ToInt();
        }

        /// <summary>
        /// A suffix of 1 maps to index 0 and a suffix of 2 maps to index 1 within the handle's
        /// position.
        /// </summary>
        public int? DefaultInner1Addon
        {
            get { return GetDefaultAddonId(HandlePosition.Inner, 0); }
            set { SetDefaultAddonId(HandlePosition.Inner, value); }
        }

        public int? DefaultInner2Addon
        {
            get { return GetDefaultAddonId(HandlePosition.Inner, 1); }
            set { SetDefaultAddonId(HandlePosition.Inner, value, 1); }
        }

        public int? DefaultOuter1Addon
        {
            get { return GetDefaultAddonId(HandlePosition.Outter, 0); }
            set { SetDefaultAddonId(HandlePosition.Outter, value); }
        }

        public int? DefaultOuter2Addon
        {
            get { return GetDefaultAddonId(HandlePosition.Outter, 1); }
            set { SetDefaultAddonId(HandlePosition.Outter, value, 1); }
        }

        public int? ActualInner1Addon
        {
            get { return GetActualAddonId(HandlePosition.Inner, 0); }
            set { SetActualAddonId(HandlePosition.Inner, value); }
        }

        public int? ActualInner2Addon
        {
            get { return GetActualAddonId(HandlePosition.Inner, 1); }
            set { SetActualAddonId(HandlePosition.Inner, value, 1); }
        }

        public int? ActualOuter1Addon
        {
            get { return GetActualAddonId(HandlePosition.Outter, 0); }
            set { SetActualAddonId(HandlePosition.Outter, value); }
        }

        public int? ActualOuter2Addon
        {
            get { return GetActualAddonId(HandlePosition.Outter, 1); }
            set { SetActualAddonId(HandlePosition.Outter, value, 1); }
        }

        #endregion

    }
}
