/*
 * Writes properties marked with XmlSerializableAttribute to XML attributes and reads them back by
 * reflection. WriteProperties turns each marked public read/write property into an attribute with
 * the same name. A UnitPoint is written as invariant "x,y"; other types go through their
 * TypeConverter. ParseProperties does the reverse and then calls AfterSerializedIn on ISerialize
 * objects. Small shared types for bonding points and two-ended edges are also declared here.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace Canvas
{
    /// <summary>
    /// 标出写进 XML、从 XML 读回的属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class XmlSerializableAttribute : Attribute
    {
    }

    /// <summary>
    /// 图元的 [XmlSerializable] 属性与 XML 元素的属性之间的读写；点写成 "x,y"
    /// </summary>
    public static class XmlUtil
    {
        private static PropertyInfo[] SerializableProperties(object obj)
        {
            // The mark is also found on inherited properties. Properties that cannot be both read
            // and written are skipped, so every attribute written can be set back.
            return obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.IsDefined(typeof(XmlSerializableAttribute), true)).ToArray();
        }

        public static void WriteProperties(object obj, XmlWriter wr)
        {
            foreach (var p in SerializableProperties(obj))
            {
                var value = p.GetValue(obj, null);
                // A null value writes no attribute, so reading it back leaves the property
                // unchanged.
                if (value == null) continue;
                string text;
                if (value is UnitPoint)
                {
                    var pt = (UnitPoint)value;
                    // Invariant culture keeps '.' as the decimal sign, so it cannot clash with the
                    // comma between the two values; (1.5,-2) becomes "1.5,-2".
                    text = string.Format(CultureInfo.InvariantCulture, "{0},{1}", pt.X, pt.Y);
                }
                else
                {
                    var converter = TypeDescriptor.GetConverter(p.PropertyType);
                    // A type whose converter cannot convert both to and from string is not
                    // written, because it could not be read back.
                    if (!converter.CanConvertTo(typeof(string)) || !converter.CanConvertFrom(typeof(string))) continue;
                    text = converter.ConvertToInvariantString(value);
                }
                wr.WriteAttributeString(p.Name, text);
            }
        }

        /// <summary>
        /// 元素里没有或读不懂的属性保持原值
        /// </summary>
        public static void ParseProperties(XmlElement el, object obj)
        {
            foreach (var p in SerializableProperties(obj))
            {
                var text = el.GetAttribute(p.Name);
                // An empty attribute counts as missing.
                if (string.IsNullOrEmpty(text)) continue;
                // Only format, unsupported, index and argument errors are caught; the property
                // then keeps its value. Any other exception propagates.
                try
                {
                    if (p.PropertyType == typeof(UnitPoint))
                    {
                        // A point without a comma throws an index error, which is caught; parts
                        // after the second are ignored.
                        var parts = text.Split(',');
                        p.SetValue(obj, new UnitPoint(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture)), null);
                    }
                    else
                    {
                        var converter = TypeDescriptor.GetConverter(p.PropertyType);
                        if (converter.CanConvertFrom(typeof(string)))
                            p.SetValue(obj, converter.ConvertFromInvariantString(text), null);
                    }
                }
                catch (Exception e) when (e is FormatException || e is NotSupportedException || e is IndexOutOfRangeException || e is ArgumentException)
                {
                }
            }
            (obj as ISerialize)?.AfterSerializedIn();
        }
    }

    /// <summary>
    /// 花件上格条抵接的点；带铣槽的点另算
    /// </summary>
    public class BondingPoint
    {
        public BondingPoint(UnitPoint point, bool hasMilling)
        {
            Point = point;
            HasMilling = hasMilling;
        }

        public UnitPoint Point { get; }

        public bool HasMilling { get; }
    }

    /// <summary>
    /// 有左下、右上两个端点的边
    /// </summary>
    public interface IEdgeInterface
    {
        UnitPoint LeftBottomPoint { get; }
        UnitPoint RightTopPoint { get; }
    }
}
