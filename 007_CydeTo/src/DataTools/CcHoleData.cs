using ProtoBuf;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 孔
    /// </summary>
    [ProtoContract]
    public class CcHoleData
    {
        /// <summary>
        /// 孔加工尺寸配置编码
        /// </summary>
        [ProtoMember(1)]
        public string holing_code { get; set; }

        /// <summary>
        /// 孔宽度
        /// </summary>
        [ProtoMember(2)]
        public double holing_width { get; set; }

        /// <summary>
        /// 孔位置类型
        /// </summary>
        [ProtoMember(3)]
        public string angle_position { get; set; }

        /// <summary>
        /// 孔位置参考面
        /// </summary>
        [ProtoMember(4)]
        public ReferencePosition reference_position { get; set; }

        /// <summary>
        /// 孔形状
        /// </summary>
        [ProtoMember(5)]
        public HolingType holing_type { get; set; }

        /// <summary>
        /// X轴长度（用于计算公式）
        /// </summary>
        [ProtoMember(6)]
        public double x_length { get; set; }
    }
}
