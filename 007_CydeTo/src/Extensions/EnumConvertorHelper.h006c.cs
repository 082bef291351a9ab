using System;

namespace CydeTo.Extensions
{
    public static partial class EnumConvertorHelper
    {
        /// <summary>
        /// 由显示文字找枚举值；useDxDescription 时只认第二标签(DXDescription)
        /// </summary>
        public static T GetEnum<T>(this string text, bool useDxDescription) where T : struct
        {
            if (!useDxDescription)
                return text.GetEnum<T>();
            foreach (Enum value in Enum.GetValues(typeof(T)))
                if (value.GetDxDescription() == text)
                    return (T)(object)value;
            return default(T);
        }
    }
}
