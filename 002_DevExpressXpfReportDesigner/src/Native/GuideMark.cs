/*
 * Holds one guide mark's vertical offset and raises a change notification only when the value
 * actually differs, so bound views can redraw the mark.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using DevExpress.Utils;
using DevExpress.Xpf.Core;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class GuideMark : INotifyPropertyChanged {
		/// <summary>
		/// Starts at -10 until a caller sets it.
		/// </summary>
		double offsetY = -10;
		public double OffsetY {
			get { return offsetY; }
			set {
				if(offsetY == value) return;
				offsetY = value;
				RaisePropertyChanged(() => OffsetY);
			}
		}
		public event PropertyChangedEventHandler PropertyChanged;
		void RaisePropertyChanged<T>(Expression<Func<T>> property) {
			PropertyExtensions.RaisePropertyChanged(this, PropertyChanged, property);
		}
	}
}
