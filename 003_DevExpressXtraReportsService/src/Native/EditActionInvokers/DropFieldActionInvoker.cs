/*
 * Handles dropping a data field onto the report. ControlInvoke finds the parent by name. For a
 * Table field it builds a one-row table spanning the parent's width, with one cell per entry in
 * CellFieldInfos; for any other field it builds a single control chosen by the field's
 * TypeSpecifics. Both paths name new controls uniquely, convert positions to report units and bind
 * through ApplyBinding with the service supplied at construction. The finished control is attached
 * to the parent as the last step.
 */
using DevExpress.Data.Browsing.Design;
using DevExpress.DocumentServices.ServiceModel.DataContracts;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf;
using DevExpress.DocumentServices.ServiceModel.DataContracts.Xpf.Designer;
using DevExpress.Utils;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Service.Native.Services;
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraReports.Service.Native.EditActionInvokers {
    class DropFieldActionInvoker : EditActionBaseInvoker<XtraReport, DropFieldAction> {
        /// <summary>
        /// Field list service passed to every ApplyBinding call; the constructor rejects null.
        /// </summary>
        readonly IDataSourceFieldListService dataSourceFieldListService;

        /// <summary>
        /// Text-like, boolean, date and enum fields get a label, and image fields get a picture
        /// box. Any other specifics, including Table, leaves the result null, so DropSimpleControl
        /// adds nothing.
        /// </summary>
        static XRControl CreateSimpleControl(TypeSpecifics specifics) {
            XRControl control = null;
            switch(specifics) {
                case TypeSpecifics.Text:
                case TypeSpecifics.WideText:
                case TypeSpecifics.Multiline:
                case TypeSpecifics.PanelText:
                case TypeSpecifics.Bool:
                case TypeSpecifics.PasswordText:
                case TypeSpecifics.DateTime:
                case TypeSpecifics.Enum:
                    control = new XRLabel();
                    break;
                case TypeSpecifics.Image:
                case TypeSpecifics.PictureEdit:
                    control = new XRPictureBox();
                    break;
                case TypeSpecifics.UnknownObject:
                    control = new XRPictureBox();
                    break;
            }
            return control;
        }
        /// <summary>
        /// Accepts the same eight specifics that CreateSimpleControl turns into a label; image
        /// fields are not bound into table cells.
        /// </summary>
        static bool CanBindCellTo(TypeSpecifics specifics) {
            return specifics == TypeSpecifics.Enum ||
                specifics == TypeSpecifics.DateTime ||
                specifics == TypeSpecifics.PasswordText ||
                specifics == TypeSpecifics.Text ||
                specifics == TypeSpecifics.Multiline ||
                specifics == TypeSpecifics.Bool ||
                specifics == TypeSpecifics.WideText ||
                specifics == TypeSpecifics.PanelText;
        }

        public DropFieldActionInvoker(IDataSourceFieldListService dataSourceFieldListService) {
            Guard.ArgumentNotNull(dataSourceFieldListService, "dataSourceFieldListService");

            this.dataSourceFieldListService = dataSourceFieldListService;
        }

        protected override void ControlInvoke(XtraReport report, DropFieldAction editAction) {
            XRControl parent = report.FindControl(editAction.ParentName, false);
            // A table drop reads the parent's bounds, so a parent name that matches no control
            // drops nothing, as for the simple controls.
            if(editAction.FieldInfo.Specifics == TypeSpecifics.Table) {
                if(parent != null)
                    DropTable(report, parent, editAction);
                return;
            }
            DropSimpleControl(report, parent, new PointF(editAction.Left, editAction.Top), DefaultControlSize, editAction.FieldInfo);
        }
        /// <summary>
        /// The table takes the parent's full width and the default control height. It sits at X 0
        /// and at the drop Top converted to report units, so the drop Left is not used.
        /// </summary>
        void DropTable(XtraReport report, XRControl parent, DropFieldAction dropFieldAction) {
            float width = parent.RightF - parent.LeftF;
            XRTable control = new XRTable();
            control.WidthF = width;
            control.HeightF = DefaultControlSize.Height;
            control.Name = ReportServiceHelper.MakeUniqueName(typeof(XRTable), report);
            control.LocationF = ConvertTo(new PointF(0f, dropFieldAction.Top), report.ReportUnit);

            XRTableRow row = new XRTableRow();
            // The row and each cell are named against the list of controls created so far in this
            // drop, which are not yet attached to the report.
            row.Name = ReportServiceHelper.MakeUniqueName(typeof(XRTableRow), report, new XRControl[] { control });

            control.Rows.Add(row);

            List<XRControl> dropControls = new List<XRControl>() { control, row };

            List<XRTableCell> cells = new List<XRTableCell>();
            foreach(FieldInfo cellFieldInfo in dropFieldAction.CellFieldInfos) {
                // Cells share the table width evenly: a parent 300 wide with three cell fields
                // gives cells 100 wide. With no cell fields the loop never runs and the row stays
                // empty.
                SizeF cellSize = new SizeF(width / dropFieldAction.CellFieldInfos.Length, DefaultControlSize.Height);
                XRTableCell cell = new XRTableCell();
                cell.Name = ReportServiceHelper.MakeUniqueName(typeof(XRTableCell), report, dropControls.ToArray());
                cell.Text = cell.Name;
                cell.SizeF = cellSize;
                dropControls.Add(cell);

                // A cell of a bindable type is bound. Any other cell gets no binding, and its name
                // text is replaced by a fixed placeholder.
                if(CanBindCellTo(cellFieldInfo.Specifics))
                    ApplyBinding(cell, cellFieldInfo.Binding, report, dataSourceFieldListService);
                else cell.Text = "Incompatible field type";
                cells.Add(cell);
            }
            // Cells are added in one call after the loop, and the table is attached to the parent
            // only after its row is complete.
            row.Cells.AddRange(cells.ToArray());
            control.Parent = parent;
            control.BringToFront();
        }
        /// <summary>
        /// Binding is applied before Parent is set. A null control or a null parent skips every
        /// step and returns the unattached control or null.
        /// </summary>
        XRControl DropSimpleControl(XtraReport report, XRControl parent, PointF location, SizeF size, FieldInfo fieldInfo) {
            XRControl control = CreateSimpleControl(fieldInfo.Specifics);
            if(control != null && parent != null) {
                control.SizeF = size;
                control.LocationF = ConvertTo(location, report.ReportUnit);
                control.Name = ReportServiceHelper.MakeUniqueName(control.GetType(), report);
                control.Text = control.Name;
                ApplyBinding(control, fieldInfo.Binding, report, dataSourceFieldListService);
                control.Parent = parent;
                control.BringToFront();
            }
            return control;
        }
    }
}
