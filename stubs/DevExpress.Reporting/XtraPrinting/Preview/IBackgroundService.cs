// Stand-in for the interface of that name: only the members that the parts call.
namespace DevExpress.XtraPrinting.Preview {
    public partial interface IBackgroundService {
        void PerformAction();
    }
}
