/*
 * Validates the profile editor's input, builds a ProfileData record from the form controls and
 * saves it to the server, then updates the shared profile cache and tells the owner through an
 * event. Validation runs first and, on the first failed rule, shows a message, switches to the tab
 * that holds the bad field and returns without saving. Once the checks pass, the wait indicator is
 * shown and the record is created with POST or updated with PUT, depending on whether
 * _currentProfile is already set. In canvas mode a new profile is posted together with a placement
 * point and produces a Profile drawing object for AddProfileObject; otherwise ModifyProfile
 * receives the saved record. The dialog closes with OK only after a successful save; on failure it
 * stays open so the user can retry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Canvas;
using Canvas.Extension;
using CydeTo;
using CydeTo.DataTools;
using CydeTo.Helper;
using CydeTo.Localization;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Canvas.MyDrawTools;
using CydeTo.Extensions;
using CydeTo.Model;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using NPOI.XSSF.Streaming.Values;
using System.Net.Http;
using System.Net.Http.Headers;

namespace DesignCenter.ProfileTools
{
    public partial class ProfileImageEditorDlg : XtraForm, ICanvasOwner
    {
        private async void SaveProfileData()
        {
            // The item list is rebuilt from the editors before any check, so every rule below sees
            // the current grid contents.
            _profileItemList = GetProfileItem();
            // A center point is required only when the active layer holds drawn objects; an empty
            // drawing passes this check.
            var centerPoint = ((DataModel) _model).ActiveLayer.Objects.OfType<CenterPoint>().FirstOrDefault();
            if (((DataModel)_model).ActiveLayer.Objects.Any() && centerPoint == null)
            {
                XtraMessageBox.Show(MessageInfo.SetCenterPoint, Program.Vendor);
                return;
            }
            // The checks run in a fixed order, and only the first failing one is reported. Each
            // failure selects its tab so the user lands on the field to fix.
            if (string.IsNullOrEmpty(tbCode.Text.Trim()))
            {
                XtraMessageBox.Show("材料代码不能为空!", Program.Vendor);
                xtraTabControl1.SelectedTabPage = pageMain;
                return;
            }
            if (_profileItemList.Any(p => p.is_main_material == null))
            {
                XtraMessageBox.Show("请选择组合料的主料!", Program.Vendor);
                xtraTabControl1.SelectedTabPage = pageCompoment;
                return;
            }
            if (_profileItemList.Any(p => p.compoment_width == 0 || p.s_width == 0))
            {
                XtraMessageBox.Show("请把拼料信息填写完整!", Program.Vendor);
                xtraTabControl1.SelectedTabPage = pageCompoment;
                return;
            }

            if (_profileItemList.Any(p => string.IsNullOrEmpty(p.child_profile_code)))
            {
                XtraMessageBox.Show("子材料代码不能为空!", Program.Vendor);
                xtraTabControl1.SelectedTabPage = pageSub;
                return;
            }
            if (_profileItemList.Any(p => string.IsNullOrEmpty(p.child_aux_code)))
            {
                XtraMessageBox.Show("辅料代码不能为空!", Program.Vendor);
                xtraTabControl1.SelectedTabPage = pageAux;
                return;
            }
            if (_profileItemList.Any(p => string.IsNullOrEmpty(p.ribcode_aux_code)))
            {
                XtraMessageBox.Show("轨道辅料代码不能为空!", Program.Vendor);
                xtraTabControl1.SelectedTabPage = pageTrackAux;
                return;
            }
            // The addon rule is applied only when an addon list exists; with a null list this
            // check is skipped.
            if (_profileAddonList != null)
            {
                if (_profileAddonList.Any(p => string.IsNullOrEmpty(p.code)))
                {
                    XtraMessageBox.Show("辅件代码不能为空!", Program.Vendor);
                    xtraTabControl1.SelectedTabPage = pageAddon;
                    return;
                }
            }
            if (_profileItemList.Any(p => string.IsNullOrEmpty(p.wood_code)))
            {
                XtraMessageBox.Show("木料代码不能为空!", Program.Vendor);
                xtraTabControl1.SelectedTabPage = pageWood;
                return;
            }

            // An empty big face counts as 0, and the user must confirm before saving with a zero
            // or negative value. Non-numeric text also counts as 0 here.
            double bigface;
            double.TryParse(teBigFace.Text, out bigface);
            if (bigface <= 0)
            {
                if (XtraMessageBox.Show("计算面为0可能会导致计算不正确,是否继续?", Program.Vendor, MessageBoxButtons.YesNo) !=
                    DialogResult.Yes)
                {
                    return;
                }
            }

            // Processing rows come from the grid's data source; if that source is not a
            // List<ProfileProcessing>, an empty list is sent instead.
            _profileProcessingList = gcProcessing.DataSource as List<ProfileProcessing> ??
                                     new List<ProfileProcessing>();
            // These defaults stay in place, so the record is saved with ccbarId 0 and an empty
            // wh_id, when the bridge cut type is Multiple or no bar matches.
            int ccbarId = 0;
            string barwhId = string.Empty;
            if (cbeBridgeCutType.Text.GetEnum<BridgeCutType>() != BridgeCutType.Multiple)
            {
                // The first loaded bar whose type equals the type editor's value and whose spec
                // equals the trimmed spec text is used.
                var bar =
                DataLoaderFactory.Instance.GetLoader<CCBar>().Items.Where(
                    w => w.barType == (BarType)tlleBartype.EditValue && w.barSpec == teProfileSpec.Text.Trim()).
                    ToList().FirstOrDefault();
                if (bar != null)
                {
                    ccbarId = bar.Id;
                    barwhId = bar.venusId ?? string.Empty;
                }
            }
            // Every exit path after this point calls StopWaiting: once on success and once in each
            // catch.
            WaitHelper.StartWaiting(this);
            try
            {
                BarType barType = tlleBartype.Text.GetEnum<BarType>();
                // Overlap defaults to "0" when empty, but for FangGuan it is always replaced by
                // the square-tube side text, even when that text is empty.
                var overlap = string.IsNullOrEmpty(teOverlap.Text) ? "0" : teOverlap.Text;
                overlap = barType == BarType.FangGuan ? teSquareTubeSide.Text : overlap;
                var apply_width = "";
                // The glass width range is stored only for these two bar types and only when the
                // upper bound parses above 0. For example, 10 and 20 give "10,20", while 10 and an
                // empty upper bound leave apply_width empty.
                if (barType == BarType.GuolvTiao || barType == BarType.CaiGuangTiao)
                {
                    double glassWidthFrom = 0;
                    double glassWidthTo = 0;
                    double.TryParse(te_GlassWidthFrom.Text, out glassWidthFrom);
                    double.TryParse(te_GlassWidthTo.Text, out glassWidthTo);
                    if (glassWidthTo > 0)
                    {
                        apply_width = $"{glassWidthFrom},{glassWidthTo}";
                    }
                }

                // A new profile is sent with id -1 and takes its series from _seriesId; an
                // existing one keeps its own id, series and priority. Numeric fields become 0 when
                // the text is empty (or whitespace, for the fields checked with
                // IsNullOrWhiteSpace). Any other text goes through Parse, which throws on
                // non-numeric input; the general catch then reports the save error.
                var profileData = new ProfileData
                {
                    id = _currentProfile == null ? -1 : _currentProfile.id,
                    series_id =
                        _currentProfile == null ? (int?)_seriesId : _currentProfile.series_id,
                    name = tbName.Text.Trim(),
                    ccbarId = ccbarId,
                    code = tbCode.Text.Trim(),
                    big_face = string.IsNullOrEmpty(teBigFace.Text) ? 0 : double.Parse(teBigFace.Text),
                    small_face =
                        string.IsNullOrEmpty(teSmallFace.Text) ? 0 : double.Parse(teSmallFace.Text),
                    coating_length =
                        string.IsNullOrEmpty(teCoatingLength.Text) ? 0 : double.Parse(teCoatingLength.Text),
                    meter_weight = string.IsNullOrEmpty(teLineWeight.Text) ? 0 : double.Parse(teLineWeight.Text),
                    profile_spec =
                        string.IsNullOrEmpty(teProfileSpec.Text) ? 0 : double.Parse(teProfileSpec.Text),
                    big_face_parm =
                        string.IsNullOrEmpty(teBigFaceParam.Text) ? 0 : double.Parse(teBigFaceParam.Text),
                    glass_slot = teGlassSlot.Text.Trim(),
                    self_insert_len =
                        string.IsNullOrEmpty(teSelfInsertLen.Text) ? 0 : double.Parse(teSelfInsertLen.Text),
                    profile_type = tlleBartype.Text.GetEnum<BarType>(),
                    track_count = string.IsNullOrEmpty(cbeTrack.Text) ? 0 : int.Parse(cbeTrack.Text),
                    remnant = string.IsNullOrEmpty(teRemnant.Text) ? 0 : double.Parse(teRemnant.Text),
                    covering_wall_length =
                        string.IsNullOrEmpty(teCoverWallLength.Text) ? "0" : teCoverWallLength.Text.Trim(),
                    overlap = overlap,
                    aux_track_param = teAuxTrackParam.Text,
                    leaf_type = GetLeafType(barType),
                    woodmaterial = cbeWoodMaterial.Text,
                    is_welding = cbeIsWelding.Text,
                    bridge_cut_type = (int)cbeBridgeCutType.Text.GetEnum<BridgeCutType>(),
                    join_type = string.IsNullOrEmpty(cbeJoinType.Text)
                                    ? (BarJoinType?)null
                                    : cbeJoinType.Text.GetEnum<BarJoinType>(),
                    has_bead = (bool?) rgHasBead.EditValue,
                    profile_location =
                        string.IsNullOrEmpty(cbeLocation.Text)
                            ? 0
                            : (barType == BarType.FangFanTou
                                   ? (ProfileLocation)cbeLocation.Text.GetEnum<AntiTheftFrameFunction>()
                                   : cbeLocation.Text.GetEnum<ProfileLocation>()),
                    note = meNote.Text.Trim(),
                    cost = string.IsNullOrEmpty(teCost.Text) ? 0 : double.Parse(teCost.Text),
                    insulation_strip_width = (string.IsNullOrEmpty(teStripWidth.Text) ? 0 : double.Parse(teStripWidth.Text)),
                    price = string.IsNullOrEmpty(tePrice.Text) ? 0 : double.Parse(tePrice.Text),
                    use_aluingot = ceUseAluingot.Checked,
                    is_virtual = ceIsVirtual.Checked ? 1 : 0,
                    IsReverseColor = ceReverseColor.Checked,
                    optimizerable = ce_optimizerable.Checked,
                    surface_color = cbeSurfaceColor.Text.GetEnum<SurfaceColorType>(),
                    ab_axis = teAbAxis.Text.Trim(),
                    wh_id = barwhId,
                    bead_position =
                        BeadPosition.内侧.GetDescription().Equals(cbeBeadLocation.EditValue) ? 1 : 0,
                    priority = _currentProfile == null ? 0 : _currentProfile.priority,
                    usecontent = UseContent,
                    remain_ceiling =
                        string.IsNullOrEmpty(teRemainCeiling.Text) ? 0 : double.Parse(teRemainCeiling.Text),
                    remain_floor = string.IsNullOrEmpty(teRemainFloor.Text) ? 0 : double.Parse(teRemainFloor.Text),
                    source_location_type = cbx_sourceType.Text.GetEnum<SourceType>(),
                    fit_position_width = string.IsNullOrEmpty(teFitPositionWidth.Text)
                                                  ? 0
                                                  : double.Parse(teFitPositionWidth.Text),
                    molecularsize = string.IsNullOrEmpty(teimolecularsize.Text)
                                                  ? 0
                                                  : double.Parse(teimolecularsize.Text),
                    decorative_rib_padding =
                        string.IsNullOrWhiteSpace(teDecorativeRibPadding.Text)
                            ? 0
                            : double.Parse(teDecorativeRibPadding.Text),
                    glass_apply_width = apply_width,
                    wing_width = string.IsNullOrWhiteSpace(teWingWidth.Text) ? 0 : double.Parse(teWingWidth.Text),
                    glue_volume_kgm = string.IsNullOrWhiteSpace(teGlueVolume.Text)?0:double.Parse(teGlueVolume.Text),
                    profile_big_face = string.IsNullOrWhiteSpace(txtEPBF.Text) ? 0 : double.Parse(txtEPBF.Text),
                    cc_profile_item = _profileItemList,
                    cc_profile_processing = _profileProcessingList
                };
                // Addon ids below zero are cleared to null, so those rows are sent with no id. The
                // list is then copied into the record.
                _profileAddonList.ForEach(p => p.id = p.id < 0 ? (int?)null : p.id);
                profileData.cc_profile_addon = _profileAddonList.ToList();
                // A track count is kept only for GeLiang, JianLian and MuLiang; all other types
                // are saved with 0.
                if (profileData.profile_type != BarType.GeLiang && profileData.profile_type != BarType.JianLian && profileData.profile_type != BarType.MuLiang)
                {
                    profileData.track_count = 0;
                }

                // profileObject is set only for a new profile in canvas mode, so it is still null
                // when AddProfileObject fires while an existing profile is being edited.
                Profile profileObject = null;
                if (_currentProfile == null)
                {
                    if (_inCanvasMode)
                    {
                        profileObject = ProfileImageEditorModel.CreateProfile(profileData);
                        // The placement point puts the shape to the right of _lastPoint. For
                        // example, with _lastPoint (100, 50), TotalWidth 60 and Center (30, 20), x
                        // = 100 + 60 - 30 = 130 and y = 50 - 20 = 30.
                        var x = _lastPoint.X + profileObject.TotalWidth - profileObject.Center.X;
                        var y = _lastPoint.Y - profileObject.Center.Y;
                        // For new profiles the CAD file is uploaded from the outgoing record
                        // before the POST.
                        profileData.UploadCadImageToOss("profileCad"); // 上传.dxf
                        _solution =
                            await
                            MyHttpClient.PostAsJsonAsync<ProfileSolutionItemData>(
                                string.Format("api/CCProfile/Postcc_profile?solutionId={0}&X={1}&Y={2}",
                                              _solutionId, x, y), profileData);
                        // The server returns a solution item; its cc_profile becomes the current
                        // profile, so a later save on this dialog takes the PUT branch.
                        _currentProfile = _solution.cc_profile;
                    }
                    else
                    {
                    profileData.UploadCadImageToOss("profileCad"); // 上传.dxf
                    // Outside canvas mode the POST response itself replaces _currentProfile.
                    _currentProfile =
                        await MyHttpClient.PostAsJsonAsync<ProfileData>("api/CCProfile/Postcc_profile",
                                                                        profileData);
                    }
                }
                else
                {
                    _currentProfile =
                        await
                        MyHttpClient.PutAsJsonAsync<ProfileData>(
                            string.Format("api/CCProfile/Putcc_profile/{0}", _currentProfile.id), profileData);
                    // For updates, the upload runs on the record returned by the PUT, after the
                    // server has accepted the change.
                    _currentProfile.UploadCadImageToOss("profileCad"); // 上传.dxf
                }
                // The shared cache is touched only if it has been loaded. A cached entry with the
                // same id is replaced in place; otherwise the saved profile is inserted at
                // position 0.
                if (ProfileDataHelper.ProfileDatas != null)
                {
                    var profile =
                        ProfileDataHelper.ProfileDatas.FirstOrDefault(p => p.id.Equals(_currentProfile.id));
                    if (profile != null)
                    {
                        int index = ProfileDataHelper.ProfileDatas.IndexOf(profile);
                        ProfileDataHelper.ProfileDatas[index] = _currentProfile;
                    }
                    else
                    {
                        ProfileDataHelper.ProfileDatas.Insert(0, _currentProfile);
                    }
                }
                // Each handler is raised only when something is subscribed. The mode decides which
                // one fires: canvas mode passes the drawing object and solution item, and the
                // other mode passes the saved record.
                if (_inCanvasMode)
                {
                    if (AddProfileObject != null)
                    {
                        AddProfileObject(profileObject, _solution);
                    }
                }
                else
                {
                    if (ModifyProfile != null)
                    {
                        ModifyProfile(_currentProfile);
                    }
                }

                // The dialog result is set to OK and the form closed only on this success path;
                // both catch blocks leave the form open.
                WaitHelper.StopWaiting();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (ApiException ex)
            {
                WaitHelper.StopWaiting();
                XtraMessageBox.Show(ex.Message, Program.Vendor);
            }
            catch (Exception ex)
            {
                CydeTo.WaitHelper.StopWaiting();
                // Socket-level failures get the network error message; all other exceptions,
                // including parse failures from the form fields, get one generic save-error
                // message.
                if (ExceptionHelper.CheckIsSocketException(ex))
                {
                    XtraMessageBox.Show(MessageInfo.NetworkError, Program.Vendor);
                }
                else
                {
                    XtraMessageBox.Show("保存主材料数据出错", Program.Vendor);
                }
            }
        }
    }
}
