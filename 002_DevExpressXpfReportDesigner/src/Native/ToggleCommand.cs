/*
 * A delegate command that also exposes a toggled state for bindings. IsToggled calls its callback
 * on every read, but nothing watches that callback's inputs. Callers must therefore call
 * RaiseIsToggledChanged after the state changes, so that bound views read it again.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using System;
using System.ComponentModel;
using DevExpress.Mvvm;
using DevExpress.Utils;
using System.Linq.Expressions;

namespace DevExpress.Xpf.ReportDesigner.Native {
	public class ToggleCommand<T> : DelegateCommand<T>, INotifyPropertyChanged {
		readonly Func<bool> isToggledMethod;
		public bool IsToggled { get { return isToggledMethod(); } }
		public ToggleCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod, Func<bool> isToggledMethod)
			: base(executeMethod, canExecuteMethod, false) {
			this.isToggledMethod = isToggledMethod;
		}
		public ToggleCommand(Action<T> executeMethod, Func<bool> isToggledMethod)
			: this(executeMethod, null, isToggledMethod) {
		}
		public void RaiseIsToggledChanged() {
			RaisePropertyChanged(() => IsToggled);
		}
		public event PropertyChangedEventHandler PropertyChanged;
		void RaisePropertyChanged<T2>(Expression<Func<T2>> property) {
			PropertyExtensions.RaisePropertyChanged(this, PropertyChanged, property);
		}
	}
}
