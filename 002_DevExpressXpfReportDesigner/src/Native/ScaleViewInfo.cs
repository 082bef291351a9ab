/*
 * Holds the observable collection of Tick items a scale displays, plus a fixed font size of 8.
 */
using System.Windows;
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.ReportDesigner.Native
{
    public class ScaleViewInfo
    {
        public ObservableCollection<Tick> Source { get; private set; }

        public static double FontSize { get { return 8.0; } }

        public ScaleViewInfo()
        {
            Source = new ObservableCollection<Tick>();
        }
    }
}
