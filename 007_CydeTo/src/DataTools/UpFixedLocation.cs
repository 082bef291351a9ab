using System.ComponentModel;
using CydeTo.Extensions;

namespace CydeTo.DataTools
{
	/// <summary>
	/// 上横通用料用料位置
	/// </summary>
	[TypeConverter(typeof(EnumDescConverter))]
	public enum UpFixedLocation
	{
		/// <summary>
		/// 通用
		/// </summary>			
		[Description("通用")]
		Universal,

		/// <summary>
		/// 横通用
		/// </summary>			
		[Description("横通用")]
		Horizontal,

		/// <summary>
		/// 竖通用
		/// </summary>			
		[Description("竖通用")]
		Vertical,
	}
}
