/*
 * Checks two pieces of the report designer's helper code without a WPF runtime: reading a binding
 * from its "source;member" text, and converting device-independent pixels to ruler units.
 */
using DevExpress.Xpf.ReportDesigner.Native;
using DevExpress.XtraReports.Service.Native;
using Xunit;

namespace ReportDesigner.Tests {
    // WPF can't run here: these go through the designer's own code that needs no WPF runtime.
    public class ReportDesignerTests {
        [Fact]
        public void BindingTextFromAPageIsReadAsDataSourceAndMember() {
            var binding = XRBindingHelper.RestoreFromString("ds1;Customers.Name");
            Assert.Equal("ds1", binding.DataSource.Value);
            Assert.Equal("Customers.Name", binding.DataMember);
            Assert.Null(XRBindingHelper.RestoreFromString("ds1;Customers;Name"));
        }

        [Fact]
        public void RulerConvertsScreenPixelsToCentimetresAndInches() {
            // At 96 pixels per inch, 96 pixels are one inch or 2.54 cm and 144 pixels are 1.5
            // inches, each compared to six decimal places.
            Assert.Equal(2.54, ConvertHelper.DeviceIndependentPixelToCm(96), 6);
            Assert.Equal(1.5, ConvertHelper.DeviceIndependentPixelToInch(144), 6);
        }
    }
}
