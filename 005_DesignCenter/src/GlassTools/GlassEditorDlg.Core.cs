using System;
using System.Collections.Generic;
using System.Linq;
using CydeTo;
using CydeTo.DataTools;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;

namespace DesignCenter.GlassTools
{
    public partial class GlassEditorDlg
    {
        private GlassData glassData;
        private List<GlassItemData> _glassItems;
        private List<GlassAddonData> _glassAddons;
        private List<GlassLayerData> _glassLayers;
        private List<GlassValidation> _glassValidations;
        private int newRowId;

        /// <summary>
        /// Called once the glass is saved, for the list that opened the dialog.
        /// </summary>
        public Action ReloadGlassList;

        /// <summary>
        /// Edits the glass, or a new one when it is null.
        /// </summary>
        public GlassEditorDlg(GlassData glass)
        {
            InitializeComponent();
            glassData = glass;
            cbCatelog.Properties.Items.AddRange(Enum.GetValues(typeof(GlassType)).Cast<object>().ToArray());
            if (glass != null)
            {
                cbCatelog.SelectedItem = glass.type;
                tbName.Text = glass.name;
                tbSpec.Text = glass.spec;
            }
            _glassItems = glass?.cc_glass_items ?? new List<GlassItemData>();
            _glassAddons = glass?.cc_glass_addons ?? new List<GlassAddonData>();
            _glassLayers = glass?.cc_glass_layers ?? new List<GlassLayerData>();
            _glassValidations = glass?.GlassValidations ?? new List<GlassValidation>();
            gcAuxProfile.DataSource = _glassItems;
            gcAddons.DataSource = _glassAddons;
            gcValidation.DataSource = _glassValidations;
            // A row added in the dialog is marked by a negative id until the glass is saved.
            foreach (var view in new[] { gvAuxProfile, gvAddons, gvValidation })
                view.InitNewRow += (s, e) => ((GridView)s).SetRowCellValue(e.RowHandle, "id", --newRowId);
            Load += async (s, e) => await LoadGlassValidationAsync();
        }

        private List<GlassItemData> GetProfileItem()
        {
            return _glassItems;
        }

        /// <summary>
        /// The glass as the dialog holds it: the edited one's values with the dialog's fields and lists.
        /// </summary>
        private GlassData FillData()
        {
            var glass = glassData == null ? new GlassData() : JsonConvert.DeserializeObject<GlassData>(JsonConvert.SerializeObject(glassData));
            glass.type = (GlassType)cbCatelog.SelectedItem;
            glass.name = tbName.Text.Trim();
            glass.spec = tbSpec.Text.Trim();
            glass.cc_glass_items = _glassItems;
            glass.cc_glass_addons = _glassAddons;
            glass.cc_glass_layers = _glassLayers;
            glass.GlassValidations = _glassValidations;
            return glass;
        }

        private static List<GlassItemData> GetSelecteGlassItemData(GridView view)
        {
            return view.GetSelectedItems<GlassItemData>();
        }

        private static List<GlassAddonData> GetSelecteGlassAddonData(GridView view)
        {
            return view.GetSelectedItems<GlassAddonData>();
        }
    }
}
