/*
 * Alert window position codes running from 1 to 14, with no member at 0. Several names differ only
 * in case or wording, for example BottomRight and bottomRight, yet each has its own distinct
 * value.
 */
namespace XWidgets
{
	/// <summary>
	/// 提示窗口的显示位置
	/// </summary>
	public enum XAlertPos
	{
		CursPos = 1,
		ScreenCenter = 2,
		Center = 3,
		Middle = 4,
		CenterScreen = 5,
		MiddleCenter = 6,
		MIDLECENTER = 7,
		MiddleBottom = 8,
		BottomCenter = 9,
		BottomLeft = 10,
		BottomRight = 11,
		bottomRight = 12,
		TopCenter = 13,
		NextToMouse = 14
	}
}
