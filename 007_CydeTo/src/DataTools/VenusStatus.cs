/*
 * Outcomes of adding or editing in Venus, success or failure, each with a display description.
 */
using System.ComponentModel;

namespace CydeTo.DataTools
{
	/// <summary>
	/// Venus的状态
	/// </summary>
	public enum VenusStatus
	{
		[Description("添加成功")]
		AddSuccess,
		[Description("添加失败")]
		AddFail,
		[Description("修改成功")]
		EditSuccess,
		[Description("修改失败")]
		EditFail
	}
}
