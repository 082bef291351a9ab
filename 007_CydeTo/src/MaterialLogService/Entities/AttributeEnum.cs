/*
 * Lists the attribute keys of material records, grouped by shared, profile, hardware,
 * auxiliary-material, relation and cutting attributes. Each member carries a Description attribute
 * with its Chinese display label. A label can be read back from a member by reflection on the
 * field. No member has an explicit value, so the underlying integers follow declaration order.
 */
using System.ComponentModel;

namespace CydeTo.MaterialLogService.Entities
{
    /// <summary>
    /// Implicit numbering runs from name = 0 to param = 43 across 44 members. Inserting or
    /// reordering members shifts every later number, so any stored integer value would then point
    /// to a different attribute.
    /// </summary>
    public enum AttributeEnum
    {
        // 共用属性
        [Description("名称")]
        name,
        [Description("代号")]
        code,
        [Description("材料类型")]
        bridge_cut_type,
        [Description("参与优化")]
        optimizerable,

        // 型材属性
        [Description("种类")]
        profile_type,
        [Description("类型/位置")]
        leaf_type,
        [Description("计算面")]
        big_face,
        [Description("玻璃插入量")]
        glass_slot,
        [Description("连接方式")]
        join_type,
        /// <summary>
        /// This label is also used by depth, so a label does not identify a member uniquely.
        /// </summary>
        [Description("材料深度")]
        profile_spec,
        [Description("大面参数")]
        big_face_parm,
        [Description("搭接位宽度")]
        fit_position_width,
        [Description("自插入量")]
        self_insert_len,
        [Description("米重")]
        meter_weight,
        [Description("成本")]
        cost,
        [Description("料头")]
        remnant,
        [Description("包墙长度")]
        covering_wall_length,
        [Description("表面处理")]
        surface_color,
        [Description("余料上/下限")]
        remaining_limit,
        [Description("装饰间距")]
        decorative_rib_padding,
        [Description("虚拟型材")]
        is_virtual,
        [Description("内外反色")]
        flag,
        [Description("是否带压线")]
        has_bead,
        [Description("AB轴参数")]
        ab_axis,

        // 五金属性
        [Description("备注")]
        note,
        [Description("轨道数量")]
        track_count,
        [Description("位置")]
        profile_location,
        [Description("活动位/固定位")]
        source_location_type,
        [Description("重叠位")]
        overlop,
        [Description("单价")]
        price,

        // 辅助材料属性
        [Description("隔热条宽度")]
        insulation_strip_width,
        /// <summary>
        /// Unlike its neighbours, this label is the member name itself, not a translation.
        /// </summary>
        [Description("smallface")]
        smallface,
        [Description("喷涂周长")]
        coating_length,
        [Description("压线位置")]
        bead_position,

        // 关联关系
        [Description("插入量")]
        insert_len,
        [Description("X偏移")]
        offset_x,
        [Description("Y偏移")]
        offset_y,

        // 切割相关属性
        [Description("类型")]
        type, // 切割类型
        [Description("大面")]
        width,
        /// <summary>
        /// Shares its label with profile_spec above.
        /// </summary>
        [Description("材料深度")]
        depth,
        [Description("壁厚")]
        thick,
        [Description("切割高度")]
        cutting_height,
        [Description("支持机器切割")]
        is_mechine_cutting,

        /// <summary>
        /// Last member, value 43.
        /// </summary>
        [Description("参数")]
        param
    } ;
}
