/*
 * Maps each designer edit-action type to the invoker type that applies it, and hands out invoker
 * instances on request. The static constructor fills a single shared dictionary once, before any
 * other member of the class is used, after calling ReportService.StaticInitialize. Create checks
 * that the requested action type is concrete and registered, then asks the current default service
 * container for an instance of the mapped invoker type, so the invoker is resolved there rather
 * than built with new. RegisterInvoker stays public, so callers can add mappings or replace them
 * after the built-in set.
 */
using System;
using System.Collections.Generic;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Xpf.Printing.Service.Native;
using DevExpress.XtraReports.Service.Native.EditActionInvokers;

namespace DevExpress.XtraReports.Service {
    public static class EditActionInvokerFactory {
        /// <summary>
        /// Key is the exact action type and value is the invoker type. Lookups do not walk the
        /// inheritance chain, so a subclass of a registered action needs its own entry.
        /// </summary>
        static readonly Dictionary<Type, Type> Registrations;
        /// <summary>
        /// Read on every Create call rather than cached, so a change to the container's current
        /// provider takes effect on the next lookup.
        /// </summary>
        static IServiceProvider ServiceProvider { get { return Xpf.Printing.Service.Native.ServiceContainer.DefaultContainer.Current; } }

        static EditActionInvokerFactory() {
            Registrations = new Dictionary<Type, Type>();
            // Runs before any registration, so the registrations below happen after it.
            ReportService.StaticInitialize();
            RegisterInvoker<AlignBottomCommandAction, AlignBottomCommandActionInvoker>();
            RegisterInvoker<AlignHorizontalCenterCommandAction, AlignHorizontalCenterCommandActionInvoker>();
            RegisterInvoker<AlignInHeightCommandAction, AlignInHeightCommandActionInvoker>();
            RegisterInvoker<AlignInSizeCommandAction, AlignInSizeCommandActionInvoker>();
            RegisterInvoker<AlignInWidthCommandAction, AlignInWidthCommandActionInvoker>();
            RegisterInvoker<AlignLeftCommandAction, AlignLeftCommandActionInvoker>();
            RegisterInvoker<AlignRightCommandAction, AlignRightCommandActionInvoker>();
            RegisterInvoker<AlignTopCommandAction, AlignTopCommandActionInvoker>();
            RegisterInvoker<AlignVerticalCenterCommandAction, AlignVerticalCenterCommandActionInvoker>();
            RegisterInvoker<AssignColorPropertyAction, AssignColorPropertyActionInvoker>();
            RegisterInvoker<AssignPropertyAction, AssignPropertyActionInvoker>();
            RegisterInvoker<AssignWatermarkAction, AssignWatermarkActionInvoker>();
            RegisterInvoker<AssignXRBindingAction, AssignXRBindingActionInvoker>();
            RegisterInvoker<BringToFrontCommandAction, BringToFrontCommandActionInvoker>();
            RegisterInvoker<CallMethodAction, CallMethodActionInvoker>();
            RegisterInvoker<ChangeFontAction, ChangeFontActionInvoker>();
            RegisterInvoker<ChangeImageAction, ChangeImageActionInvoker>();
            RegisterInvoker<ChangePageSettingsAction, ChangePageSettingsActionInvoker>();
            RegisterInvoker<ChangeParentAction, ChangeParentActionInvoker>();
            RegisterInvoker<ChangeReportMarginsAction, ChangeReportMarginsActionInvoker>();
            RegisterInvoker<ChangeTextAlignmentAction, ChangeTextAlignmentActionInvoker>();
            RegisterInvoker<ChangeShapeAction, ChangeShapeActionInvoker>();
            RegisterInvoker<ChangeLineAction, ChangeLineActionInvoker>();
            RegisterInvoker<DecreaseHorizontalSpacingCommandAction, DecreaseHorizontalSpacingCommandActionInvoker>();
            RegisterInvoker<DecreaseVerticalSpacingCommandAction, DecreaseVerticalSpacingCommandActionInvoker>();
            RegisterInvoker<DeleteControlAction, DeleteControlActionInvoker>();
            RegisterInvoker<DropFieldAction, DropFieldActionInvoker>();
            RegisterInvoker<DropControlAction, DropControlActionInvoker>();
            RegisterInvoker<EqualSpacingHorizontallyCommandAction, EqualSpacingHorizontallyCommandActionInvoker>();
            RegisterInvoker<EqualSpacingVerticallyCommandAction, EqualSpacingVerticallyCommandActionInvoker>();
            RegisterInvoker<IncreaseHorizontalSpacingCommandAction, IncreaseHorizontalSpacingCommandActionInvoker>();
            RegisterInvoker<IncreaseVerticalSpacingCommandAction, IncreaseVerticalSpacingCommandActionInvoker>();
            RegisterInvoker<LayoutCenterHorizontallyCommandAction, LayoutCenterHorizontallyCommandActionInvoker>();
            RegisterInvoker<LayoutCenterVerticallyCommandAction, LayoutCenterVerticallyCommandActionInvoker>();
            RegisterInvoker<MoveControlAction, MoveControlActionInvoker>();
            RegisterInvoker<RemoveHorizontalSpacingCommandAction, RemoveHorizontalSpacingCommandActionInvoker>();
            RegisterInvoker<RemoveVerticalSpacingCommandAction, RemoveVerticalSpacingCommandActionInvoker>();
            RegisterInvoker<ResizeControlAction, ResizeControlActionInvoker>();
            RegisterInvoker<SendToBackCommandAction, SendToBackCommandActionInvoker>();

            // Every registration goes through the same indexer, so the order of these calls only
            // matters if two of them use the same action type, in which case the later one wins.
            RegisterInvoker<ChangeBordersAction, ChangeBordersActionInvoker>();
            RegisterInvoker<ChangeBordersWidthAction, ChangeBordersWidthActionInvoker>();
            RegisterInvoker<ChangeBordersDashStyleAction, ChangeBordersDashStyleActionInvoker>();

            RegisterInvoker<ChangeDataSourceAction, ChangeDataSourceInvoker>();
        }

        public static void RegisterInvoker<TActionType, TInvokerType>()
            where TActionType : EditActionBase
            where TInvokerType : EditActionBaseInvoker {
            // The indexer assignment adds or overwrites, so registering an action type a second
            // time replaces its invoker instead of throwing.
            Registrations[typeof(TActionType)] = typeof(TInvokerType);
        }

        public static EditActionBaseInvoker Create<TActionType>()
            where TActionType : EditActionBase {
            // Convenience overload that forwards the generic argument to the Type-based Create, so
            // both overloads apply the same checks.
            return Create(typeof(TActionType));
        }
        public static EditActionBaseInvoker Create(Type actionType) {
            // A static class is abstract in metadata, so this single check rejects both abstract
            // and static types, as the message says.
            if(actionType.IsAbstract)
                throw new ArgumentException("The action type should not be abstract or static.");
            if(!Registrations.ContainsKey(actionType))
                throw new ArgumentException("Unregistered action type. Use the 'RegisterInvoker<TActionType, TInvokerType>' method to register actions");
            // The mapped invoker type is passed to the container as the service key. The cast
            // assumes the container returns an EditActionBaseInvoker, or null, for that key.
            return (EditActionBaseInvoker)ServiceProvider.GetService(Registrations[actionType]);
        }
    }
}
