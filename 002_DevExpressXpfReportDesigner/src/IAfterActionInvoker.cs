using System;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Utils.IoC;

namespace DevExpress.Xpf.ReportDesigner {
	/// <summary>
	/// Runs on the client after the service has applied an edit action of the type it is registered for.
	/// </summary>
	public interface IAfterActionInvoker {
		void Invoke(IntegrityContainer designServices);
	}
	public interface IAfterActionInvokerFactory {
		void RegisterInvoker<TAction>(IAfterActionInvoker invoker) where TAction : EditActionBase;
		IAfterActionInvoker Create(Type actionType);
	}
}
