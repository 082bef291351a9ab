// Stand-in for the configuration of the export service: only the members that the parts call.
namespace DevExpress.Xpf.Printing.Service.Native.Services {
    public partial class ConfigurationService : IConfigurationService {
    }
}
