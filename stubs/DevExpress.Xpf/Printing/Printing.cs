// Stand-in for DevExpress.Xpf.Printing (WPF document preview): plain types with the members 002 calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.Xpf.Printing {
    public interface ICursorService {
        void SetCursor(FrameworkElement element, Cursor cursor);
        void SetCursor(FrameworkElement element, CustomCursor cursor);
        void SetCursor(FrameworkElement element, CustomCursor cursor, string ownerId);
        void SetCursor(FrameworkElement element, Cursor cursor, string ownerId);
        void SetCursorPosition(Point position, FrameworkElement relativeTo);
        void SetCursorPosition(Point position, FrameworkElement relativeTo, string ownerId);
        void SetSuppressCursorChanging(bool value);
        void SetSuppressCursorChanging(bool value, string ownerId);
        void HideCustomCursor();
        void HideCustomCursor(string ownerId);
        void BlockService(string ownerId);
        void UnblockService(string ownerId);
    }
    public class CursorService : ICursorService {
        readonly FrameworkElement container;
        public CursorService(FrameworkElement container) { this.container = container; }
        public void SetCursor(FrameworkElement element, Cursor cursor) { element.Cursor = cursor; }
        /// <summary>
        /// This stub ignores custom cursors and leaves the element's cursor as it was, whereas
        /// DevExpress's CursorService shows them.
        /// </summary>
        public void SetCursor(FrameworkElement element, CustomCursor cursor) { }
        public void SetCursor(FrameworkElement element, CustomCursor cursor, string ownerId) { }
        public void SetCursor(FrameworkElement element, Cursor cursor, string ownerId) { element.Cursor = cursor; }
        public void SetCursorPosition(Point position, FrameworkElement relativeTo) { }
        public void SetCursorPosition(Point position, FrameworkElement relativeTo, string ownerId) { }
        public void SetSuppressCursorChanging(bool value) { }
        public void SetSuppressCursorChanging(bool value, string ownerId) { }
        public void HideCustomCursor() { }
        public void HideCustomCursor(string ownerId) { }
        public void BlockService(string ownerId) { }
        public void UnblockService(string ownerId) { }
    }
    public abstract class CustomCursor {
        public abstract ImageSource ImageSource { get; }
        public abstract Point HotSpot { get; }
        protected static ImageSource LoadCursorFile(string path, string assemblyName) {
            return new System.Windows.Media.Imaging.BitmapImage(new Uri(string.Format("pack://application:,,,/{0};component/{1}", assemblyName, path)));
        }
    }
    public interface IDialogService {
        Window GetParentWindow();
        void ShowInformation(string text, string caption);
        void ShowError(string text, string caption);
        Stream ShowOpenFileDialog(string caption, string filter);
    }
    public class DialogService : IDialogService {
        readonly FrameworkElement view;
        public DialogService(FrameworkElement view) { this.view = view; }
        public Window GetParentWindow() { return view == null ? null : Window.GetWindow(view); }
        public void ShowInformation(string text, string caption) { MessageBox.Show(text, caption); }
        public void ShowError(string text, string caption) { MessageBox.Show(text, caption, MessageBoxButton.OK, MessageBoxImage.Error); }
        public Stream ShowOpenFileDialog(string caption, string filter) {
            var dialog = new Microsoft.Win32.OpenFileDialog { Title = caption, Filter = filter };
            return dialog.ShowDialog(GetParentWindow()) == true ? dialog.OpenFile() : null;
        }
    }
    public class WatermarkServiceEventArgs : EventArgs {
        public bool? IsWatermarkAssigned { get; set; }
        public XpfWatermark Watermark { get; set; }
    }
    public interface IWatermarkService {
        event EventHandler<WatermarkServiceEventArgs> EditCompleted;
        void Edit(Window ownerWindow, XtraPageSettingsBase pageSettings, int pageCount, XpfWatermark currentWatermark);
    }
    public class WatermarkService : IWatermarkService {
        public event EventHandler<WatermarkServiceEventArgs> EditCompleted;
        public void Edit(Window ownerWindow, XtraPageSettingsBase pageSettings, int pageCount, XpfWatermark currentWatermark) {
            // No dialog opens here. It reports at once that no watermark was assigned and hands
            // back the current one, whereas DevExpress's WatermarkService first shows a watermark
            // editor window.
            EditCompleted?.Invoke(this, new WatermarkServiceEventArgs { IsWatermarkAssigned = false, Watermark = currentWatermark });
        }
    }
    public interface IPageSettingsConfiguratorService {
        void Configure(XtraPageSettingsBase pageSettings, Window ownerWindow);
    }
    public class PageSettingsConfiguratorService : IPageSettingsConfiguratorService {
        /// <summary>
        /// The body is empty, so the page settings never change, whereas DevExpress's service shows
        /// a page setup dialog to edit them.
        /// </summary>
        public void Configure(XtraPageSettingsBase pageSettings, Window ownerWindow) { }
    }
    public enum PrintingStringId { Error }
    public static class PrintingLocalizer {
        /// <summary>
        /// This gives the enum member's name, such as "Error", instead of DevExpress's localized
        /// text.
        /// </summary>
        public static string GetString(PrintingStringId id) { return id.ToString(); }
    }
    public class KeyShortcut {
        public KeyShortcut(Key key) : this(ModifierKeys.None, key) { }
        public KeyShortcut(ModifierKeys modifiers, Key key) { Modifiers = modifiers; Key = key; }
        public ModifierKeys Modifiers { get; }
        public Key Key { get; }
    }
    public abstract class InputController {
        readonly Dictionary<KeyShortcut, ICommand> shortcuts = new Dictionary<KeyShortcut, ICommand>();
        public IPreviewModel Model { get; set; }
        protected virtual void CreateShortcuts() { }
        protected void AddShortcut(KeyShortcut shortcut, ICommand command) { shortcuts[shortcut] = command; }
    }
    public class PreviewInputController : InputController { }
    public interface IPreviewModel : INotifyPropertyChanged {
        FrameworkElement PageContent { get; }
        object ZoomMode { get; }
        double Zoom { get; set; }
        bool IsLoading { get; }
        bool IsCreating { get; }
        int PageCount { get; }
    }
    public abstract class PreviewModelBase : IPreviewModel {
        bool isLoading;
        public event PropertyChangedEventHandler PropertyChanged;
        public FrameworkElement PageContent { get { return GetPageContent(); } }
        public object ZoomMode { get; set; }
        public double Zoom { get; set; } = 100d;
        public double PageViewWidth { get { return PageContent == null ? 0 : PageContent.Width; } }
        public double PageViewHeight { get { return PageContent == null ? 0 : PageContent.Height; } }
        public bool IsLoading {
            get { return isLoading; }
            set { if(isLoading != value) { isLoading = value; OnIsLoadingChanged(); RaisePropertyChanged(() => IsLoading); } }
        }
        public abstract bool IsCreating { get; protected set; }
        public abstract int PageCount { get; }
        public virtual bool UseSimpleScrolling { get; set; }
        public abstract InputController InputController { get; }
        public virtual ICursorService CursorService { get; set; }
        public virtual IDialogService DialogService { get; set; }
        protected abstract ReadOnlyCollection<double> ZoomValues { get; }
        protected abstract FrameworkElement GetPageContent();
        protected virtual void OnIsLoadingChanged() { }
        protected virtual void ProcessPageContent(FrameworkElement pageContent) { }
        public virtual void HandlePreviewMouseLeftButtonDown(MouseButtonEventArgs e, FrameworkElement source) { }
        public virtual void HandlePreviewMouseLeftButtonUp(MouseButtonEventArgs e, FrameworkElement source) { }
        public virtual void HandlePreviewMouseMove(MouseEventArgs e, FrameworkElement source) { }
        public virtual void HandlePreviewDoubleClick(MouseEventArgs e, FrameworkElement source) { }
        protected void RaisePropertyChanged<T>(Expression<Func<T>> property) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(((MemberExpression)property.Body).Member.Name));
        }
        protected void RaiseOperationError(Exception error, EventHandler<DevExpress.Data.Utils.ServiceModel.FaultEventArgs> handler) {
            if(handler != null) handler(this, new DevExpress.Data.Utils.ServiceModel.FaultEventArgs(error));
            else DialogService?.ShowInformation(error.Message, PrintingLocalizer.GetString(PrintingStringId.Error));
        }
    }
}
namespace DevExpress.XtraPrinting.Native {
    public class XpfWatermark {
        /// <summary>
        /// All three methods are empty in this stub, so nothing is copied, read from or written to
        /// the stream, unlike DevExpress's watermark, which copies and serializes its settings.
        /// </summary>
        public void CopyFrom(XpfWatermark watermark) { }
        public void RestoreFromStream(Stream stream) { }
        public void SaveToStream(Stream stream) { }
    }
}
