/*
 * Single-method contract that receives a page content element to decorate.
 */
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Services {
	public interface IPageContentDecorator {
		void Decorate(FrameworkElement pageContent);
	}
}
