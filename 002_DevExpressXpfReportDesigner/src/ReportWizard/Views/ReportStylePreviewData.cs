/*
 * Holds the font settings for the three text roles of a report style preview: title, caption and
 * data. Each role has a font family, size, style, weight and foreground brush. The constructor
 * takes the five settings for each role in that order and turns each family name string into a
 * FontFamily. Every property stays settable afterwards. The foreground properties are typed as
 * Brush, so a later assignment may use any brush, while the constructor accepts only
 * SolidColorBrush.
 */
using DevExpress.Data.XtraReports.Wizard;
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Xpf.ReportDesigner.ReportWizard.Views {
    public class ReportStylePreviewData
    {
        /// <summary>
        /// Arguments come in three groups of five: title, then caption, then data. The groups have
        /// identical types, so swapping two of them at a call site still compiles; order must be
        /// checked by hand.
        /// </summary>
        public ReportStylePreviewData(
            string titleFontFamily, float titleFontSize, FontStyle titleFontStyle, FontWeight titleFontWeight, SolidColorBrush titleFontForeground,
            string captionFontFamily, float captionFontSize, FontStyle captionFontStyle, FontWeight captionFontWeight, SolidColorBrush captionFontForeground,
            string dataFontFamily, float dataFontSize, FontStyle dataFontStyle, FontWeight dataFontWeight, SolidColorBrush dataFontForeground)
        {
            // The family name string becomes a FontFamily here, so callers pass plain names.
            TitleFontFamily = new FontFamily(titleFontFamily);
            TitleFontSize = titleFontSize;
            TitleFontStyle = titleFontStyle;
            TitleFontWeight = titleFontWeight;
            TitleFontForeground = titleFontForeground;

            CaptionFontFamily = new FontFamily(captionFontFamily);
            CaptionFontSize = captionFontSize;
            CaptionFontStyle = captionFontStyle;
            CaptionFontWeight = captionFontWeight;
            CaptionFontForeground = captionFontForeground;

            DataFontFamily = new FontFamily(dataFontFamily);
            DataFontSize = dataFontSize;
            DataFontStyle = dataFontStyle;
            DataFontWeight = dataFontWeight;
            DataFontForeground = dataFontForeground;
        }
        public FontFamily TitleFontFamily { get; set; }
        /// <summary>
        /// Sizes are stored as given, with no unit conversion.
        /// </summary>
        public float TitleFontSize { get; set; }
        public FontStyle TitleFontStyle { get; set; }
        public FontWeight TitleFontWeight { get; set; }
        public Brush TitleFontForeground { get; set; }

        public FontFamily CaptionFontFamily { get; set; }
        public float CaptionFontSize { get; set; }
        public FontStyle CaptionFontStyle { get; set; }
        public FontWeight CaptionFontWeight { get; set; }
        public Brush CaptionFontForeground { get; set; }

        public FontFamily DataFontFamily { get; set; }
        public float DataFontSize { get; set; }
        public FontStyle DataFontStyle { get; set; }
        public FontWeight DataFontWeight { get; set; }
        public Brush DataFontForeground { get; set; }
    }
}
