/*
 * Describes one scale tick: its position, type, label text, font size, index and visibility. Only
 * OffsetX and OffsetY raise PropertyChanged; the other properties are plain auto-properties, so
 * changing them after binding does not update the view.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.ReportDesigner.Native
{
    public class Tick : INotifyPropertyChanged
    {
        public Tick()
        {
            // Sets the same value, 8, that ScaleViewInfo.FontSize returns.
            FontSize = 8;
        }
        /// <summary>
        /// Offsets start at -10 until a caller assigns real positions.
        /// </summary>
        double offsetX = -10;
        public double OffsetX
        {
            get { return offsetX; }
            set
            {
                if (offsetX == value) { return; }
                offsetX = value;
                RaisePropertyChanged(() => OffsetX);
            }
        }

        double offsetY = -10;
        public double OffsetY
        {
            get { return offsetY; }
            set
            {
                if (offsetY == value) { return; }
                offsetY = value;
                RaisePropertyChanged(() => OffsetY);
            }
        }

        /// <summary>
        /// No change notification, so set this before the tick is bound.
        /// </summary>
        public TickType TickType { get; set; }

        public string Text { get; set; }

        public double FontSize { get; set; }

        public int Index { get; set; }

        public Visibility Visibility { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        void RaisePropertyChanged<T>(System.Linq.Expressions.Expression<System.Func<T>> property)
        {
            PropertyExtensions.RaisePropertyChanged(this, PropertyChanged, property);
        }
    }
}
