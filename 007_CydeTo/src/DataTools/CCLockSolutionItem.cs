/*
 * Lock solution price rows for a series and addon, serialized with protobuf-net; ProtoInclude tag
 * 100 lets the leaf subtype be carried through the base type.
 */
using ProtoBuf;

namespace CydeTo.DataTools
{
    [ProtoContract]
    [ProtoInclude(100, typeof(CCLeafLockSolutionItem))]
    public class CCLockSolutionItem
    {
        public enum LockType
        {
            SideLock = 0,
            CollisonLock = 1,
            Handle = 2,
            ScreenLock = 3,
            HookLock = 4,
            //任务外用来提供计算的类型
            LeafLock = 100,
            /// <summary>
            /// Values from 100 upward share their numbers with CCLeafLockSetting.LeafLockType, so a
            /// cast between the two maps directly.
            /// </summary>
            LeafScreenLock = 101,
            LeafAndScreenLock = 102,
            DrivenLeafLock = 103,
            DrivenScreenLeafLock = 104,
        }

        /// <summary>
        /// Field tags 1 to 7 identify members in serialized data, so changing them breaks reading
        /// existing payloads.
        /// </summary>
        [ProtoMember(1)]
        public int id{ get; set; }
        [ProtoMember(2)]
        public int series_id{ get; set; }
        [ProtoMember(3)]
        public int addon_id{ get; set; }
        [ProtoMember(4)]
        public double price{ get; set; }
        [ProtoMember(5)]
        public LockType lock_type{ get; set; }
        [ProtoMember(6)]
        public bool is_contain_aux_lock{ get; set; }
        [ProtoMember(7)]
        public double sale_price { get;set;}
    }

    [ProtoContract]
    public class CCLeafLockSolutionItem : CCLockSolutionItem
    {
    }



}
