/*
 * Resolves the designer view model from the given service container and makes its field list
 * control reload its data sources, so the field list reflects the changed data source.
 */
using DevExpress.Utils.IoC;

namespace DevExpress.Xpf.ReportDesigner.Native {
    public class AfterChangeDataSourceActionInvoker : IAfterActionInvoker {
        public void Invoke(IntegrityContainer designServices) {
            ReportDesignerViewModel viewModel = designServices.Resolve<ReportDesignerViewModel>();
            FieldListControlViewModel fieldListControlViewModel = viewModel.FieldListControlViewModel;
            fieldListControlViewModel.LoadDataSources();
        }
    }
}
