using System.ComponentModel;

namespace CydeTo.DataTools
{
	/// <summary>
	/// 平开上格排水孔适用类型
	/// </summary>		
	public enum WeepholeSettingApplyTo
	{
		/// <summary>
		/// 默认
		/// </summary>	
		[Description("默认")]
		Default,

		/// <summary>
		/// 开扇
		/// </summary>			
		[Description("开扇")]
		OpenLeaf,

		/// <summary>
		/// 固定
		/// </summary>			
		[Description("固定")]
		FixGlass,
	}
}
