/*
 * Supplies the current page content element, with an event that callers can raise on demand to
 * signal it changed.
 */
using System;
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Services {
	public interface IPageContentProvider {
		FrameworkElement PageContent { get; }
		event EventHandler PageContentChanged;
		void RaisePageContentChanged();
	}
}
