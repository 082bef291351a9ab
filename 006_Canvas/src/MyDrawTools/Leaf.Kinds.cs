using ProtoBuf;

namespace Canvas.MyDrawTools
{
    /// <summary>
    /// 扇上执手以外的锁具：暗锁、普通执手、月牙锁各在哪一边
    /// </summary>
    public partial class Leaf
    {
        [ProtoMember(40)]
        public HandleVisible LockHandlePosition { get; set; }

        [ProtoMember(41)]
        public HandleVisible NormalHandlePosition { get; set; }

        [ProtoMember(42)]
        public HandleVisible CrescentLockPosition { get; set; }
    }
}
