/*
 * Locates designer controls by name and detail path, finds their twins and associated controls,
 * lists the controls inside a band, and resolves a point to a HotArea through plain, selection and
 * move hit tests.
 */
using DevExpress.Xpf.ReportDesigner.Native;
using System;
using System.Collections.Generic;
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface IFindControlService {
		FrameworkElement Find(string name, string detailPath);
		IEnumerable<FrameworkElement> FindTwins(FrameworkElement element);
		IEnumerable<FrameworkElement> FindAssociatedControls(FrameworkElement control);
		/// <summary>
		/// Each result is a name and detail path pair rather than the control element itself.
		/// </summary>
		IEnumerable<NameDetailPathPair> FindAllBandInnerControlInfo(FrameworkElement band);
		bool AreControlsAssociated(FrameworkElement first, FrameworkElement second);
		HotArea HitTest(Point pos);
		/// <summary>
		/// Every hit test has an overload whose predicate lets the caller accept or reject HotArea
		/// candidates.
		/// </summary>
		HotArea HitTest(Point pos, Predicate<HotArea> predicate);
		HotArea HitTestSelection(Point pos);
		HotArea HitTestSelection(Point pos, Predicate<HotArea> predicate);
		HotArea HitTestMove(Point pos);
		HotArea HitTestMove(Point pos, Predicate<HotArea> predicate);
		/// <summary>
		/// Gives an element's bounds as a Rect, the same space in which hit test points are given.
		/// </summary>
		Rect GetElementRect(FrameworkElement element);
		void InvalidateHotAreas();
	}
}
