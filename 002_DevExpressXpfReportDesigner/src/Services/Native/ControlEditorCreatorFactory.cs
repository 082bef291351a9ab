/*
 * Builds the list of editor creators that apply to an element by testing it against a fixed,
 * ordered table of check and factory pairs set up in the constructor. Each matching entry adds a
 * new creator, so one element can get several creators or none, and the result keeps the table's
 * order. The binding entry captures the field list and change services passed in.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DevExpress.Utils;
using DevExpress.Xpf.ReportDesigner.Native;

namespace DevExpress.Xpf.ReportDesigner.Services.Native {
    public class ControlEditorCreatorFactory : IControlEditorCreatorFactory {
        readonly FactoryItem[] creators;

        public ControlEditorCreatorFactory(IFieldListService fieldListService, IChangeService changeService) {
            Guard.ArgumentNotNull(fieldListService, "fieldListService");
            Guard.ArgumentNotNull(changeService, "changeService");
            // Entries are checked in this order: image, binding, line and shape; each check
            // receives the element as a DependencyObject.
            creators = new FactoryItem[] {
                new FactoryItem((obj) => DesignProperties.GetIsImageEditable(obj),
                () => new ReportImageEditorCreator()),
                new FactoryItem((obj) => ReportBindingEditorCreator.CheckCanXRBindOnClient(obj, fieldListService),
                () => new ReportBindingEditorCreator(fieldListService, changeService)),
                new FactoryItem((obj) => LineControlEditorCreator.CheckIsLine(obj),
                () => new LineControlEditorCreator()),
                new FactoryItem((obj) => ShapeControlEditorCreator.CheckIsShape(obj),
                () => new ShapeControlEditorCreator())
            };
        }
        public IList<IReportControlEditorCreator> Create(FrameworkElement control) {
            List<IReportControlEditorCreator> editorCreators = new List<IReportControlEditorCreator>();
            foreach (FactoryItem item in creators) {
                if (item.Check(control)) {
                    // A new creator is built for each call and each match; creators are never
                    // reused.
                    IReportControlEditorCreator creator = item.Create();
                    editorCreators.Add(creator);
                }
            }
            return editorCreators;
        }
        /// <summary>
        /// Pairs a test on the element with a factory, which Create calls only when that test
        /// passes.
        /// </summary>
        private class FactoryItem {
            public FactoryItem(Predicate<DependencyObject> check, Func<IReportControlEditorCreator> create) {
                Check = check;
                Create = create;
            }
            public Predicate<DependencyObject> Check { get; private set; }
            public Func<IReportControlEditorCreator> Create { get; private set; }
        }
    }
}
