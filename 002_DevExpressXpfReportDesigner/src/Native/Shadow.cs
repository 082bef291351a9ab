/*
 * Describes a rectangle by X and Y offsets plus width and height. Each setter raises
 * PropertyChanged only when the value actually changes, and equality compares the four values
 * rather than references.
 */
using System.ComponentModel;
using System.Windows;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.ReportDesigner.Native
{
    public class Shadow : INotifyPropertyChanged
    {
        double offsetX;
        public double OffsetX
        {
            get { return offsetX; }
            set
            {
                // Exact comparison, so a repeated NaN assignment still notifies.
                if (offsetX == value) { return; }
                offsetX = value;
                RaisePropertyChanged(() => OffsetX);
            }
        }

        double offsetY;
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

        double width;
        public double Width
        {
            get { return width; }
            set
            {
                if (width == value) { return; }
                width = value;
                RaisePropertyChanged(() => Width);
            }
        }

        double height;
        public double Height
        {
            get { return height; }
            set
            {
                if (height == value) { return; }
                height = value;
                RaisePropertyChanged(() => Height);
            }
        }

        public override bool Equals(object obj)
        {
            Shadow shadow = obj as Shadow;
            // Covers both a null argument and an object of another type, since the "as" cast
            // yields null for either.
            if (ReferenceEquals(shadow, null)) { return false; }
            // Two Shadows with the same offsets and size are equal even if they are distinct
            // instances; for example (0, 5, 10, 2) equals another (0, 5, 10, 2).
            if (OffsetX == shadow.OffsetX &&
                OffsetY == shadow.OffsetY &&
                Width == shadow.Width &&
                Height == shadow.Height)
            {
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        void RaisePropertyChanged<T>(System.Linq.Expressions.Expression<System.Func<T>> property)
        {
            PropertyExtensions.RaisePropertyChanged(this, PropertyChanged, property);
        }
    }
}
