using System.ComponentModel;
using CydeTo.Extensions;

namespace CydeTo.DataTools
{
	/// <summary>
	/// 比例设置之扇尺寸类型
	/// </summary>
	[TypeConverter(typeof(EnumDescConverter))]
	public enum SashRatioBy
	{
		/// <summary>
		/// 按扇宽
		/// </summary>			
		[Description("按扇宽")]
		Leaf,

		/// <summary>
		/// 按扇上横
		/// </summary>			
		[Description("按扇上横")]
		UpLeaf

	}
}
