/*
 * Moves controls: StartMove names the primary control, its detail path and the grab point on it,
 * and Move applies horizontal and vertical changes.
 */
using DevExpress.Xpf.ReportDesigner.Native;
using System;
using System.Windows;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
	public interface IMoveService {
		event EventHandler<BoundsChangedEventArgs> Moving;
		event EventHandler MoveCompleted;
		bool IsMoving { get; }
		bool IsMoved { get; }
		void StartMove(string primaryControlName, string detailPath, Point startPosOnControl);
		void Move(double horizontalChange, double verticalChange);
		/// <summary>
		/// The flag decides whether the move is committed or discarded.
		/// </summary>
		void EndMove(bool commitChanges);
	}
}
