/*
 * Holds one weephole setting: its apply-to target, a condition string, the hole count, the
 * location width and an optional script id. ApplyToStr reads the target as its description text
 * and, when set, parses text back into the enum.
 */
using CydeTo.Extensions;
using System;

namespace CydeTo.DataTools
{
    /// <summary>
    /// 打孔参数设置
    /// </summary>
    public class CCWeepholeSetting
    {
        public int id { get; set; }
        /// <summary>
        /// 适用对象
        /// </summary>
        public WeepholeSettingApplyTo apply_to { get; set; }
        public string condition { get; set; }
        public short? weephole_count { get; set; }

        public string ApplyToStr
        {
            get
            {
                return this.apply_to.GetDescription();
            }
            set
            {
                this.apply_to = value.GetEnum<WeepholeSettingApplyTo>();
            }
        }
        public int? script_id { get; set; }
        public Double? weephole_location_width { get; set; }

    }
}
