using System.ComponentModel;

namespace CydeTo.DataTools
{
	/// <summary>
	/// 表示出入库的杆件类型
	/// </summary>
	public enum WhBarType
	{
		/// <summary>
		/// 正常仓库材料
		/// </summary>
		[Description("仓库材料")]
		Normal,
		/// <summary>
		/// 出入的余料材料
		/// </summary>
		[Description("余料材料")]
		Remain
	}
}
