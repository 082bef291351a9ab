namespace XWidgets
{
	/// <summary>
	/// 提示窗口的显示位置
	/// </summary>
	public enum XAlertPos
	{
		/// <summary>
		/// Numbered from 1, so a default of 0 is neither position.
		/// </summary>
		CursPos = 1,
		ScreenCenter = 2,
		Center = 3,
		Middle = 4
	}
}
