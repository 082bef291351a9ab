/*
 * Turns left-button mouse gestures on field list tree nodes into three drag events (started,
 * moving, dropped), each carrying the mouse arguments, the node's IFieldListNode and the element
 * under the gesture. The node is read from the FieldListNode attached property on that element, so
 * every node element needs it set, or handlers receive null. A private flag holds state between
 * press and release, so drag events fire only while the button is held. Setting ExpandRootNodes to
 * true binds the tree view's root expansion to a CanExpandRootNodes value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using DevExpress.Xpf.Printing.Native;
using DevExpress.Xpf.ReportDesigner.Native;
using DevExpress.Xpf.Utils;

namespace DevExpress.Xpf.ReportDesigner {
	public partial class FieldListControl {
		#region Attached properties

		/// <summary>
		/// Attached so each node element can carry its own field list node; unset elements return
		/// the null default.
		/// </summary>
		public static readonly DependencyProperty FieldListNodeProperty =
			DependencyPropertyManager.RegisterAttached("FieldListNode", typeof(IFieldListNode), typeof(FieldListControl), new PropertyMetadata(null));

		public static IFieldListNode GetFieldListNode(DependencyObject obj) {
			return (IFieldListNode)obj.GetValue(FieldListNodeProperty);
		}

		public static void SetFieldListNode(DependencyObject obj, IFieldListNode value) {
			obj.SetValue(FieldListNodeProperty, value);
		}

		/// <summary>
		/// Only a change to true acts, through OnExpandRootNodesChanged.
		/// </summary>
		public static readonly DependencyProperty ExpandRootNodesProperty =
			DependencyPropertyManager.Register("ExpandRootNodes", typeof(bool), typeof(FieldListControl), new PropertyMetadata(false, OnExpandRootNodesChanged));

		public static readonly DependencyProperty ViewModelProperty =
			DependencyPropertyManager.Register("ViewModel", typeof(FieldListControlViewModel), typeof(FieldListControl), new PropertyMetadata(null));

		public bool ExpandRootNodes {
			get { return (bool)GetValue(ExpandRootNodesProperty); }
			set { SetValue(ExpandRootNodesProperty, value); }
		}

		public FieldListControlViewModel ViewModel {
			get { return (FieldListControlViewModel)GetValue(ViewModelProperty); }
			set { SetValue(ViewModelProperty, value); }
		}
		#endregion

		#region custom events
		public event EventHandler<DragFieldListNodeEventArgs> DragFieldListNodeStarted;
		public event EventHandler<DragFieldListNodeEventArgs> DragFieldListNode;
		public event EventHandler<DragFieldListNodeEventArgs> DropFieldListNode;
		#endregion

		/// <summary>
		/// Set on press and cleared on release; Node_MouseMove reads it to raise drag events only
		/// between the two.
		/// </summary>
		private bool mouseLeftButtonPressed;

		public FieldListControl() {
			InitializeComponent();
		}

		/// <summary>
		/// Turns off the tree view behavior's subscription on the inner tree view.
		/// </summary>
		public void PrepareForClosing() {
			TreeViewBehavior.SetSubscribe(treeView, false);
		}

		private void Node_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			mouseLeftButtonPressed = true;
			// The sender must be a FrameworkElement, otherwise the cast throws before any event is
			// raised.
			var dependencyObject = (FrameworkElement)sender;
			var fieldListNode = GetFieldListNode(dependencyObject);
			RaiseDragFieldListNodeStarted(e, fieldListNode, dependencyObject);
			// Capturing keeps move and release events coming to this element even when the pointer
			// leaves it, so the drop still reaches Node_MouseLeftButtonUp.
			dependencyObject.CaptureMouse();
		}

		private void Node_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
			mouseLeftButtonPressed = false;
			var dependencyObject = (FrameworkElement)sender;
			var fieldListNode = GetFieldListNode(dependencyObject);
			// Drop is raised while capture is still held, and capture is released only afterwards.
			RaiseDropFieldListNode(e, fieldListNode, dependencyObject);
			dependencyObject.ReleaseMouseCapture();
		}

		private void Node_MouseMove(object sender, MouseEventArgs e) {
			if(mouseLeftButtonPressed) {
				var dependencyObject = (FrameworkElement)sender;
				var fieldListNode = GetFieldListNode(dependencyObject);
				RaiseDragFieldListNode(e, fieldListNode, dependencyObject);
			}
		}

		private void RaiseDragFieldListNodeStarted(MouseEventArgs mouseEventArgs, IFieldListNode fieldListNode, FrameworkElement source) {
			// Subscribers may be absent, so each raise checks the event for null and builds new
			// arguments per call.
			if(DragFieldListNodeStarted != null) {
				DragFieldListNodeStarted(this, new DragFieldListNodeEventArgs(mouseEventArgs, fieldListNode, source));
			}
		}

		private void RaiseDragFieldListNode(MouseEventArgs mouseEventArgs, IFieldListNode fieldListNode, FrameworkElement source) {
			if(DragFieldListNode != null)
				DragFieldListNode(this, new DragFieldListNodeEventArgs(mouseEventArgs, fieldListNode, source));
		}

		private void RaiseDropFieldListNode(MouseEventArgs mouseEventArgs, IFieldListNode fieldListNode, FrameworkElement source) {
			if(DropFieldListNode != null) {
				DropFieldListNode(this, new DragFieldListNodeEventArgs(mouseEventArgs, fieldListNode, source));
			}
		}

		private static void OnExpandRootNodesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			FieldListControl fieldListControl = (FieldListControl)d;
			// Setting false leaves any earlier binding in place; the binding path resolves against
			// the tree view's data context.
			if((bool)e.NewValue) {
				BindingOperations.SetBinding(fieldListControl.treeView, TreeViewBehavior.ExpandRootNodeProperty,
					new Binding("CanExpandRootNodes"));
			}
		}
	}
}
