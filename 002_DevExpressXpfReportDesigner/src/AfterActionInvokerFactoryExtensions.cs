/*
 * Lets callers register an after-action invoker by type: a new TInvoker is built with its
 * parameterless constructor and registered for TAction.
 */
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;

namespace DevExpress.Xpf.ReportDesigner {
	public static class AfterActionInvokerFactoryExtensions {
		public static void RegisterInvoker<TAction, TInvoker>(this IAfterActionInvokerFactory factory) where TAction : EditActionBase where TInvoker : IAfterActionInvoker, new() {
			factory.RegisterInvoker<TAction>(new TInvoker());
		}
	}
}
