using System.ComponentModel;

namespace CydeTo.DataTools
{
	/// <summary>
	/// 墙套线类型
	/// </summary>
	public enum WallContainerType
	{
		/// <summary>
		/// 包套
		/// </summary>			
		[Description("包套(带扣板)")]
		WithPinchPlate,

		/// <summary>
		/// 门口线
		/// </summary>		
		[Description("门口线(不带扣板)")]
		WithoutPinchPlate
	}
}
