using System.Text.RegularExpressions;

namespace CydeTo.Helper
{
	/// <summary>
	/// 数据有效性检查类
	/// </summary>
	public class DataValidationHelper
	{


		/// <summary>
		/// 判断字符串是否为手机号
		/// </summary>
		/// <param name="str_handset">字符串</param>
		/// <returns></returns>
		public static bool IsHandMobileset(string str_handset)
		{
			// Exactly 11 digits, with no spaces or prefix. Null input throws
			// ArgumentNullException.
			return Regex.IsMatch(str_handset, "^\\d{11}$");
		}
	}
}
