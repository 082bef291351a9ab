// Stand-in for netDxf's header types: the DXF version the document is saved as.
namespace netDxf.Header
{
    public enum DxfVersion
    {
        AutoCad2000,
        AutoCad2007
    }

    public class HeaderVariables
    {
        public DxfVersion AcadVer { get; set; } = DxfVersion.AutoCad2000;
    }
}
