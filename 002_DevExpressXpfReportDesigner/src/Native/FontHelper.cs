/*
 * Converts WPF font weight, style and text decorations to System.Drawing FontStyle flags, and
 * converts those flags back into the separate WPF values.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using DevExpress.XtraPrinting.Native;
using FontStyle = System.Drawing.FontStyle;
namespace DevExpress.Xpf.ReportDesigner.Native {
    public static class FontHelper {
        /// <summary>
        /// Flags are OR-ed onto Regular, so Bold weight with Italic style gives Bold|Italic; only
        /// exactly Bold weight counts, so SemiBold or ExtraBold stay Regular, and decorations other
        /// than Underline, such as Strikethrough, are ignored.
        /// </summary>
        public static FontStyle CompileFontStyleEnum(FontWeight fontWeight, System.Windows.FontStyle fontStyle, TextDecorationCollection textDecorations) {
            FontStyle fontStyleEnum = FontStyle.Regular;
            if(fontWeight == FontWeights.Bold)
                fontStyleEnum |= FontStyle.Bold;
            if(fontStyle == System.Windows.FontStyles.Italic)
                fontStyleEnum |= FontStyle.Italic;
            if(textDecorations == System.Windows.TextDecorations.Underline)
                fontStyleEnum |= FontStyle.Underline;
           return fontStyleEnum;
        }
        public static FontWeight GetFontWeightByFontStyleEnum(this FontStyle fontStyleEnum) {
            return !FontStyleHelper.IsBold(fontStyleEnum) ? FontWeights.Normal : FontWeights.Bold;
        }
        public static System.Windows.FontStyle GetFontStyleByFontStyleEnum(this FontStyle fontStyleEnum) {
            return !FontStyleHelper.IsItalic(fontStyleEnum) ? System.Windows.FontStyles.Normal : System.Windows.FontStyles.Italic;
        }
        public static TextDecorationCollection GetTextDecorationByFontStyleEnum(this FontStyle fontStyleEnum) {
            // Null means no decoration is applied when the flags lack Underline.
            return !FontStyleHelper.IsUnderline(fontStyleEnum) ? null : System.Windows.TextDecorations.Underline;
        }
    }
}
