/*
 * For each element visited under the page content whose HasImage design property is false,
 * replaces the Border's child with an EmptyImageControl placeholder.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.ReportDesigner.Native;

namespace DevExpress.Xpf.ReportDesigner.Services.Native
{
    public class InsertEmptyImageControlService : IPageContentDecorator
    {
        public void Decorate(FrameworkElement pageContent)
        {
            LayoutHelper.ForEachElement(pageContent, element =>
            {
                bool? hasImage = DesignProperties.GetHasImage(element);
                // A null value means the property is unset and is skipped; with false, the element
                // must be a Border or the cast throws.
                if (hasImage.HasValue == true && !hasImage.Value)
                {
                    var border = (Border)element;
                    border.Child = new EmptyImageControl();
                }
            });
        }
    }
}
