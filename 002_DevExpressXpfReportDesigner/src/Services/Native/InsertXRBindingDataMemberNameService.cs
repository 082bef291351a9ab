/*
 * Gives bound but empty controls on the page content a placeholder naming their data member. Each
 * visited element qualifies if it has a brick owner type, is a Border whose child is missing or is
 * a TextBlock with no text, and carries a non-empty XRBinding design property. The service then
 * writes the data member in brackets into that TextBlock, creating one if the border is empty.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core.Native;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Xpf.ReportDesigner.Native;

namespace DevExpress.Xpf.ReportDesigner.Services.Native
{
    public class InsertXRBindingDataMemberNameService : IPageContentDecorator
    {
        public void Decorate(FrameworkElement pageContent) {
            LayoutHelper.ForEachElement(pageContent, element => {
                if (IsEmptyControl(element) && HasXRBinding(element)) {
                    var border = (Border)element;
                    TextBlock textBlock;
                    // IsEmptyControl has already ensured the child is null or a TextBlock, so the
                    // cast in the else branch holds.
                    if(border.Child == null) {
                        textBlock = new TextBlock();
                        border.Child = textBlock;
                    } else
                        textBlock = (TextBlock)border.Child;

                    textBlock.Text = GetXRBindingDataMemberName(border);
                }
            });
        }

        static string GetXRBindingDataMemberName(FrameworkElement control) {
			XRBindingProxy proxy = control.GetXRBinding();
            // A data member "Price" gives the text "[Price]".
            return string.Format("[{0}]", proxy.DataMember);
        }

        static bool HasXRBinding(FrameworkElement element) {
            return !string.IsNullOrEmpty(DesignProperties.GetXRBinding(element));
        }
        
        static bool IsEmptyControl(FrameworkElement element) {
            var border = element as Border;
            return DesignProperties.GetBrickOwnerType(element).HasValue && border != null && 
                (border.Child == null || (border.Child is TextBlock && string.IsNullOrEmpty(((TextBlock)border.Child).Text)));
        }
    }
}
