// Stand-in for DevExpress.Mvvm: commands and property helpers, the members 002 calls.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Input;

namespace DevExpress.Mvvm {
    public class DelegateCommand<T> : ICommand {
        readonly Action<T> execute;
        readonly Func<T, bool> canExecute;
        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod, bool? useCommandManager = null) {
            execute = executeMethod;
            canExecute = canExecuteMethod;
        }
        public event EventHandler CanExecuteChanged;
        public bool CanExecute(object parameter) { return canExecute == null || canExecute((T)parameter); }
        public void Execute(object parameter) { if(execute != null) execute((T)parameter); }
        public void RaiseCanExecuteChanged() { CanExecuteChanged?.Invoke(this, EventArgs.Empty); }
    }
}
namespace DevExpress.Mvvm.Native {
    public static class DelegateCommandFactory {
        public static DelegateCommand<T> Create<T>(Action<T> executeMethod, bool useCommandManager) {
            return new DelegateCommand<T>(executeMethod, null, useCommandManager);
        }
        public static DelegateCommand<T> Create<T>(Action<T> executeMethod, Func<T, bool> canExecuteMethod, bool? useCommandManager = null) {
            return new DelegateCommand<T>(executeMethod, canExecuteMethod, useCommandManager);
        }
    }
    public static class EnumExtensions {
        public static Array GetValues(Type enumType) { return Enum.GetValues(enumType); }
    }
}
