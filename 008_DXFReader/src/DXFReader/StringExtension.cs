namespace DXFReader
{
	/// <summary>
	/// Extensions for strings
	/// </summary>
	public static class StringExtension
	{
		/// <summary>
		/// 转化为Int
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static int ToInt(this string value)
		{
			int o = 0;
			// TryParse leaves 0 on null, empty or unparsable text, so "0" and bad input give the
			// same result.
			int.TryParse(value, out o);
			return o;
		}

		/// <summary>
		/// 转化为float
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static float ToFloat(this string value)
		{
			float o = 0;
			// Same rule: any failure returns 0.
			float.TryParse(value, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out o);
			return o;
		}

		/// <summary>
		/// 转化为double
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static double ToDouble(this string value)
		{
			double o = 0;
			double.TryParse(value, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out o);
			return o;
		}
	}
}
