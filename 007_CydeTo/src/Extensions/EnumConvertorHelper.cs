using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace CydeTo.Extensions
{
    /// <summary>
    /// A second label of an enum member, for the editors that show it; GetDxDescription reads it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class DXDescriptionAttribute : Attribute
    {
        public DXDescriptionAttribute(string description)
        {
            Description = description;
        }

        public string Description { get; }
    }

    /// <summary>
    /// Shows and parses an enum by its Description text.
    /// </summary>
    public class EnumDescConverter : EnumConverter
    {
        public EnumDescConverter(Type type) : base(type)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is Enum e)
                return e.GetDescription();
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string s)
                return EnumConvertorHelper.GetEnum(s, EnumType);
            return base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>
    /// Enum values to and from their Description (or DXDescription) texts.
    /// </summary>
    public static partial class EnumConvertorHelper
    {
        static T GetAttribute<T>(Enum value) where T : Attribute
        {
            var field = value.GetType().GetField(value.ToString());
            return field?.GetCustomAttribute<T>();
        }

        /// <summary>
        /// The member's Description; without one, its name (or "" when nameWhenEmpty is false).
        /// </summary>
        public static string GetDescription(this Enum value, bool nameWhenEmpty = true)
        {
            if (value == null)
                return string.Empty;
            var attr = GetAttribute<DescriptionAttribute>(value);
            if (attr != null)
                return attr.Description;
            return nameWhenEmpty ? value.ToString() : string.Empty;
        }

        /// <summary>
        /// The member's DXDescription, else its Description.
        /// </summary>
        public static string GetDxDescription(this Enum value)
        {
            if (value == null)
                return string.Empty;
            var attr = GetAttribute<DXDescriptionAttribute>(value);
            return attr != null ? attr.Description : value.GetDescription();
        }

        /// <summary>
        /// The member whose Description, DXDescription or name is text; the type's default value when none is.
        /// </summary>
        public static object GetEnum(string text, Type type)
        {
            foreach (Enum value in Enum.GetValues(type))
            {
                if (value.GetDescription() == text || value.GetDxDescription() == text)
                    return value;
            }
            foreach (Enum value in Enum.GetValues(type))
            {
                if (value.ToString() == text)
                    return value;
            }
            return Activator.CreateInstance(type);
        }

        public static T GetEnum<T>(this string text) where T : struct
        {
            return (T)GetEnum(text, typeof(T));
        }

        public static T GetEnumByName<T>(this string name) where T : struct
        {
            T result;
            return Enum.TryParse(name, out result) ? result : default(T);
        }

        /// <summary>
        /// Each member with its Description, in declaration order.
        /// </summary>
        public static List<KeyValuePair<Enum, string>> ToList(Type type)
        {
            return Enum.GetValues(type).Cast<Enum>().Select(v => new KeyValuePair<Enum, string>(v, v.GetDescription())).ToList();
        }

        public static List<string> GetDescriptions(Type type, bool nameWhenEmpty = true)
        {
            return Enum.GetValues(type).Cast<Enum>().Select(v => v.GetDescription(nameWhenEmpty)).ToList();
        }
    }
}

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
