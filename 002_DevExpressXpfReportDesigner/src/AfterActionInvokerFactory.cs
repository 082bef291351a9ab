/*
 * Holds one process-wide factory, reachable through Instance and replaceable through SetFactory,
 * that maps edit action types to the invokers run after them. The default instance starts empty,
 * so Create returns null for every type until RegisterInvoker adds one.
 */
namespace DevExpress.Xpf.ReportDesigner {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
	using DevExpress.Utils;

	public class AfterActionInvokerFactory : IAfterActionInvokerFactory {
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void SetFactory(IAfterActionInvokerFactory factory) {
			Guard.ArgumentNotNull(factory, "factory");
			instance = factory;
		}

		static IAfterActionInvokerFactory instance = new AfterActionInvokerFactory();
		public static IAfterActionInvokerFactory Instance { get { return instance; } }

		readonly IDictionary<Type, IAfterActionInvoker> registrations = new Dictionary<Type, IAfterActionInvoker>();

		public void RegisterInvoker<TAction>(IAfterActionInvoker invoker) where TAction : EditActionBase {
			Guard.ArgumentNotNull(invoker, "invoker");
			// Registering a second invoker for the same action type replaces the first.
			registrations[typeof(TAction)] = invoker;
		}

		public IAfterActionInvoker Create(Type actionType) {
			IAfterActionInvoker result;
			// Lookup is by exact type, so an invoker registered for a base action type is not
			// returned for a derived one; a missing key leaves result null.
			registrations.TryGetValue(actionType, out result);
			return result;
		}
	}
}
