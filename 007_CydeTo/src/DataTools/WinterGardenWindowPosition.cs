using System.ComponentModel;

namespace CydeTo.DataTools
{
	/// <summary>
	/// 阳光房窗户位置类型
	/// </summary>	
	public enum WinterGardenWindowPosition
	{
		/// <summary>
		/// 未指定
		/// </summary>		
		[Description("")]
		None,

		/// <summary>
		/// 上
		/// </summary>			
		[Description("上")]
		Top,

		/// <summary>
		/// 左
		/// </summary>		
		[Description("左")]
		Left,

		/// <summary>
		/// 右
		/// </summary>		
		[Description("右")]
		Right,

		/// <summary>
		/// 前
		/// </summary>		
		[Description("前")]
		Front,

		/// <summary>
		/// 后
		/// </summary>		
		[Description("后")]
		Back,
	}
}
