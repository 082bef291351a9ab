/*
 * Builds and holds the report designer's commands, each a delegate command keyed by a
 * ReportDesignerCommand value, whose execute and can-execute logic act on the current selection
 * through services resolved from the DesignServices container on each access. The constructor
 * fills the command table; event subscriptions are made only in Initialize, after which selection,
 * page-content, text-edit and change events all re-raise CanExecuteChanged and IsToggledChanged
 * across the table. Layout, border, font and alignment commands read the selected controls through
 * the selection and find-control services, queue edits on the change service and then commit them
 * as one batch. Two shared flags track unsaved changes and page content that has not yet caught up
 * with the latest change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
using DevExpress.Utils.IoC;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Printing;
using DevExpress.Xpf.Printing.Native;
using DevExpress.Xpf.ReportDesigner.Native;
using DevExpress.Xpf.ReportDesigner.Services;
using DevExpress.Xpf.ReportDesigner.Services.Native;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using FontStyle = System.Drawing.FontStyle;
using TextAlignment = System.Windows.TextAlignment;
using IDialogService = DevExpress.Xpf.Printing.IDialogService;

namespace DevExpress.Xpf.ReportDesigner {
    /// <summary>
    /// Commands are created in the constructor, so lookups by enum value or by string work before
    /// Initialize is called, but their enabled and toggled states are only pushed to the UI once
    /// Initialize has hooked the service events.
    /// </summary>
    public class ReportDesignerCommandContainer {
        /// <summary>
        /// Step of one move nudge: MoveLeft shifts each selected control by (-1, 0) and MoveDown by
        /// (0, 1).
        /// </summary>
        const double moveMinChange = 1.0;
        /// <summary>
        /// Step of one resize nudge, passed as the width or height delta: SizeLeft passes width -1,
        /// SizeDown passes height +1, and the other delta stays 0.
        /// </summary>
        const double sizeMinChange = 1.0;

        /// <summary>
        /// Filled once in CreateCommands; Dictionary.Add would throw if a key were registered
        /// twice. Toggle commands are stored here too, typed as their DelegateCommand base, and are
        /// told apart by a type test when toggled state is raised.
        /// </summary>
        readonly Dictionary<ReportDesignerCommand, DelegateCommand<object>> designerCommands = new Dictionary<ReportDesignerCommand, DelegateCommand<object>>();

        /// <summary>
        /// Every helper property below resolves its service from this container on each read; no
        /// service instance is cached in this class.
        /// </summary>
        public IntegrityContainer DesignServices { get; private set; }

        ISelectionService SelectionService { get { return DesignServices.Resolve<ISelectionService>(); } }
        ITextEditService TextEditService { get { return DesignServices.Resolve<ITextEditService>(); } }
        IChangeService ChangeService { get { return DesignServices.Resolve<IChangeService>(); } }
        IPageContentProvider PageContentProvider { get { return DesignServices.Resolve<IPageContentProvider>(); } }
        IFindControlService FindControlService { get { return DesignServices.Resolve<IFindControlService>(); } }
        /// <summary>
        /// Read through the provider each time, so it follows PageContentChanged without extra
        /// bookkeeping here.
        /// </summary>
        FrameworkElement PageContent { get { return PageContentProvider.PageContent; } }
        IResizeService ResizeService { get { return DesignServices.Resolve<IResizeService>(); } }
        IMoveService MoveService { get { return DesignServices.Resolve<IMoveService>(); } }

        /// <summary>
        /// Set by the ChangeService.Changed handler and cleared by Save and DiscardChanges; CanSave
        /// and CanDiscardChanges return it directly.
        /// </summary>
        bool changed = false;
        /// <summary>
        /// True from a committed change until the next PageContentChanged event; while true,
        /// CanEditTextCore returns false, so text formatting commands stay disabled until new page
        /// content arrives.
        /// </summary>
        bool isPageContentOld = false;
        /// <summary>
        /// Guards Initialize so that repeated calls do not attach the event handlers a second time.
        /// </summary>
        bool initialized = false;

        #region Commands access
        /// <summary>
        /// String lookup for bindings: the id is parsed with Enum.TryParse, so it must be a
        /// ReportDesignerCommand name such as "Delete" or "MoveLeft", matched case-sensitively.
        /// Null or empty ids and unparseable names throw ArgumentException with a localized
        /// message. A numeric string also parses; if that value has no entry in the table, the
        /// dictionary throws KeyNotFoundException instead.
        /// </summary>
        public DelegateCommand<object> this[string id] {
            get {
                if(string.IsNullOrEmpty(id))
                    throw new ArgumentException(ReportDesignerLocalizer.GetString(ReportDesignerStringId.CommandContainer_Indexer_EmptyOrNullId));
                ReportDesignerCommand designerCommand;
                if(Enum.TryParse(id, out designerCommand))
                    return designerCommands[designerCommand];
                throw new ArgumentException(ReportDesignerLocalizer.GetString(ReportDesignerStringId.CommandContainer_Indexer_InvalidId));
            }
        }
        #endregion

        /// <summary>
        /// Only stores the container and builds the command table; no service is resolved here,
        /// because every delegate resolves its services lazily when executed or queried.
        /// </summary>
        public ReportDesignerCommandContainer(IntegrityContainer designServices) {
            Guard.ArgumentNotNull(designServices, "designServices");

            DesignServices = designServices;

            CreateCommands();
        }

        /// <summary>
        /// Virtual and idempotent: the first call hooks five service events, later calls return at
        /// once. Each handler re-queries every command, so changing the selection, the page
        /// content, the text edit state or the report updates all bound buttons together.
        /// </summary>
        public virtual void Initialize() {
            if(initialized)
                return;

            SelectionService.SelectionChanged += (s, e) => RaiseAllCommandsChanged();
            // New page content means the layout reflects the latest change again, so the stale
            // flag is cleared before the commands re-query.
            PageContentProvider.PageContentChanged += (s, e) => { isPageContentOld = false; RaiseAllCommandsChanged(); };
            TextEditService.TextEditStarted += (s, e) => RaiseAllCommandsChanged();
            TextEditService.TextEditCompleted += (s, e) => RaiseAllCommandsChanged();
            // A change marks the report dirty for Save and DiscardChanges and marks the page
            // content stale, which disables text commands until PageContentChanged clears the
            // flag.
            ChangeService.Changed += (s, e) => {
                changed = true;
                isPageContentOld = true;
                RaiseAllCommandsChanged();
            };

            initialized = true;
        }
        /// <summary>
        /// Throws KeyNotFoundException for an enum value that CreateCommands did not register.
        /// </summary>
        public DelegateCommand<object> GetCommand(ReportDesignerCommand command) {
            return designerCommands[command];
        }

        #region Raise CanExecute
        /// <summary>
        /// Re-query order is CanExecute for every command first, then IsToggled for the toggle
        /// commands, so bound UI refreshes enabled and checked state in one call.
        /// </summary>
        public void RaiseAllCommandsChanged() {
            RaiseAllCommandsCanExecuteChanged();
            RaiseAllToggleCommandIsToggledChanged();
        }
        void RaiseAllCommandsCanExecuteChanged() {
            foreach(var command in designerCommands.Values)
                command.RaiseCanExecuteChanged();
        }
        /// <summary>
        /// Only ToggleCommand entries (font styles and text alignment) carry a toggled state; plain
        /// delegate commands are skipped by the type test.
        /// </summary>
        void RaiseAllToggleCommandIsToggledChanged() {
            foreach(var command in designerCommands.Values)
                if(command is ToggleCommand<object>)
                    ((ToggleCommand<object>)command).RaiseIsToggledChanged();
        }
        #endregion
        #region Create commands
        /// <summary>
        /// Registers one entry per command used by the designer. Most can-execute delegates are
        /// wrapped in CanExecuteCommand, which adds a shared check that the view model is not
        /// loading; the border commands pass CanChangeBorders directly and so skip that check.
        /// </summary>
        void CreateCommands() {
            designerCommands.Add(ReportDesignerCommand.Delete, DelegateCommandFactory.Create<object>(Delete, x => CanExecuteCommand(CanDelete, x)));

            // The four move commands share the Moveable rule and the single-control minimum,
            // differing only in the signed delta handed to MoveCore.
            designerCommands.Add(ReportDesignerCommand.MoveLeft, DelegateCommandFactory.Create<object>(
                p => MoveCore(-moveMinChange, 0),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable))));
            designerCommands.Add(ReportDesignerCommand.MoveRight, DelegateCommandFactory.Create<object>(
                p => MoveCore(moveMinChange, 0),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable))));
            designerCommands.Add(ReportDesignerCommand.MoveUp, DelegateCommandFactory.Create<object>(
                p => MoveCore(0, -moveMinChange),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable))));
            designerCommands.Add(ReportDesignerCommand.MoveDown, DelegateCommandFactory.Create<object>(
                p => MoveCore(0, moveMinChange),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable))));

            // Each resize direction checks its own sizing flag, so a control whose rules include
            // only RightSizeable enables SizeRight but not SizeLeft.
            designerCommands.Add(ReportDesignerCommand.SizeLeft, DelegateCommandFactory.Create<object>(
                p => SizeCore(-sizeMinChange, 0),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.LeftSizeable))));
            designerCommands.Add(ReportDesignerCommand.SizeRight, DelegateCommandFactory.Create<object>(
                p => SizeCore(sizeMinChange, 0),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.RightSizeable))));
            designerCommands.Add(ReportDesignerCommand.SizeUp, DelegateCommandFactory.Create<object>(
                p => SizeCore(0, -sizeMinChange),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.TopSizeable))));
            designerCommands.Add(ReportDesignerCommand.SizeDown, DelegateCommandFactory.Create<object>(
                p => SizeCore(0, sizeMinChange),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.BottomSizeable))));

            // The colour, font family and font size entries have a null execute delegate and serve
            // as enablement sources. BackColor checks CanEditTextCore, which still allows controls
            // in ForceCRLF text mode, while the others use the stricter CanEditText.
            designerCommands.Add(ReportDesignerCommand.BackColor, DelegateCommandFactory.Create<object>(null, p => CanExecuteCommand(() => CanEditTextCore())));
            designerCommands.Add(ReportDesignerCommand.ForeColor, DelegateCommandFactory.Create<object>(null, p => CanExecuteCommand(() => CanEditText())));
            designerCommands.Add(ReportDesignerCommand.FontFamilyName, DelegateCommandFactory.Create<object>(null, p => CanExecuteCommand(() => CanEditText())));
            designerCommands.Add(ReportDesignerCommand.FontSize, DelegateCommandFactory.Create<object>(null, p => CanExecuteCommand(() => CanEditText())));
            // Toggle commands take a third delegate reporting the checked state; the execute
            // method asks that same delegate and applies the style when it says untoggled, removes
            // it otherwise.
            designerCommands.Add(ReportDesignerCommand.FontBold, new ToggleCommand<object>(FontBold, p => CanExecuteCommand(() => CanEditText()), IsFontBoldToggled));
            designerCommands.Add(ReportDesignerCommand.FontItalic, new ToggleCommand<object>(FontItalic, p => CanExecuteCommand(() => CanEditText()), IsFontItalicToggled));
            designerCommands.Add(ReportDesignerCommand.FontUnderline, new ToggleCommand<object>(FontUnderline, p => CanExecuteCommand(() => CanEditText()), IsFontUnderlineToggled));
            // IsTextAlignToggledCore compares one alignment value against one target, so at most
            // one of these four alignment toggles reports checked at a time.
            designerCommands.Add(ReportDesignerCommand.TextAlignLeft, new ToggleCommand<object>(p => TextAlignCore(TextAlignment.Left), p => CanExecuteCommand(() => CanEditText()), () => IsTextAlignToggledCore(TextAlignment.Left)));
            designerCommands.Add(ReportDesignerCommand.TextAlignCenter, new ToggleCommand<object>(p => TextAlignCore(TextAlignment.Center), p => CanExecuteCommand(() => CanEditText()), () => IsTextAlignToggledCore(TextAlignment.Center)));
            designerCommands.Add(ReportDesignerCommand.TextAlignRight, new ToggleCommand<object>(p => TextAlignCore(TextAlignment.Right), p => CanExecuteCommand(() => CanEditText()), () => IsTextAlignToggledCore(TextAlignment.Right)));
            designerCommands.Add(ReportDesignerCommand.TextAlignJustify, new ToggleCommand<object>(p => TextAlignCore(TextAlignment.Justify), p => CanExecuteCommand(() => CanEditText()), () => IsTextAlignToggledCore(TextAlignment.Justify)));

            // Multi-control alignment passes true for needMultipleSelection, so it enables with
            // two or more selected controls; ExecuteCommandActionCore passes the first selected
            // name separately from the rest.
            designerCommands.Add(ReportDesignerCommand.AlignLeft, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.AlignLeft),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable, true))));
            designerCommands.Add(ReportDesignerCommand.AlignRight, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.AlignRight),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable, true))));
            designerCommands.Add(ReportDesignerCommand.AlignTop, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.AlignTop),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable, true))));
            designerCommands.Add(ReportDesignerCommand.AlignBottom, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.AlignBottom),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable, true))));

            designerCommands.Add(ReportDesignerCommand.AlignHorizontalCenter, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.AlignHorizontalCenter),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable, true))));
            designerCommands.Add(ReportDesignerCommand.AlignVerticalCenter, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.AlignVerticalCenter),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable, true))));

            // Size-matching commands need two or more selected controls, and each found control's
            // rules must share at least one bit with AllSizeable.
            designerCommands.Add(ReportDesignerCommand.LayoutSameWidth, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.LayoutSameWidth),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.AllSizeable, true))));
            designerCommands.Add(ReportDesignerCommand.LayoutSameHeight, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.LayoutSameHeight),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.AllSizeable, true))));
            designerCommands.Add(ReportDesignerCommand.LayoutSameSize, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.LayoutSameSize),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.AllSizeable, true))));
            designerCommands.Add(ReportDesignerCommand.LayoutEqualSpacingHorizontally, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.AlignEqualSpacingHorizontally),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable, true))));
            designerCommands.Add(ReportDesignerCommand.LayoutIncreaseHorizontalSpacing, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.IncreaseHorizontalSpacing),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable, true))));
            designerCommands.Add(ReportDesignerCommand.LayoutDecreaseHorizontalSpacing, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.DecreaseHorizontalSpacing),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable, true))));
            designerCommands.Add(ReportDesignerCommand.LayoutRemoveHorizontalSpacing, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.RemoveHorizontalSpacing),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable, true))));
            designerCommands.Add(ReportDesignerCommand.LayoutEqualSpacingVertically, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.AlignEqualSpacingVertically),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable, true))));
            designerCommands.Add(ReportDesignerCommand.LayoutIncreaseVerticalSpacing, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.IncreaseVerticalSpacing),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable, true))));
            designerCommands.Add(ReportDesignerCommand.LayoutDecreaseVerticalSpacing, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.DecreaseVerticalSpacing),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable, true))));
            designerCommands.Add(ReportDesignerCommand.LayoutRemoveVerticalSpacing, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.RemoveVerticalSpacing),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable, true))));

            // Centering works on a single control too, so the default minimum of one selected item
            // applies, unlike the alignment and spacing commands above.
            designerCommands.Add(ReportDesignerCommand.LayoutCenterHorizontally, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.LayoutCenterHorizontally),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable))));
            designerCommands.Add(ReportDesignerCommand.LayoutCenterVertically, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.LayoutCenterVertically),
                p => CanExecuteCommand(() => CanLayoutCore(ControlLayoutRules.Moveable))));

            // Both z-order commands share CanChangeControlZOrder through their virtual wrappers,
            // so a subclass can override each separately.
            designerCommands.Add(ReportDesignerCommand.BringToFront, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.BringToFront),
                p => CanExecuteCommand(CanBringToFront, p)));
            designerCommands.Add(ReportDesignerCommand.SendToBack, DelegateCommandFactory.Create<object>(p => ExecuteCommandActionCore(ChangeService.SendToBack),
                p => CanExecuteCommand(CanSendToBack, p)));

            // Watermark and page setup both need a report that is not being created and has at
            // least one page.
            designerCommands.Add(ReportDesignerCommand.EditWatermark, DelegateCommandFactory.Create<object>(EditWatermark, p => CanExecuteCommand(CanEditWatermark, p)));
            designerCommands.Add(ReportDesignerCommand.PageSetup, DelegateCommandFactory.Create<object>(PageSetup, p => CanExecuteCommand(CanPageSetup, p)));

            designerCommands.Add(ReportDesignerCommand.Save, DelegateCommandFactory.Create<object>(Save, p => CanExecuteCommand(CanSave, p)));
            designerCommands.Add(ReportDesignerCommand.DiscardChanges, DelegateCommandFactory.Create<object>(DiscardChanges, p => CanExecuteCommand(CanDiscardChanges, p)));

            designerCommands.Add(ReportDesignerCommand.LaunchWizard, DelegateCommandFactory.Create<object>(LaunchWizard, p => CanExecuteCommand(CanLaunchWizard, p)));

            designerCommands.Add(ReportDesignerCommand.SelectParent, DelegateCommandFactory.Create<object>(SelectParent, p => CanExecuteCommand(CanSelectParent, p)));

            // The border commands pass CanChangeBorders itself as the can-execute delegate, so
            // unlike the other entries they are not disabled while the view model is loading.
            designerCommands.Add(ReportDesignerCommand.BordersNone, DelegateCommandFactory.Create<object>(
                p => ChangeBorders(BorderSide.None),
                CanChangeBorders));
            designerCommands.Add(ReportDesignerCommand.BordersAll, DelegateCommandFactory.Create<object>(
                p => ChangeBorders(BorderSide.All), 
                CanChangeBorders));
            designerCommands.Add(ReportDesignerCommand.BordersBottom, DelegateCommandFactory.Create<object>(
                p => ChangeBorders(BorderSide.Bottom),
                CanChangeBorders));
            designerCommands.Add(ReportDesignerCommand.BordersLeft, DelegateCommandFactory.Create<object>(
                p => ChangeBorders(BorderSide.Left),
                CanChangeBorders));
            designerCommands.Add(ReportDesignerCommand.BordersRight, DelegateCommandFactory.Create<object>(
                p => ChangeBorders(BorderSide.Right),
                CanChangeBorders));
            designerCommands.Add(ReportDesignerCommand.BordersTop, DelegateCommandFactory.Create<object>(
                p => ChangeBorders(BorderSide.Top),
                CanChangeBorders));
        }

        /// <summary>
        /// Queues the given border side set for each selected control by name, then commits once,
        /// so a multi-selection changes in a single commit.
        /// </summary>
        void ChangeBorders(BorderSide borderSide) {
            var selectedItems = SelectionService.GetRealSelectionControls();
            foreach(var item in selectedItems) {
                ChangeService.ChangeBorders(item.Name, borderSide);
            }
            ChangeService.CommitChanges();
        }

        /// <summary>
        /// Disabled with no selection or during an active text edit, resize or move. Then each
        /// selected item must resolve to a control that is not a band; a band or an item that
        /// cannot be found returns false at once. Example: a label plus a band gives false, two
        /// labels give true.
        /// </summary>
        bool CanChangeBorders(object parameter) {
            if(SelectionService.SelectionCount == 0
                || TextEditService.IsEditing ||
                ResizeService.IsResizing ||
                MoveService.IsMoving)
                return false;

            var selectedItems = SelectionService.GetRealSelectionControls();

            foreach(var item in selectedItems) {
                var control = FindControlService.Find(item.Name, item.DetailPath);
                if(control != null) {
                    var type = control.GetBrickOwnerType();
                    // A found non-band control continues the loop; falling through to return false
                    // covers both a band and an unresolved item.
                    if(type != BrickOwnerType.Band)
                        continue;
                }
                return false;
            }
            return true;
        }
        #endregion

        #region  Can execute logic
        /// <summary>
        /// The loading check runs first and short-circuits, so the concrete delegate is not
        /// evaluated while the view model is loading.
        /// </summary>
        protected bool CanExecuteCommand(Func<object, bool> concreteCanExecuteDelegate, object parameter) {
            return CanExecuteCommand() && concreteCanExecuteDelegate(parameter);
        }
        protected bool CanExecuteCommand(Func<bool> concreteCanExecuteDelegate) {
            return CanExecuteCommand() && concreteCanExecuteDelegate();
        }
        /// <summary>
        /// Resolves the view model on each query; IsLoading true disables every command routed
        /// through the CanExecuteCommand overloads.
        /// </summary>
        bool CanExecuteCommand() {
            var reportDesignerViewModel = DesignServices.Resolve<ReportDesignerViewModel>();
            return !reportDesignerViewModel.IsLoading;
        }
        #endregion

        #region  Delete
        /// <summary>
        /// Queues a delete by name for each selected control, resets the selection, and only then
        /// commits the whole batch once.
        /// </summary>
        protected virtual void Delete(object parameter) {
            var selectedItems = SelectionService.GetRealSelectionControls();
            foreach(var item in selectedItems) {
                ChangeService.Delete(item.Name);
            }
            SelectionService.ResetSelection();
            ChangeService.CommitChanges();
        }
        /// <summary>
        /// Needs at least one found control and no found band; unresolved items are ignored rather
        /// than blocking. Examples: an unresolved item plus a label gives true, a label plus a band
        /// gives false, and only unresolved items give false.
        /// </summary>
        protected virtual bool CanDelete(object parameter) {
            if(SelectionService.SelectionCount == 0
                || TextEditService.IsEditing ||
                ResizeService.IsResizing ||
                MoveService.IsMoving)
                return false;

            var selectedItems = SelectionService.GetRealSelectionControls();

            var result = false;
            foreach(var item in selectedItems) {
                var control = FindControlService.Find(item.Name, item.DetailPath);
                if(control != null) {
                    result = true;
                    var type = control.GetBrickOwnerType();
                    if(type == BrickOwnerType.Band) {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }
        #endregion
        #region  Move & Resize
        /// <summary>
        /// Shifts each selected control by the same delta and commits once, so a multi-selection
        /// moves as a group by one step.
        /// </summary>
        void MoveCore(double xChange, double yChange) {
            var selectedItems = SelectionService.GetRealSelectionControls();
            foreach(var item in selectedItems) {
                ChangeService.Shift(item.Name, xChange, yChange);
            }
            ChangeService.CommitChanges();
        }
        /// <summary>
        /// Needs at least one selected item, or two with needMultipleSelection, and no active text
        /// edit. The real selection must have exactly SelectionCount entries, otherwise it is
        /// disabled. Among found controls each rule set must share a bit with layoutRule;
        /// unresolved items are skipped but at least one must be found. Example: asking Moveable
        /// with a moveable label and a non-moveable control selected gives false.
        /// </summary>
        bool CanLayoutCore(ControlLayoutRules layoutRule, bool needMultipleSelection = false) {
            int minimumSelectionCount = needMultipleSelection ? 2 : 1;
            if(SelectionService.SelectionCount < minimumSelectionCount || TextEditService.IsEditing)
                return false;

            var selectedItems = SelectionService.GetRealSelectionControls();
            if(SelectionService.SelectionCount != selectedItems.Count)
                return false;

            bool result = false;
            foreach(var item in selectedItems) {
                var control = FindControlService.Find(item.Name, item.DetailPath);
                if(control != null) {
                    result = true;
                    var rule = control.GetControlLayoutRules();
                    // Any overlap passes, so for a combined flag such as AllSizeable a single
                    // matching bit is enough.
                    if((rule & layoutRule) == 0) {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Passes 0 for the two leading arguments and the width or height delta last; SizeLeft
        /// sends width -1 and SizeRight +1, each followed by one commit.
        /// </summary>
        void SizeCore(double widthChange, double heightChange) {
            var selectedItems = SelectionService.GetRealSelectionControls();
            foreach(var item in selectedItems) {
                ChangeService.Resize(item.Name, 0, 0, widthChange, heightChange);
            }
            ChangeService.CommitChanges();
        }
        #endregion

        #region Font commands
        /// <summary>
        /// Adds or removes one font style flag. During a text edit only the editor's live property
        /// changes through applyInEditingModeAction, and nothing is committed. Otherwise the work
        /// is deferred with OnLoadedScheduler until PageContent is loaded. Adding ORs the flag in,
        /// e.g. Italic | Bold gives Bold|Italic; removing masks it out, e.g. (Bold|Italic) &amp;
        /// ~Bold gives Italic.
        /// </summary>
        void FontStyleCore(FontStyle fontStyle, bool shouldApplyFontStyle, Func<FontStyle, bool> isControlFontStyleSame, Action<bool> applyInEditingModeAction) {
            if(TextEditService.IsEditing) {
                applyInEditingModeAction(shouldApplyFontStyle);
                return;
            }

            Action onLoadedAction = () => {
                var selectedItems = SelectionService.GetRealSelectionControls();
                var items = new List<NameDetailPathPair>(selectedItems);
                // A lone selected band stands for its inner controls, so styling a band restyles
                // everything in it; with more than one item, bands are not expanded and are
                // processed like other controls.
                if(selectedItems.Count == 1) {
                    var element = FindControlService.Find(selectedItems.First().Name, selectedItems.First().DetailPath);
                    if(element != null) {
                        var type = element.GetBrickOwnerType();
                        if(type == BrickOwnerType.Band) {
                            items.Clear();
                            items.AddRange(FindControlService.FindAllBandInnerControlInfo(element));
                        }
                    }
                }

                foreach(var item in items) {
                    FrameworkElement control = FindControlService.Find(item.Name, item.DetailPath);
                    // ForceCRLF controls are left untouched by font commands, in line with
                    // CanEditText disabling text commands for them.
                    if(control != null && control.GetTextEditMode() != TextEditMode.ForceCRLF) {
                        var initialFontStyle = control.GetFontStyle();
                        if(shouldApplyFontStyle) {
                            // Controls that already carry the style are skipped so no redundant
                            // change is queued.
                            if(!isControlFontStyleSame(initialFontStyle))
                                ChangeService.ChangeFontStyle(item.Name, initialFontStyle | fontStyle);
                        } else {
                            ChangeService.ChangeFontStyle(item.Name, initialFontStyle & ~fontStyle);
                        }
                    }
                }
                ChangeService.CommitChanges();
            };

            new OnLoadedScheduler().Schedule(onLoadedAction, PageContent);
        }
        /// <summary>
        /// Returns false until PageContent is really loaded. While editing, it asks the editor
        /// through the supplied delegate. Otherwise, after the same band expansion as
        /// FontStyleCore, it is true when at least one eligible control is found and each found
        /// eligible control has the flag. Example: one bold and one plain label give false, so
        /// FontBold then makes both bold.
        /// </summary>
        bool IsFontStyleToggledCore(FontStyle fontStyle, Func<bool> isFontStyleAppliedInEditingMode) {
            if(PageContent == null || !OnLoadedScheduler.IsReallyLoaded(PageContent))
                return false;

            if(TextEditService.IsEditing)
                return isFontStyleAppliedInEditingMode();

            bool result = false;

            var selectedItems = SelectionService.GetRealSelectionControls();
            var items = new List<NameDetailPathPair>(selectedItems);
            if(selectedItems.Count == 1) {
                var element = FindControlService.Find(selectedItems.First().Name, selectedItems.First().DetailPath);
                if(element != null) {
                    var type = element.GetBrickOwnerType();
                    if(type == BrickOwnerType.Band) {
                        items.Clear();
                        items.AddRange(FindControlService.FindAllBandInnerControlInfo(element));
                    }
                }
            }

            foreach(var item in items) {
                FrameworkElement control = FindControlService.Find(item.Name, item.DetailPath);
                if(control != null && control.GetTextEditMode() != TextEditMode.ForceCRLF) {
                    result = true;
                    var currentFontStyle = control.GetFontStyle();
                    // Tests only the requested bit, so a Bold|Italic control counts as bold.
                    if((currentFontStyle & fontStyle) == 0) {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Mixed or unstyled selections become bold and a fully bold selection loses bold; in edit
        /// mode the editor's FontWeight is set to Bold or Normal instead.
        /// </summary>
        protected virtual void FontBold(object parameter) {
            FontStyleCore(FontStyle.Bold, !IsFontBoldToggled(),
                controlFontStyle => controlFontStyle.IsBold(),
                shouldApplyBoldFontStyle => {
                    var fontWeight = shouldApplyBoldFontStyle ? FontWeights.Bold : FontWeights.Normal;
                    TextEditService.SetPropertyValue(Control.FontWeightProperty, fontWeight);
                });
        }
        bool IsFontBoldToggled() {
            return IsFontStyleToggledCore(FontStyle.Bold,
                () => (FontWeight)TextEditService.GetPropertyValue(Control.FontWeightProperty) == FontWeights.Bold);
        }
        /// <summary>
        /// Same flow as FontBold with the italic flag; in edit mode the editor's FontStyle switches
        /// between Italic and Normal.
        /// </summary>
        protected virtual void FontItalic(object parameter) {
            FontStyleCore(FontStyle.Italic, !IsFontItalicToggled(),
                controlFontStyle => controlFontStyle.IsItalic(),
                shouldApplyItalicFontStyle => {
                    var fontStyle = shouldApplyItalicFontStyle ? FontStyles.Italic : FontStyles.Normal;
                    TextEditService.SetPropertyValue(Control.FontStyleProperty, fontStyle);
                });
        }
        bool IsFontItalicToggled() {
            return IsFontStyleToggledCore(FontStyle.Italic,
                () => (System.Windows.FontStyle)TextEditService.GetPropertyValue(Control.FontStyleProperty) == FontStyles.Italic);
        }
        protected virtual void FontUnderline(object parameter) {
            FontStyleCore(FontStyle.Underline, !IsFontUnderlineToggled(),
                controlFontStyle => controlFontStyle.IsUnderline(),
                shouldApplyUnderlineFontStyle => {
                    // Underline off is expressed as null decorations rather than an empty
                    // collection.
                    var textDecorations = shouldApplyUnderlineFontStyle ? TextDecorations.Underline : null;
                    TextEditService.SetPropertyValue(TextEdit.TextDecorationsProperty, textDecorations);
                });
        }
        bool IsFontUnderlineToggled() {
            return IsFontStyleToggledCore(FontStyle.Underline,
                () => (TextDecorationCollection)TextEditService.GetPropertyValue(TextEdit.TextDecorationsProperty) ==
                            TextDecorations.Underline);
        }
        #endregion

        #region CanEditText

        /// <summary>
        /// Base enablement for text formatting: needs a selection, page content that is not stale
        /// and is really loaded. A single selected band with no inner controls, or any DetailReport
        /// in the selection, disables it.
        /// </summary>
        bool CanEditTextCore() {
            if(SelectionService.SelectionCount == 0 || isPageContentOld || !OnLoadedScheduler.IsReallyLoaded(PageContent))
                return false;

            // && binds tighter than ||, so this reads as (a band selected and exactly one real
            // item and that band empty) or a DetailReport selected. With one item that is a band,
            // IsSelectedBandEmpty's precondition holds and it does not throw.
            if(IsControlSelected(BrickOwnerType.Band) && SelectionService.GetRealSelectionControls().Count == 1 && IsSelectedBandEmpty() ||
              IsControlSelected(BrickOwnerType.DetailReport))
                return false;

            return true;
        }
        /// <summary>
        /// Builds on CanEditTextCore: with a band in the selection it is enabled outright;
        /// otherwise at least one found control is needed and none may use ForceCRLF text mode.
        /// </summary>
        bool CanEditText() {
            if(!CanEditTextCore())
                return false;

            if(IsControlSelected(BrickOwnerType.Band))
                return true;

            var selectedItems = SelectionService.GetRealSelectionControls();
            var result = false;
            foreach(var item in selectedItems) {
                FrameworkElement foundControl = FindControlService.Find(item.Name, item.DetailPath);
                if(foundControl != null) {
                    result = true;
                    if(foundControl.GetTextEditMode() == TextEditMode.ForceCRLF) {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// True when at least one selected item resolves to a control of the given owner type;
        /// unresolved items are ignored.
        /// </summary>
        bool IsControlSelected(BrickOwnerType controlType) {
            var selectedItems = SelectionService.GetRealSelectionControls();
            foreach(var item in selectedItems) {
                FrameworkElement control = FindControlService.Find(item.Name, item.DetailPath);
                if(control != null) {
                    var type = control.GetBrickOwnerType();
                    if(type == controlType)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Precondition is exactly one real selected item that is a band, otherwise
        /// InvalidOperationException; an item that cannot be resolved counts as not empty.
        /// </summary>
        bool IsSelectedBandEmpty() {
            var selectedItems = SelectionService.GetRealSelectionControls();
            if(selectedItems.Count != 1)
                throw new InvalidOperationException("band");

            var element = FindControlService.Find(selectedItems.First().Name, selectedItems.First().DetailPath);
            if(element != null) {
                var type = element.GetBrickOwnerType();
                if(type != BrickOwnerType.Band)
                    throw new InvalidOperationException("band");

                var bandInnerControls = FindControlService.FindAllBandInnerControlInfo(element);
                // An empty enumeration of inner controls means the band holds nothing to format.
                if(bandInnerControls.Count() == 0)
                    return true;
            }
            return false;
        }
        #endregion

        #region Align
        /// <summary>
        /// While editing, maps the editor's horizontal content alignment to TextAlignment and
        /// compares. Otherwise, after band expansion, the first found non-ForceCRLF control decides
        /// alone and later ones are not consulted. Example: a left-aligned label followed by a
        /// centred one makes TextAlignLeft report toggled.
        /// </summary>
        bool IsTextAlignToggledCore(TextAlignment targetTextAlignment) {
            if(SelectionService.SelectionCount == 0)
                return false;

            if(TextEditService.IsEditing) {
                var horizontalAlignment = (HorizontalAlignment)TextEditService.GetPropertyValue(Control.HorizontalContentAlignmentProperty);
                var textAlignment = horizontalAlignment.MapHorizontalAlignmentToTextAlignment();
                return textAlignment == targetTextAlignment;
            }

            var selectedItems = SelectionService.GetRealSelectionControls();
            var items = new List<NameDetailPathPair>(selectedItems);
            if(selectedItems.Count == 1) {
                var element = FindControlService.Find(selectedItems.First().Name, selectedItems.First().DetailPath);
                if(element != null) {
                    var type = element.GetBrickOwnerType();
                    if(type == BrickOwnerType.Band) {
                        items.Clear();
                        items.AddRange(FindControlService.FindAllBandInnerControlInfo(element));
                    }
                }
            }

            foreach(var item in items) {
                FrameworkElement control = FindControlService.Find(item.Name, item.DetailPath);
                if(control != null && control.GetTextEditMode() != TextEditMode.ForceCRLF)
                    return control.GetTextAlignment() == targetTextAlignment;
            }
            return false;
        }

        /// <summary>
        /// In edit mode only the editor's HorizontalContentAlignment is set and nothing is
        /// committed. Otherwise each eligible control whose alignment differs gets a
        /// printing-alignment change, and one commit closes the batch. Unlike FontStyleCore this
        /// runs immediately rather than through OnLoadedScheduler.
        /// </summary>
        void TextAlignCore(TextAlignment newTextAlignment) {
            if(TextEditService.IsEditing) {
                var horizontalAlignment = newTextAlignment.MapTextAlignmentToHorizontalAlignment();
                TextEditService.SetPropertyValue(Control.HorizontalContentAlignmentProperty, horizontalAlignment);
                return;
            }

            var selectedItems = SelectionService.GetRealSelectionControls();
            var items = new List<NameDetailPathPair>(selectedItems);
            if(selectedItems.Count == 1) {
                var element = FindControlService.Find(selectedItems.First().Name, selectedItems.First().DetailPath);
                if(element != null) {
                    var type = element.GetBrickOwnerType();
                    if(type == BrickOwnerType.Band) {
                        items.Clear();
                        items.AddRange(FindControlService.FindAllBandInnerControlInfo(element));
                    }
                }
            }

            foreach(var item in items) {
                FrameworkElement control = FindControlService.Find(item.Name, item.DetailPath);
                if(control != null && control.GetTextEditMode() != TextEditMode.ForceCRLF) {
                    var initialTextAlignment = control.GetTextAlignment();
                    if(initialTextAlignment != newTextAlignment)
                        ChangeService.ChangeTextAlignment(item.Name, newTextAlignment.MapTextAlignmentToPrintingTextAlignment());
                }
            }
            ChangeService.CommitChanges();
        }
        #endregion
        /// <summary>
        /// Deferred until PageContent is loaded. The first real selected item is passed as the
        /// primary name and the rest as the secondary array: selection [A, B, C] calls the action
        /// with "A" and ["B", "C"]. Except has set semantics, so items equal to the first, or
        /// duplicates, are dropped from the secondary names.
        /// </summary>
        void ExecuteCommandActionCore(Action<string, string[]> changeAlignmentAction) {
            var onLoadedScheduler = new OnLoadedScheduler();
            onLoadedScheduler.Schedule(() => {
                var selected = SelectionService.GetRealSelectionControls();
                string first = selected.First().Name;
                var selectedExceptFirst = selected.Except(new[] { selected.First() });
                var secondaryNames = selectedExceptFirst.Select(x => x.Name);
                changeAlignmentAction.Invoke(first, secondaryNames.ToArray());
                ChangeService.CommitChanges();
            }, PageContent);
        }
        #region  Change Z-order
        protected virtual bool CanBringToFront(object parameter) {
            return CanChangeControlZOrder();
        }
        protected virtual bool CanSendToBack(object parameter) {
            return CanChangeControlZOrder();
        }
        /// <summary>
        /// Disabled with no selection or during a text edit, and returns false at once when any
        /// found selected item is a band. For each found control, the elements under its nearest
        /// band ancestor are walked, and the flag turns true when a named, non-band element there
        /// is not selected. The flag is reset for each control, so the last found control's band
        /// decides the result.
        /// </summary>
        bool CanChangeControlZOrder() {
            if(SelectionService.SelectionCount < 1 || TextEditService.IsEditing)
                return false;

            var selectedItems = SelectionService.GetRealSelectionControls();

            bool canChangeZOrder = false;

            LayoutHelper.ElementHandler handler = null;
            foreach(var item in selectedItems) {
                var control = FindControlService.Find(item.Name, item.DetailPath);
                if(control != null) {
                    var type = control.GetBrickOwnerType();
                    if(type == BrickOwnerType.Band) {
                        return false;
                    }

                    var virtualParent = (FrameworkElement)LayoutHelper.FindLayoutOrVisualParentObject(control, x => x.GetBrickOwnerType() == BrickOwnerType.Band);
                    canChangeZOrder = false;
                    // The handler lambda is created once and reused for later controls; it
                    // captures canChangeZOrder, so each traversal writes the same local.
                    LayoutHelper.ForEachElement(virtualParent, handler ?? (handler = x => {
                        string itemName = x.GetName();
                        if(!string.IsNullOrEmpty(itemName)) {
                            var ownerType = x.GetBrickOwnerType();
                            // Unnamed elements are ignored; any named, unselected non-band element
                            // gives the selection something to reorder against.
                            if(ownerType != BrickOwnerType.Band && !SelectionService.IsControlSelected(itemName))
                                canChangeZOrder = true;
                        }
                    }));
                }
            }
            return canChangeZOrder;
        }
        #endregion
        #region EditWatermark&PageSetup
        /// <summary>
        /// Copies the view model's watermark into a new XpfWatermark and hands that copy, with the
        /// page settings and page count, to the watermark service, parented to the dialog service's
        /// window.
        /// </summary>
        protected virtual void EditWatermark(object parameter) {
            var viewModel = DesignServices.Resolve<ReportDesignerViewModel>();
            MarginsF pageMargins = PageContent.GetPageMargins();
            var pageData = new PageData(pageMargins, viewModel.PageSettings.PaperKind, PageContent.GetLandscape());
            XpfWatermark watermark = new XpfWatermark();
            watermark.CopyFrom(viewModel.Watermark);
            Window parentWindow = DesignServices.Resolve<IDialogService>().GetParentWindow();
            DesignServices.Resolve<IWatermarkService>().Edit(parentWindow, viewModel.PageSettings, viewModel.PageCount, watermark);
        }
        protected virtual bool CanEditWatermark(object parameter) {
            var viewModel = DesignServices.Resolve<ReportDesignerViewModel>();
            // IsCreating true or a page count of zero disables the command.
            return !viewModel.IsCreating && viewModel.PageCount > 0;
        }
        /// <summary>
        /// After saving, the dirty flag is cleared and only Save and DiscardChanges are re-queried,
        /// since they are the ones whose can-execute reads it.
        /// </summary>
        protected virtual void Save(object parameter) {
            var viewModel = DesignServices.Resolve<ReportDesignerViewModel>();
            viewModel.SaveReport();
            changed = false;
            designerCommands[ReportDesignerCommand.Save].RaiseCanExecuteChanged();
            designerCommands[ReportDesignerCommand.DiscardChanges].RaiseCanExecuteChanged();
        }
        /// <summary>
        /// Mirrors Save: discards through the view model, clears the dirty flag and re-queries the
        /// same two commands.
        /// </summary>
        protected virtual void DiscardChanges(object parameter) {
            var viewModel = DesignServices.Resolve<ReportDesignerViewModel>();
            viewModel.DiscardReportChanges();
            changed = false;
            designerCommands[ReportDesignerCommand.Save].RaiseCanExecuteChanged();
            designerCommands[ReportDesignerCommand.DiscardChanges].RaiseCanExecuteChanged();
        }
        /// <summary>
        /// Hands the view model's page settings to the configurator service, parented to the dialog
        /// service's window.
        /// </summary>
        protected virtual void PageSetup(object parameter) {
            var viewModel = DesignServices.Resolve<ReportDesignerViewModel>();
            var dialogService = DesignServices.Resolve<IDialogService>();
            DesignServices.Resolve<IPageSettingsConfiguratorService>().Configure(viewModel.PageSettings, dialogService.GetParentWindow());
        }
        protected virtual bool CanSave(object parameter) {
            return changed;
        }
        protected virtual bool CanDiscardChanges(object parameter) {
            return changed;
        }
        protected virtual bool CanPageSetup(object parameter) {
            var viewModel = DesignServices.Resolve<ReportDesignerViewModel>();
            return !viewModel.IsCreating && viewModel.PageCount > 0;
        }
        #endregion
        #region LaunchWizard
        /// <summary>
        /// Subscribes before Start, so a completion raised while Start runs is still handled; the
        /// handler detaches itself when it fires.
        /// </summary>
        protected virtual void LaunchWizard(object parameter) {
            ReportDesignerViewModel viewModel = DesignServices.Resolve<ReportDesignerViewModel>();
            IReportWizardLauncherService launcherService = DesignServices.Resolve<IReportWizardLauncherService>();
            launcherService.Completed += this.wizardLauncher_Completed;
            launcherService.Start(viewModel.Client);
        }
        /// <summary>
        /// Detaches from the sender first, so cancelled and failed runs also leave no subscription
        /// behind. Errors are shown in a dialog with the localized error title; on success the
        /// returned string becomes ReportName and design starts.
        /// </summary>
        void wizardLauncher_Completed(object sender, DevExpress.Data.Utils.ServiceModel.ScalarOperationCompletedEventArgs<string> e) {
            var wizardLauncher = (IReportWizardLauncherService)sender;
            wizardLauncher.Completed -= this.wizardLauncher_Completed;
            if(e.Cancelled)
                return;
            if(e.Error != null) {
                DesignServices.Resolve<IDialogService>().ShowError(e.Error.Message, ReportDesignerLocalizer.GetString(ReportDesignerStringId.Error));
                return;
            }

            ReportDesignerViewModel viewModel = DesignServices.Resolve<ReportDesignerViewModel>();
            viewModel.ReportName = e.Result;
            viewModel.StartDesign();
        }
        protected virtual bool CanLaunchWizard(object parameter) {
            // Enabled whenever the view model reports it can create a service client; selection
            // and loading state are not consulted.
            return DesignServices.Resolve<ReportDesignerViewModel>().CanCreateServiceClient;
        }
        #endregion

        #region SelectParent
        /// <summary>
        /// Needs exactly one real selected item that resolves to a non-band control; bands and
        /// unresolved items disable it.
        /// </summary>
        protected virtual bool CanSelectParent(object parameter) {
            var selectedItems = SelectionService.GetRealSelectionControls();
            if(selectedItems.Count != 1)
                return false;

            var item = selectedItems.First();
            var element = FindControlService.Find(item.Name, item.DetailPath);
            if(element != null) {
                var type = element.GetBrickOwnerType();
                return type != BrickOwnerType.Band;
            }
            return false;
        }
        /// <summary>
        /// Repeats the single-selection checks, then walks layout or visual parents to the nearest
        /// ancestor that allows design and replaces the selection with it by name and detail path.
        /// </summary>
        protected virtual void SelectParent(object parameter) {
            var selectedItems = SelectionService.GetRealSelectionControls();
            if(selectedItems.Count != 1)
                return;
            
            var item = selectedItems.First();
            var element = FindControlService.Find(item.Name, item.DetailPath);
            if(element == null)
                return;
            // The predicate rejects the element itself, so the result is a distinct ancestor.
            var parent = LayoutHelper.FindLayoutOrVisualParentObject(element, x => x != element && x.GetAllowDesign());

            SelectionService.SelectControl(parent.GetName(), parent.GetDetailPath(), SelectionTypes.Replace);
        }
        #endregion
    }
}
