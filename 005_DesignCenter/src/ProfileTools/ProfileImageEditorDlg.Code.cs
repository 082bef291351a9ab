/*
 * Loads one profile into the dialog's editors, grids and section canvas, and turns toolbar and
 * grid events into edits of three in-memory lists: items, addons and processing steps. Shown loads
 * the bar and profile lookups, then FillData copies the profile into the controls, takes over its
 * three lists, binds the grids and imports the section from a local DXF file that it downloads
 * first for a saved profile. Every add, remove or paste changes one list and then calls BindItems,
 * because each grid is bound to a fresh copy of a list, not to the list itself. New rows of any
 * kind draw negative ids from one shared counter. Saving writes the section as DXF relative to its
 * centre point before the profile data itself is saved.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Canvas;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Extensions;
using CydeTo.Localization;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Newtonsoft.Json;

namespace DesignCenter.ProfileTools
{
    /// <summary>
    /// The profile editor: a profile's fields, its items, addons and processing on the tabs, and
    /// its section drawing on its own canvas (imported from DXF or traced from a picture).
    /// </summary>
    public partial class ProfileImageEditorDlg
    {
        // Rows copied from one editor's grid, by the kind of row, to paste into this or another one.
        private static readonly Dictionary<string, string> CopiedRows = new Dictionary<string, string>();

        /// <summary>
        /// The canvas and Layer share this one model; Layer casts it to DataModel to reach the
        /// active layer that the canvas draws.
        /// </summary>
        private readonly IModel _model = new ProfileImageEditorModel();
        private readonly ProfileCanvas m_canvas;
        /// <summary>
        /// Stays null for a new profile; Shown then fills the form from an empty ProfileData
        /// instead.
        /// </summary>
        private ProfileData _currentProfile;
        /// <summary>
        /// Only the solution constructor sets this and the two fields below; otherwise they keep
        /// false, 0 and the default point.
        /// </summary>
        private readonly bool _inCanvasMode;
        private readonly UnitPoint _lastPoint;
        private readonly int? _seriesId;
        private readonly int _solutionId;
        private ProfileSolutionItemData _solution;
        /// <summary>
        /// The working lists the grids show. FillData replaces them with the profile's own lists,
        /// so edits made here change those lists too.
        /// </summary>
        private List<ProfileItemData> _profileItemList = new List<ProfileItemData>();
        private List<ProfileAddonData> _profileAddonList = new List<ProfileAddonData>();
        private List<ProfileProcessing> _profileProcessingList = new List<ProfileProcessing>();
        /// <summary>
        /// Decremented before each use, so new rows get -1, -2, -3 and so on. Items, addons and
        /// processing steps share it, so no two new rows in one dialog have the same id.
        /// </summary>
        private int _newId;
        /// <summary>
        /// The designer's title is kept here so SetPositionInfo can append the cursor position to
        /// it without the text growing on each call.
        /// </summary>
        private readonly string _caption;

        /// <summary>
        /// A new profile is added to the canvas of a profile solution once it is saved.
        /// </summary>
        public event Action<Profile, ProfileSolutionItemData> AddProfileObject;

        /// <summary>
        /// A profile was saved.
        /// </summary>
        public event Action<ProfileData> ModifyProfile;

        /// <summary>
        /// Edits profile (null: a new one of the series).
        /// </summary>
        public ProfileImageEditorDlg(ProfileData profile, int? seriesId)
        {
            // InitializeComponent must run first, because the grid views and panelCenter used
            // below are created by it.
            InitializeComponent();
            // The three item grids share one handler that fills a row from the bar chosen in it.
            foreach (var view in new[] { gvAuxProfile, gvWood, gvTrackAuxProfile })
                view.CellValueChanged += gvSubProfile_CellValueChanged;
            _caption = Text;
            _currentProfile = profile;
            _seriesId = seriesId;
            // The canvas is built with this dialog and the shared model, so it draws Layer and can
            // report positions back through SetPositionInfo.
            m_canvas = new ProfileCanvas(this, _model) { Dock = DockStyle.Fill };
            panelCenter.Controls.Add(m_canvas);
        }

        /// <summary>
        /// A new profile of a profile solution, placed on its canvas to the right of lastPoint.
        /// </summary>
        public ProfileImageEditorDlg(int solutionId, UnitPoint lastPoint) : this(null, null)
        {
            // Runs after this(null, null) has built the form, so the dialog opens as a new profile
            // and only the placement data is added here.
            _inCanvasMode = true;
            _solutionId = solutionId;
            _lastPoint = lastPoint;
        }

        /// <summary>
        /// A comma-separated list of BarUseType integer values, such as "1,3"; UseContentText turns
        /// it into descriptions for display.
        /// </summary>
        public string UseContent { get; set; }

        /// <summary>
        /// Auxiliary items are sorted by code for their grid; every other kind keeps its list
        /// order.
        /// </summary>
        private List<ProfileItemData> AuxProfileItemsOrdered =>
            _profileItemList.Where(p => p.type_key == ProfileItemData.AuxKey).OrderBy(p => p.code).ToList();

        private DrawingLayer Layer => ((DataModel)_model).ActiveLayer;

        public void SetPositionInfo(UnitPoint unitpos)
        {
            // For example, a title "Profile" with the cursor at 10,20 shows "Profile" followed by
            // two spaces and PosAsString of that point.
            Text = string.Format("{0}  {1}", _caption, unitpos.PosAsString());
        }

        // The section's objects offer no snap points.
        public void SetSnapInfo(ISnapPoint snap)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components is the designer's container and is only disposed on an explicit Dispose,
            // never from the finalizer.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Loading the form

        /// <summary>
        /// An async void handler: both lookup loads are awaited before any control is filled, so
        /// the lookups have their data when FillData sets values.
        /// </summary>
        private async void ProfileImageEditorDlg_Shown(object sender, EventArgs e)
        {
            try
            {
                await DataLoaderFactory.Instance.GetLoader<CCBar>().Load();
                await DataLoaderFactory.Instance.Profile.Load();
            }
            catch (Exception)
            {
                // A failed load only shows a message; the form still fills, with whatever bars the
                // loader holds.
                XtraMessageBox.Show(MessageInfo.NetworkError, Program.Vendor);
            }
            // An empty list stands in when the loader has no items, so the lookups below never
            // bind to null.
            var bars = DataLoaderFactory.Instance.GetLoader<CCBar>().Items ?? new List<CCBar>();
            // Each grid lookup shows a bar's name and stores its Id in the row's field.
            foreach (var lookup in new[] { rslueSubName, rsluiAuxName, rsluiWoodName, rsluiTrackAuxName, repositoryItemSearchLookUpEdit8 })
            {
                lookup.DataSource = bars;
                lookup.DisplayMember = "name";
                lookup.ValueMember = "Id";
            }
            rsluComponentAuxProfiles.DataSource = sluCompometMainFile.DataSource = ProfileDataHelper.ProfileDatas;
            lueName.Properties.DataSource = bars;
            lueName.Properties.DisplayMember = "name";
            lueName.Properties.ValueMember = "Id";
            // The handler is attached before FillData sets lueName, so loading a profile runs it
            // once; FillData then sets the code and name right after, so the profile's own values
            // win.
            lueName.EditValueChanged += lueName_EditValueChanged;
            // The combos hold enum descriptions, and the handlers read the chosen value back from
            // that text with GetEnum.
            cbeBridgeCutType.Properties.Items.AddRange(EnumConvertorHelper.GetDescriptions(typeof(BridgeCutType)).ToArray());
            cbeLocation.Properties.Items.AddRange(EnumConvertorHelper.GetDescriptions(typeof(ProfileLocation)).ToArray());
            cbeJoinType.Properties.Items.AddRange(EnumConvertorHelper.GetDescriptions(typeof(BarJoinType)).ToArray());
            cbeSurfaceColor.Properties.Items.AddRange(EnumConvertorHelper.GetDescriptions(typeof(SurfaceColorType)).ToArray());
            cbeBeadLocation.Properties.Items.AddRange(EnumConvertorHelper.GetDescriptions(typeof(BeadPosition)).ToArray());
            cbx_sourceType.Properties.Items.AddRange(EnumConvertorHelper.GetDescriptions(typeof(SourceType)).ToArray());
            // The leaf type offers the digits 0 to 4 as text.
            cbeLeafType.Properties.Items.AddRange(Enumerable.Range(0, 5).Select(i => (object)i.ToString()).ToArray());
            // Each bar type is offered as a pair of value and description, so EditValue holds the
            // BarType itself.
            tlleBartype.Properties.DataSource = Enum.GetValues(typeof(BarType)).Cast<BarType>()
                .Select(t => new { Value = t, Name = t.GetDescription() }).ToList();
            tlleBartype.Properties.DisplayMember = "Name";
            tlleBartype.Properties.ValueMember = "Value";
            // The drawing tools (DXF import, picture, flips, centre, guides) stand over the section.
            layoutControlItem24.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            toolStrip1.Visible = true;
            // A new profile is filled from an empty ProfileData whose code is an empty string, not
            // null.
            await FillData(_currentProfile ?? new ProfileData { code = string.Empty });
        }

        /// <summary>
        /// Copies every field of the profile into its editor, takes over its item lists and loads
        /// its section. The dependent handlers run at the end, once all values are set.
        /// </summary>
        private async Task FillData(ProfileData p)
        {
            lueName.EditValue = p.ccbarId;
            tbCode.Text = p.code;
            tbName.Text = p.name;
            tlleBartype.EditValue = p.profile_type;
            teBigFace.Text = p.big_face.ToString();
            teSmallFace.Text = p.small_face.ToString();
            teCoatingLength.Text = p.coating_length.ToString();
            teLineWeight.Text = p.meter_weight?.ToString();
            teProfileSpec.Text = p.profile_spec.ToString();
            teBigFaceParam.Text = p.big_face_parm.ToString();
            teGlassSlot.Text = p.glass_slot;
            teSelfInsertLen.Text = p.self_insert_len.ToString();
            cbeTrack.Text = p.track_count.ToString();
            teRemnant.Text = p.remnant.ToString();
            teCoverWallLength.Text = p.covering_wall_length;
            teOverlap.Text = p.overlap;
            // For a square tube the tube side is kept in the overlap field, so it shows in both
            // editors; other types leave the tube side blank.
            teSquareTubeSide.Text = p.profile_type == BarType.FangGuan ? p.overlap : string.Empty;
            teAuxTrackParam.Text = p.aux_track_param;
            cbeLeafType.Text = p.leaf_type.ToString();
            cbeWoodMaterial.Text = p.woodmaterial;
            cbeIsWelding.Text = p.is_welding;
            // A missing bridge cut type shows as the value 0.
            cbeBridgeCutType.Text = ((BridgeCutType)(p.bridge_cut_type ?? 0)).GetDescription();
            cbeJoinType.Text = p.join_type?.GetDescription() ?? string.Empty;
            rgHasBead.EditValue = p.has_bead;
            // Anti-theft frames keep their function in profile_location, so the same number is
            // read as AntiTheftFrameFunction for them and as ProfileLocation for the rest.
            cbeLocation.Text = p.profile_type == BarType.FangFanTou
                ? ((AntiTheftFrameFunction)p.profile_location).GetDescription()
                : p.profile_location.GetDescription();
            meNote.Text = p.note;
            teCost.Text = p.cost?.ToString();
            teStripWidth.Text = p.insulation_strip_width.ToString();
            tePrice.Text = p.price?.ToString();
            ceUseAluingot.Checked = p.use_aluingot;
            ceIsVirtual.Checked = p.is_virtual == 1;
            ceReverseColor.Checked = p.IsReverseColor;
            ce_optimizerable.Checked = p.optimizerable;
            cbeSurfaceColor.Text = p.surface_color.GetDescription();
            teAbAxis.Text = p.ab_axis;
            cbeBeadLocation.EditValue = ((BeadPosition)p.bead_position).GetDescription();
            UseContent = p.usecontent;
            beUseType.Text = UseContentText();
            teRemainCeiling.Text = p.remain_ceiling.ToString();
            teRemainFloor.Text = p.remain_floor.ToString();
            cbx_sourceType.Text = p.source_location_type.GetDescription();
            teFitPositionWidth.Text = p.fit_position_width.ToString();
            teimolecularsize.Text = p.molecularsize.ToString();
            teDecorativeRibPadding.Text = p.decorative_rib_padding.ToString();
            // glass_apply_width holds "from,to": "300,800" fills 300 and 800, "300" fills 300 and
            // leaves the second field blank, and null leaves both blank.
            var widths = (p.glass_apply_width ?? string.Empty).Split(',');
            te_GlassWidthFrom.Text = widths[0];
            te_GlassWidthTo.Text = widths.Length > 1 ? widths[1] : string.Empty;
            teWingWidth.Text = p.wing_width.ToString();
            teGlueVolume.Text = p.glue_volume_kgm.ToString();
            txtEPBF.Text = p.profile_big_face.ToString();
            // The profile's lists are taken as they are, not copied; a profile without one gets a
            // new empty list.
            _profileItemList = p.cc_profile_item ?? new List<ProfileItemData>();
            _profileAddonList = p.cc_profile_addon ?? new List<ProfileAddonData>();
            _profileProcessingList = p.cc_profile_processing ?? new List<ProfileProcessing>();
            BindItems();
            // The local DXF path follows from the profile's code, the same path SaveCadFile writes
            // to.
            var cadFile = p.GetCadFile(ProfileImageEditorModel.CadFolder);
            // A changed profile is saved without content: its section is read where each save uploads it, under
            // its code; a profile that has none there opens without one.
            if (p.id > 0)
            {
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(cadFile));
                    File.WriteAllBytes(cadFile, await MyHttpClient.GetByte(string.IsNullOrEmpty(p.content) ? p.GetCadUrl(ProfileImageEditorModel.CadFolder) : p.content));
                }
                catch (Exception)
                {
                    // A failed download shows a message only when the profile named a file in
                    // content; a section missing at the default address fails quietly.
                    if (!string.IsNullOrEmpty(p.content))
                        XtraMessageBox.Show("截面图下载失败", Program.Vendor);
                }
            }
            // Any file at this path is imported, whether it was just downloaded or was already on
            // disk.
            if (File.Exists(cadFile))
            {
                ImportCad(cadFile);
                // The centre point is added after the import, because ImportCad removes all centre
                // points. It goes at the origin because SaveCadFile writes the section relative to
                // the centre, so a saved section comes back with its centre at 0,0.
                Layer.AddObject(new CenterPoint { Point = new UnitPoint(0, 0), Layer = Layer });
            }
            // These handlers are called directly so the dependent fields, the location list and
            // the component page match the loaded values.
            tlleBartype_EditValueChanged(tlleBartype, EventArgs.Empty);
            cbeBridgeCutType_SelectedIndexChanged(cbeBridgeCutType, EventArgs.Empty);
            rgHasBead_SelectedIndexChanged(rgHasBead, EventArgs.Empty);
        }

        /// <summary>
        /// Each grid gets a new filtered copy of its list, so this must run after every add, remove
        /// or paste or the grids show old rows. Edits made inside a row still reach the list,
        /// because the copies hold the same row objects.
        /// </summary>
        private void BindItems()
        {
            gcSubProfile.DataSource = ItemsOf(ProfileItemData.SubKey);
            gcAuxProfile.DataSource = AuxProfileItemsOrdered;
            gcWood.DataSource = ItemsOf(ProfileItemData.WoodKey);
            gcTrackAuxProfile.DataSource = ItemsOf(ProfileItemData.TrackAuxKey);
            gcComponentMain.DataSource = ItemsOf(ProfileItemData.ComponentMainKey);
            gcComponentAux.DataSource = ItemsOf(ProfileItemData.ComponentAuxKey);
            gcAddons.DataSource = _profileAddonList.ToList();
            gcProcessing.DataSource = _profileProcessingList.ToList();
        }

        /// <summary>
        /// kind is one of the ProfileItemData keys compared with type_key.
        /// </summary>
        private List<ProfileItemData> ItemsOf(int kind) => _profileItemList.Where(p => p.type_key == kind).ToList();

        #endregion

        #region Helpers the save and delete code calls

        private List<ProfileItemData> GetProfileItem() => _profileItemList.ToList();

        /// <summary>
        /// Gives 0 when the leaf type combo is disabled or its text is not a whole number.
        /// </summary>
        private int GetLeafType(BarType barType)
        {
            int leafType;
            return cbeLeafType.Enabled && int.TryParse(cbeLeafType.Text, out leafType) ? leafType : 0;
        }

        /// <summary>
        /// Returns the selected rows that are of type T, or the focused row when nothing is
        /// selected; the list is empty when there is neither.
        /// </summary>
        private static List<T> SelectedRows<T>(GridView view) where T : class
        {
            var rows = view.GetSelectedRows().Select(h => view.GetRow(h) as T).Where(r => r != null).ToList();
            var focused = view.GetFocusedRow() as T;
            if (rows.Count == 0 && focused != null)
                rows.Add(focused);
            return rows;
        }

        /// <summary>
        /// Returns null instead of an empty list, so callers check for null.
        /// </summary>
        private List<ProfileItemData> GetSelecteProfileItemData(GridView view)
        {
            var rows = SelectedRows<ProfileItemData>(view);
            return rows.Count == 0 ? null : rows;
        }

        private List<ProfileItemData> GetWoodSelecteProfileItemData() => GetSelecteProfileItemData(gvWood);

        private string UseContentText()
        {
            // Empty entries are dropped, so null or "" gives an empty text; "1,3" gives the
            // descriptions of BarUseType 1 and 3 joined by a comma.
            return string.Join(",", (UseContent ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(v => ((BarUseType)int.Parse(v)).GetDescription()));
        }

        #endregion

        #region The section drawing

        private void tsbCadImport_Click(object sender, EventArgs e)
        {
            // Only DXF files are offered; a cancelled dialog leaves the section unchanged.
            using (var dialog = new OpenFileDialog { Filter = "DXF|*.dxf" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    ImportCad(dialog.FileName);
            }
        }

        /// <summary>
        /// Replaces the section with the lines and arcs of a DXF file.
        /// </summary>
        public void ImportCad(string file)
        {
            // Only IO and invalid-data errors are caught; after one of them the message shows and
            // the current section stays.
            Profile profile;
            try
            {
                profile = Profile.FromDxf(netDxf.DxfDocument.Load(file));
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidDataException)
            {
                XtraMessageBox.Show(ex.Message, Program.Vendor);
                return;
            }
            ReplaceSection(profile);
        }

        /// <summary>
        /// Removes the old section and every centre point but keeps the picture, dimensions and
        /// guides, then shows the new section on the drawing tab. A new centre must be placed
        /// before SaveCadFile writes anything.
        /// </summary>
        private void ReplaceSection(IDrawObject section)
        {
            Layer.DeleteObjects(Layer.Objects.Where(o => o is Profile || o is CenterPoint).ToList());
            Layer.AddObject(section);
            m_canvas.ZoomToObjects();
            xtraTabControl1.SelectedTabPage = pageCad;
        }

        private void tsbImage_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Image|*.png;*.jpg;*.jpeg;*.bmp" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // The earlier picture is removed, so the layer holds at most one picture, placed
                // at the origin.
                Layer.DeleteObjects(Layer.Objects.OfType<ProfileImage>().Cast<IDrawObject>().ToList());
                Layer.AddObject(new ProfileImage { Image = new Bitmap(dialog.FileName), Origin = new UnitPoint(0, 0) });
                m_canvas.ZoomToObjects();
            }
        }

        /// <summary>
        /// Traces the picture's dark outline as the section.
        /// </summary>
        private void tsbEdge_Click(object sender, EventArgs e)
        {
            // Traces the first picture on the layer at its own origin, so the traced lines lie
            // over it.
            var image = Layer.Objects.OfType<ProfileImage>().FirstOrDefault();
            if (image == null)
            {
                XtraMessageBox.Show("请先导入图片", Program.Vendor);
                return;
            }
            ReplaceSection(Profile.FromImageEdges(image.Image, image.Origin));
        }

        /// <summary>
        /// Applies the transform to each section about the centre of its own bounding box, then
        /// zooms to fit. For a box with left 10, width 40, top 0 and height 20, the centre passed
        /// is 30,10.
        /// </summary>
        private void TransformSection(Action<Profile, UnitPoint> transform)
        {
            foreach (var profile in Layer.Objects.OfType<Profile>())
            {
                var rect = profile.GetUnitRect();
                transform(profile, new UnitPoint(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2));
            }
            m_canvas.ZoomToObjects();
        }

        private void tsbFlipHorizontal_Click(object sender, EventArgs e) => TransformSection((p, c) => p.FlipHorizontal(c));

        private void tsbFlipVertical_Click(object sender, EventArgs e) => TransformSection((p, c) => p.FlipVertical(c));

        /// <summary>
        /// Each click turns the section by 90 about its centre.
        /// </summary>
        private void tsbRotate_Click(object sender, EventArgs e) => TransformSection((p, c) => p.Rotate(c, 90));

        private void DrawCenter_Click(object sender, EventArgs e)
        {
            // The old centre is removed before the tool is chosen, so the next click places the
            // only centre point.
            Layer.DeleteObjects(Layer.Objects.OfType<CenterPoint>().Cast<IDrawObject>().ToList());
            m_canvas.CommandSelectDrawTool(CenterPoint.ObjectType);
        }

        private void DrawDim_Click(object sender, EventArgs e) => m_canvas.CommandSelectDrawTool(ProfileDimension.ObjectType);

        private void DrawReferenceLine_Click(object sender, EventArgs e) => m_canvas.CommandSelectDrawTool(ReferenceLine.ObjectType);

        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Zooms to the drawing each time its tab opens, so the section fits the canvas.
            if (e.Page == pageCad)
                m_canvas.ZoomToObjects();
        }

        /// <summary>
        /// Writes the section, with its centre at the origin, where the save uploads it from.
        /// </summary>
        private void SaveCadFile()
        {
            var profile = Layer.Objects.OfType<Profile>().FirstOrDefault();
            var center = Layer.Objects.OfType<CenterPoint>().FirstOrDefault();
            // Nothing is written without a section, a centre point and a code; the file keeps its
            // previous content then.
            if (profile == null || center == null || string.IsNullOrEmpty(tbCode.Text.Trim()))
                return;
            // The file name comes from the trimmed code through GetCadFile, the same rule FillData
            // uses to find it.
            var file = new ProfileData { code = tbCode.Text.Trim() }.GetCadFile(ProfileImageEditorModel.CadFolder);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // The section is written with the centre point as its origin.
            profile.ToDxf(center.Point).Save(file);
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // The DXF is written first, so the file on disk is current when SaveProfileData runs.
            SaveCadFile();
            SaveProfileData();
        }

        #endregion

        #region The main fields

        /// <summary>
        /// The profile takes the name of the bar chosen for it, and its code while it has none.
        /// </summary>
        private void lueName_EditValueChanged(object sender, EventArgs e)
        {
            // Equals compares the boxed edit value with each bar's Id; no matching bar leaves both
            // fields alone.
            var bar = DataLoaderFactory.Instance.GetLoader<CCBar>().Items?.FirstOrDefault(b => Equals(b.Id, lueName.EditValue));
            if (bar == null)
                return;
            tbName.Text = bar.name;
            // The code is only filled while empty, so choosing another bar never overwrites a code
            // already typed or loaded.
            if (string.IsNullOrEmpty(tbCode.Text.Trim()))
                tbCode.Text = bar.code;
        }

        /// <summary>
        /// The fields of one kind of bar show or open for it alone: tracks for the tracked kinds,
        /// the tube side for a square tube, the glass widths for the strips that go by glass.
        /// </summary>
        private void tlleBartype_EditValueChanged(object sender, EventArgs e)
        {
            // The type is read back from the combo's display text rather than from EditValue.
            var barType = tlleBartype.Text.GetEnum<BarType>();
            teSquareTubeSide.Enabled = barType == BarType.FangGuan;
            te_GlassWidthFrom.Enabled = te_GlassWidthTo.Enabled = barType == BarType.GuolvTiao || barType == BarType.CaiGuangTiao;
            // The track fields show only for the GeLiang, JianLian and MuLiang types.
            lciTrack.Visibility = lciAuxTrackParam.Visibility =
                barType == BarType.GeLiang || barType == BarType.JianLian || barType == BarType.MuLiang
                    ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                    : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // The location list is rebuilt for the type, using the same enum that FillData used to
            // show the stored value.
            cbeLocation.Properties.Items.Clear();
            cbeLocation.Properties.Items.AddRange(EnumConvertorHelper.GetDescriptions(
                barType == BarType.FangFanTou ? typeof(AntiTheftFrameFunction) : typeof(ProfileLocation)).ToArray());
        }

        private void cbeBridgeCutType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The component tab shows only for the Multiple bridge cut type.
            pageCompoment.PageVisible = cbeBridgeCutType.Text.GetEnum<BridgeCutType>() == BridgeCutType.Multiple;
        }

        private void cbeLeafType_EditValueChanged(object sender, EventArgs e)
        {
            cbeLeafType.ToolTip = cbeLeafType.Text;
        }

        private void rgHasBead_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Equals against true keeps the bead position disabled when the value is false or
            // null.
            cbeBeadLocation.Enabled = Equals(rgHasBead.EditValue, true);
        }

        private void pe_highSet_Click(object sender, EventArgs e)
        {
            // Each click shows or hides the extra field panel.
            layoutControl11.Visible = !layoutControl11.Visible;
        }

        private void beUseType_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The current values are split so each BarUseType whose integer appears in the list
            // starts checked.
            var chosen = (UseContent ?? string.Empty).Split(',');
            using (var form = new XtraForm { Text = beUseType.Properties.NullValuePrompt, Size = new Size(260, 320), StartPosition = FormStartPosition.CenterParent })
            using (var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true })
            using (var ok = new Button { Text = "确定", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK })
            {
                foreach (BarUseType t in Enum.GetValues(typeof(BarUseType)))
                    list.Items.Add(t.GetDescription(), chosen.Contains(((int)t).ToString()));
                form.Controls.Add(list);
                form.Controls.Add(ok);
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                // Checked indices map back through Enum.GetValues in the same order the items were
                // added. For example, if the third value is 5 and is the only one checked,
                // UseContent becomes "5".
                UseContent = string.Join(",", list.CheckedIndices.Cast<int>().Select(i => ((int)Enum.GetValues(typeof(BarUseType)).GetValue(i)).ToString()));
                beUseType.Text = UseContentText();
            }
        }

        private void EditText(BaseEdit edit, string caption)
        {
            string value;
            // A cancelled input box leaves the text as it was.
            if (InputBox.Show(Program.Vendor, caption, edit.Text, out value) == DialogResult.OK)
                edit.Text = value;
        }

        private void teOverlap_DoubleClick(object sender, EventArgs e) => EditText(teOverlap, "搭接");

        private void teAuxTrackParam_DoubleClick(object sender, EventArgs e) => EditText(teAuxTrackParam, "辅料轨道参数");

        #endregion

        #region The item grids

        /// <summary>
        /// New rows take the next negative id and their kind, with an empty code.
        /// </summary>
        private ProfileItemData NewItem(int kind) => new ProfileItemData { id = --_newId, type_key = kind, code = string.Empty };

        private void AddItem(int kind)
        {
            _profileItemList.Add(NewItem(kind));
            BindItems();
        }

        /// <summary>
        /// Drops the selected rows from the profile; the save sends the profile without them.
        /// </summary>
        private void RemoveItems(GridView view)
        {
            var rows = GetSelecteProfileItemData(view);
            if (rows == null)
                return;
            // Rows are matched with the list's Contains, so the grid's rows must be the same
            // objects held in _profileItemList.
            _profileItemList.RemoveAll(rows.Contains);
            BindItems();
        }

        private void sbSubAdd_Click(object sender, EventArgs e) => AddItem(ProfileItemData.SubKey);
        private void sbSubDel_Click(object sender, EventArgs e) => RemoveItems(gvSubProfile);
        private void sbAuxAdd_Click(object sender, EventArgs e) => AddItem(ProfileItemData.AuxKey);
        /// <summary>
        /// Deleting auxiliary and wood rows goes through tsbDeleteProfile_Click and
        /// tsbWoodDelete_Click instead of RemoveItems.
        /// </summary>
        private void sbAuxDel_Click(object sender, EventArgs e) => tsbDeleteProfile_Click(sender, e);
        private void sbWoodAdd_Click(object sender, EventArgs e) => AddItem(ProfileItemData.WoodKey);
        private void sbWoodDel_Click(object sender, EventArgs e) => tsbWoodDelete_Click(sender, e);
        private void sbAddTrackAux_Click(object sender, EventArgs e) => AddItem(ProfileItemData.TrackAuxKey);
        private void sbDelTrackAux_Click(object sender, EventArgs e) => RemoveItems(gvTrackAuxProfile);
        private void bbiAddAux_ItemClick(object sender, ItemClickEventArgs e) => AddItem(ProfileItemData.AuxKey);
        private void bbiDelAux_ItemClick(object sender, ItemClickEventArgs e) => tsbDeleteProfile_Click(sender, e);

        private void groupControlAux_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            // A button tagged "add" adds a row; any other button removes the selected rows.
            if (Equals(e.Button.Properties.Tag, "add")) AddItem(ProfileItemData.ComponentAuxKey);
            else RemoveItems(gvComponentAux);
        }

        private void groupControlMain_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            if (Equals(e.Button.Properties.Tag, "add")) AddItem(ProfileItemData.ComponentMainKey);
            else RemoveItems(gvComponentMain);
        }

        private void subAddProfileProcessing_Click(object sender, EventArgs e)
        {
            _profileProcessingList.Add(new ProfileProcessing { id = --_newId });
            BindItems();
        }

        private void sbDeleteProfileProcessing_Click(object sender, EventArgs e)
        {
            // SelectedRows gives an empty list when no row is chosen, so RemoveAll then removes
            // nothing.
            var rows = SelectedRows<ProfileProcessing>(gvProcessing);
            _profileProcessingList.RemoveAll(rows.Contains);
            BindItems();
        }

        private void btnAddAddOn_Click(object sender, EventArgs e)
        {
            _profileAddonList.Add(new ProfileAddonData { id = --_newId, code = string.Empty });
            BindItems();
        }

        private void btnDeleteAddOn_Click(object sender, EventArgs e)
        {
            var rows = SelectedRows<ProfileAddonData>(gvAddons);
            _profileAddonList.RemoveAll(rows.Contains);
            BindItems();
        }

        /// <summary>
        /// The copied rows are stored as JSON in a static dictionary, so every editor in the
        /// process can paste them and each paste builds new objects. A copy with nothing selected
        /// keeps the earlier copy.
        /// </summary>
        private void CopyRows<T>(GridView view, string kind) where T : class
        {
            var rows = SelectedRows<T>(view);
            if (rows.Count > 0)
                CopiedRows[kind] = JsonConvert.SerializeObject(rows);
        }

        /// <summary>
        /// Adds copies of the copied rows as new rows of this profile.
        /// </summary>
        private List<T> PasteRows<T>(string kind)
        {
            string json;
            // A kind never copied pastes nothing.
            return CopiedRows.TryGetValue(kind, out json) ? JsonConvert.DeserializeObject<List<T>>(json) : new List<T>();
        }

        /// <summary>
        /// Looks up the copied rows by the kind's number as text, the same key CopyRows used, and
        /// gives each row a new negative id and this grid's kind.
        /// </summary>
        private void PasteItems(int kind)
        {
            foreach (var item in PasteRows<ProfileItemData>(kind.ToString()))
            {
                item.id = --_newId;
                item.type_key = kind;
                _profileItemList.Add(item);
            }
            BindItems();
        }

        private void btn_itemcopy_Click(object sender, EventArgs e) => CopyRows<ProfileItemData>(gvSubProfile, ProfileItemData.SubKey.ToString());
        private void btn_itempaste_Click(object sender, EventArgs e) => PasteItems(ProfileItemData.SubKey);
        private void btn_clip_Click(object sender, EventArgs e) => CopyRows<ProfileItemData>(gvAuxProfile, ProfileItemData.AuxKey.ToString());
        private void btn_paste_Click(object sender, EventArgs e) => PasteItems(ProfileItemData.AuxKey);
        private void btnWoodCopy_Click(object sender, EventArgs e) => CopyRows<ProfileItemData>(gvWood, ProfileItemData.WoodKey.ToString());
        private void btnWoodPaste_Click(object sender, EventArgs e) => PasteItems(ProfileItemData.WoodKey);
        private void sbCopyTrackAux_Click(object sender, EventArgs e) => CopyRows<ProfileItemData>(gvTrackAuxProfile, ProfileItemData.TrackAuxKey.ToString());
        private void sbPasteTrackAux_Click(object sender, EventArgs e) => PasteItems(ProfileItemData.TrackAuxKey);
        /// <summary>
        /// Processing steps and addons use the fixed keys "processing" and "addon".
        /// </summary>
        private void btnProcessCopy_Click(object sender, EventArgs e) => CopyRows<ProfileProcessing>(gvProcessing, "processing");
        private void btnAddonCopy_Click(object sender, EventArgs e) => CopyRows<ProfileAddonData>(gvAddons, "addon");

        private void btnProcessPaste_Click(object sender, EventArgs e)
        {
            foreach (var row in PasteRows<ProfileProcessing>("processing"))
            {
                // Pasted rows get new ids so they never share an id with the rows they were copied
                // from.
                row.id = --_newId;
                _profileProcessingList.Add(row);
            }
            BindItems();
        }

        private void btnAddonPaste_Click(object sender, EventArgs e)
        {
            foreach (var row in PasteRows<ProfileAddonData>("addon"))
            {
                row.id = --_newId;
                _profileAddonList.Add(row);
            }
            BindItems();
        }

        /// <summary>
        /// A bar chosen by its name, in any of the item grids, fills the item's code, name, cost and stock id.
        /// </summary>
        private void gvSubProfile_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Only a change of the ccbarId column is handled; rows of other types are ignored.
            var item = ((GridView)sender).GetRow(e.RowHandle) as ProfileItemData;
            if (item == null || e.Column.FieldName != "ccbarId")
                return;
            var bar = DataLoaderFactory.Instance.GetLoader<CCBar>().Items.FirstOrDefault(b => b.Id == item.ccbarId);
            if (bar == null)
                return;
            item.code = bar.code;
            item.name = bar.name;
            item.cost = bar.cost;
            // The stock id is taken from the bar's venusId.
            item.wh_id = bar.venusId;
            ((GridView)sender).RefreshRow(e.RowHandle);
        }

        private void ricbAuxProfile_SelectedValueChanged(object sender, EventArgs e)
        {
            // Writes the chosen combo value into the focused cell at once, without waiting for the
            // editor to close.
            gvAuxProfile.SetRowCellValue(gvAuxProfile.FocusedRowHandle, gvAuxProfile.FocusedColumn, ((ComboBoxEdit)sender).EditValue);
        }

        /// <summary>
        /// A component item chosen by its profile takes that profile's code and name; a row of the main grid is the main material.
        /// </summary>
        private void LinkComponentProfile(GridView view, object profileId)
        {
            // Uses the focused row of the view; nothing changes if no row is focused or no loaded
            // profile has the chosen id.
            var item = view.GetFocusedRow() as ProfileItemData;
            var profile = ProfileDataHelper.ProfileDatas?.FirstOrDefault(p => Equals(p.id, profileId));
            if (item == null || profile == null)
                return;
            item.linked_profile_id = profile.id;
            item.code = profile.code;
            item.name = profile.name;
            // is_main_material is true only for rows of the main component grid.
            item.is_main_material = view == gvComponentMain;
            view.RefreshRow(view.FocusedRowHandle);
        }

        private void rsluComponentAuxProfiles_EditValueChanged(object sender, EventArgs e) => LinkComponentProfile(gvComponentAux, ((BaseEdit)sender).EditValue);

        private void sluCompometMainFile_EditValueChanged(object sender, EventArgs e) => LinkComponentProfile(gvComponentMain, ((BaseEdit)sender).EditValue);

        private void gvAuxProfile_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            // The unbound "more" column shows "..." as the text of its button.
            if (e.IsGetData && e.Column.FieldName == "more")
                e.Value = "...";
        }

        private void gvAuxProfile_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Enum values in the auxiliary grid show their description instead of their name.
            if (e.Value is Enum)
                e.DisplayText = ((Enum)e.Value).GetDescription();
        }

        private void repositoryItemHyperLinkEdit1_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // A link shows a fixed label when the cell holds a text value and stays blank
            // otherwise.
            e.DisplayText = string.IsNullOrEmpty(e.Value as string) ? string.Empty : "查看";
        }

        private void repositoryItemHyperLinkEdit2_CustomDisplayText(object sender, CustomDisplayTextEventArgs e) => repositoryItemHyperLinkEdit1_CustomDisplayText(sender, e);

        /// <summary>
        /// A click on an item's drawing opens it.
        /// </summary>
        private void profileItem_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // The content column holds an address that is opened by the shell.
            var url = e.CellValue as string;
            if (e.Column.FieldName == "content" && !string.IsNullOrEmpty(url))
                Process.Start(url);
        }

        /// <summary>
        /// Edits the focused item's formula and its condition.
        /// </summary>
        private void EditItemFormula(GridView view)
        {
            // Asks for the formula and then the condition; cancelling either prompt keeps that
            // value. The first prompt's caption is the formula column's hint, or its field name
            // when the column has no hint.
            var item = view.GetFocusedRow() as ProfileItemData;
            if (item == null)
                return;
            string value;
            if (InputBox.Show(Program.Vendor, view.Columns.ColumnByFieldName("calc_formula")?.ToolTip ?? "calc_formula", item.calc_formula, out value) == DialogResult.OK)
                item.calc_formula = value;
            if (InputBox.Show(Program.Vendor, "enable_condition", item.enable_condition, out value) == DialogResult.OK)
                item.enable_condition = value;
            view.RefreshRow(view.FocusedRowHandle);
        }

        private void rihle_auxMore_Click(object sender, EventArgs e) => EditItemFormula(gvAuxProfile);
        private void rihle_trackAuxMore_Click(object sender, EventArgs e) => EditItemFormula(gvTrackAuxProfile);
        private void rihle_woodMore_Click(object sender, EventArgs e) => EditItemFormula(gvWood);
        private void gvAuxProfile_DoubleClick(object sender, EventArgs e) => EditItemFormula(gvAuxProfile);

        /// <summary>
        /// A right click on the auxiliary items offers to add or delete one.
        /// </summary>
        private void gvAuxProfile_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu, at the current mouse position.
            if (e.Button == MouseButtons.Right)
                popupMenu1.ShowPopup(MousePosition);
        }

        private void sbHelper_Click(object sender, EventArgs e)
        {
            // Shows the hints of the two formula columns together.
            XtraMessageBox.Show(gridColumn4.ToolTip + Environment.NewLine + gridColumn53.ToolTip, Program.Vendor);
        }

        /// <summary>
        /// A grid column's hint shows over its header.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Takes the grid under the pointer and uses its focused column, so a grid with no
            // focused column or a column without a hint shows nothing.
            var grid = e.SelectedControl as DevExpress.XtraGrid.GridControl;
            var view = grid?.MainView as GridView;
            var column = view?.FocusedColumn;
            if (column != null && !string.IsNullOrEmpty(column.ToolTip))
                e.Info = new DevExpress.Utils.ToolTipControlInfo(column, column.ToolTip);
        }

        #endregion
    }
}
