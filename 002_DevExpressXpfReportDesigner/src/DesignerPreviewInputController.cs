using System.Windows.Input;
using DevExpress.Xpf.Printing;
using DevExpress.XtraReports.UI;

namespace DevExpress.Xpf.ReportDesigner {
	public class DesignerPreviewInputController : PreviewInputController {
		protected override void CreateShortcuts() {
			base.CreateShortcuts();
			// When Model is null or not a ReportDesignerViewModel, the cast yields null and the
			// method returns, leaving only the base shortcuts.
			var vm = Model as ReportDesignerViewModel;
			if (vm == null)
				return;
			// Delete and Escape use the single-key KeyShortcut constructor, so they fire with no
			// modifier.
			AddShortcut(new KeyShortcut(Key.Delete), vm.CommandContainer.GetCommand(ReportDesignerCommand.Delete));
			AddShortcut(new KeyShortcut(ModifierKeys.Control, Key.Left), vm.CommandContainer.GetCommand(ReportDesignerCommand.MoveLeft));
			AddShortcut(new KeyShortcut(ModifierKeys.Control, Key.Right), vm.CommandContainer.GetCommand(ReportDesignerCommand.MoveRight));
			AddShortcut(new KeyShortcut(ModifierKeys.Control, Key.Up), vm.CommandContainer.GetCommand(ReportDesignerCommand.MoveUp));
			AddShortcut(new KeyShortcut(ModifierKeys.Control, Key.Down), vm.CommandContainer.GetCommand(ReportDesignerCommand.MoveDown));
			AddShortcut(new KeyShortcut(ModifierKeys.Shift, Key.Left), vm.CommandContainer.GetCommand(ReportDesignerCommand.SizeLeft));
			AddShortcut(new KeyShortcut(ModifierKeys.Shift, Key.Right), vm.CommandContainer.GetCommand(ReportDesignerCommand.SizeRight));
			AddShortcut(new KeyShortcut(ModifierKeys.Shift, Key.Up), vm.CommandContainer.GetCommand(ReportDesignerCommand.SizeUp));
			AddShortcut(new KeyShortcut(ModifierKeys.Shift, Key.Down), vm.CommandContainer.GetCommand(ReportDesignerCommand.SizeDown));
			AddShortcut(new KeyShortcut(ModifierKeys.Control, Key.B), vm.CommandContainer.GetCommand(ReportDesignerCommand.FontBold));
			AddShortcut(new KeyShortcut(ModifierKeys.Control, Key.I), vm.CommandContainer.GetCommand(ReportDesignerCommand.FontItalic));
			AddShortcut(new KeyShortcut(ModifierKeys.Control, Key.U), vm.CommandContainer.GetCommand(ReportDesignerCommand.FontUnderline));
			AddShortcut(new KeyShortcut(ModifierKeys.Control, Key.L), vm.CommandContainer.GetCommand(ReportDesignerCommand.TextAlignLeft));
			AddShortcut(new KeyShortcut(ModifierKeys.Control, Key.E), vm.CommandContainer.GetCommand(ReportDesignerCommand.TextAlignCenter));
			AddShortcut(new KeyShortcut(ModifierKeys.Control, Key.R), vm.CommandContainer.GetCommand(ReportDesignerCommand.TextAlignRight));
			AddShortcut(new KeyShortcut(ModifierKeys.Control, Key.J), vm.CommandContainer.GetCommand(ReportDesignerCommand.TextAlignJustify));
			AddShortcut(new KeyShortcut(Key.Escape), vm.CommandContainer.GetCommand(ReportDesignerCommand.SelectParent));
			// The flag is fixed to true, so the Save shortcut is added whenever the view model is
			// present.
			bool isSaveShortcutEnabled = true;
			if (isSaveShortcutEnabled)
				AddShortcut(new KeyShortcut(ModifierKeys.Control, Key.S), vm.CommandContainer.GetCommand(ReportDesignerCommand.Save));
		}
	}
}
