using System.ComponentModel;

namespace CydeTo.Extensions
{

	/// <summary>
	/// oss所有通用枚举
	/// </summary>
    public enum OssCommonDirection
    {
        /// <summary>
        /// The Description of each other member is its storage folder path, so editing a caption
        /// moves where files go.
        /// </summary>
        [Description("")]
        None = 0,
		/// <summary>
		/// 材料商材料图片通用目录
		/// </summary>
		[Description("MaterialCenter/material/image")]
        material_image = 1,

		/// <summary>
		/// 材料商报表模板图片通用目录
		/// </summary>
		[Description("MaterialCenter/report/image")]
        reports_image = 2
    }
}
