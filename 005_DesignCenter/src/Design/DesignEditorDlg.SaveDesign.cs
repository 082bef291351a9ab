/*
 * Imports designs into the editor, saves the edited design to the server and keeps the shared
 * design cache in step. ImportNewDesign loads another design's content into the canvas but keeps
 * the identity of the design being edited. AddToMyDesign sets the name and catalog, then calls
 * SaveDesign. SaveDesign asks for names when none is set, serializes the model, then creates a
 * record when the design has no server id or updates it when it has one. These methods share
 * _designData, _filename, _filename_Eng, _catelogId and _seriesId. IncreaseDesignFrequency sends a
 * usage bump and copies the returned count into DesignDataHelper.Designs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using System.Threading.Tasks;

using Microsoft.Win32;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using CydeTo;
using CydeTo.MainFrame;
using CydeTo.DataTools;
using CydeTo.Localization;
using CydeTo.Helper;
using CydeTo.Extensions;
using XWidgets;
using Helper;

using Canvas;
using Canvas.MyDrawTools;
using Canvas.Helper;
using Canvas.Extension;

using System.Net.Http;


namespace DesignCenter.Design
{
    /// <summary>
    /// Callback signature for after-save notification: the saved design plus an image built from
    /// the serialized model bytes.
    /// </summary>
    public delegate void SaveDesignCompleted(DesignData d,Image img);

    public partial class DesignEditorDlg : MdiBaseModule, ICanvasOwner
    {
        /// <summary>
        /// Replaces the canvas content with obj's content but keeps the current design's id, names
        /// and URLs. A later SaveDesign therefore updates the open record, or inserts a new one
        /// when nothing was open.
        /// </summary>
        private async Task ImportNewDesign(DesignData obj)
        {           
            DesignData newDesign = obj.ShallowCopyEntity();

            // With no open design the id becomes -1 and names and URLs are blanked, so SaveDesign
            // takes its insert (POST) path.
            if(this._designData == null)
            {
                newDesign.id = -1;
                newDesign.name = "";
                newDesign.english = "";
                newDesign.thumb_url = "";
                newDesign.content_url = "";
            }
            else
            {
                
                newDesign.id = _designData.id;              
                newDesign.name = this._designData.name;
                newDesign.english = this._designData.english;
                newDesign.thumb_url = this._designData.thumb_url;
                newDesign.content_url = this._designData.content_url;
            }
            

            // The import must run before the Frame count below, which decides what SetProduct
            // receives.
            m_canvas.ImportFrame(newDesign.content);
            
            bool changed = false; //导入后脚本没有变化     

            // A scriptId of zero or less means no product is chosen yet, so the imported design's
            // script and solutions are adopted. Otherwise the current script and solution
            // selections win and overwrite the imported ids.
            if (this.orderInfoControl1.DataSource.scriptId <= 0)
            {                
                // With no Frame objects on the canvas, the active layer's OrderAttrs are handed to
                // SetProduct; otherwise null is passed.
                if (m_canvas.GetDrawObjects<Frame>().Count == 0)
                {                   
                    await this.orderInfoControl1.SetProduct(newDesign.script_id, m_canvas.Model.ActiveLayer.OrderAttrs);             
                }
                else
                {
                    await this.orderInfoControl1.SetProduct(newDesign.script_id, null);            
                }
                // A null script_id is passed on as -1.
                SetScriptinfodate(newDesign.script_id.HasValue ? newDesign.script_id.Value : -1);//导入后脚本改变 

                this.SelectedProfileSolutionData = null;

                if (newDesign.profile_solution_id.HasValue)
                {
                    ProfileSolutionHelper profileSolutionHelper = new ProfileSolutionHelper();
                    profileSolutionHelper.OnLoadDataCompleted += () =>
                    {
                        var profileSolutionData = profileSolutionHelper.GetProfileSolutionById((int)newDesign.profile_solution_id);

                    
                    };

                    await profileSolutionHelper.LoadData(false);
                }

                if (newDesign.addon_solution_id.HasValue)
                {

                    AddonSolutionHelper addonSolutionHelper = new AddonSolutionHelper();
                    addonSolutionHelper.OnLoadDataCompleted += () =>
                    {
                        AddonSolutionData addonSolutionData = addonSolutionHelper.GetAddonSolutionById((int)newDesign.addon_solution_id);
                                          
                    };
                    await addonSolutionHelper.LoadData(false);
                }
                
                this._designData = newDesign;
            }
            else
            {
                // changed is true only when the imported script id equals the current one, e.g.
                // both 12 gives true, and 12 against 15 gives false.
                changed = newDesign.script_id == this.orderInfoControl1.DataSource.scriptId;

                newDesign.script_id = this.orderInfoControl1.DataSource.scriptId;
                
                // -1 stands for "no solution selected", the same convention SaveDesign uses.
                newDesign.profile_solution_id = (this.SelectedProfileSolutionData == null) ? -1 : this.SelectedProfileSolutionData.id;
                newDesign.addon_solution_id = (this.SelectedAddonSolutionData == null) ? -1 : this.SelectedAddonSolutionData.id;

                this._designData = newDesign;
            }
            
            // Profile data is reset, the frame resized and the top view refreshed before the order
            // panel reloads for the selected frame. The canvas is repainted last.
            this.ResetProfileData();
            
            this.SetFrameSize();
            
            this.UpdateTopView();
            
            this.orderInfoControl1.LoadDataSource(m_canvas.SelectFrame, false, changed);
            
            this.m_canvas.DoInvalidate(true);
            
        }
          
        /// <summary>
        /// Because _filename is set first, SaveDesign skips its name prompt unless name is empty.
        /// SaveDesign catches its own exceptions, so this async void method only sees true or
        /// false.
        /// </summary>
        private async void AddToMyDesign(string name, int catelogId)
        {
            this._filename = name;
            // In the code_sketch version the catelogId argument is stored as the series id and the
            // catalog is forced to 0.
            if(Program.CurrentUserEntity.Parameters.cc_version == CCVersionType.code_sketch){
                this._catelogId = 0; //code-sketch必须没有系列
                this._seriesId = catelogId;
            }else{
                this._catelogId = catelogId;
            }
            
            bool succeed = await this.SaveDesign();
            if (succeed)
            {
                // The Contains check keeps a design that is already cached from being added twice.
                if (DesignDataHelper.Designs != null && !DesignDataHelper.Designs.Contains(this._designData))
                {
                    DesignDataHelper.Designs.Add(this._designData);
                }                    
                XAlertControl.Alert(this, "添加到图库成功!", "", XAlertPos.BottomLeft);
                return;
                
            }
        }

        /// <summary>
        /// Returns false when the name prompt is cancelled, when the entered name is empty, or when
        /// any step throws. Returns true after the server call succeeds and the completion handler
        /// runs.
        /// </summary>
        private async Task<bool> SaveDesign()
        {
            // Proposes a name from a script. It prefers the current order's script_id when above
            // 0, then the first selected frame's ScriptId. E.g. order script_id 0 and frame
            // ScriptId 7 looks up script 7.
            if (string.IsNullOrEmpty(this._filename))
            {
                ScriptInfoData scriptInfo = await ScriptInfoDataHelper.GetScriptInfoById(
                    ((_currentOrder != null && _currentOrder.script_id > 0)?(int?)_currentOrder.script_id:(int?)null) ??
                    (this.SelectedFrame.FirstOrDefault() == null ? (int?)null : this.SelectedFrame.FirstOrDefault().ScriptId)
                    , false);

                if (scriptInfo != null && scriptInfo.Script != null)
                {
                    this._filename = scriptInfo.Script.name;
                    this._filename_Eng = scriptInfo.Script.english;
                }

                XInputBox_Eng dlg = new XInputBox_Eng(@"请输入名称", @"请输入英文名称"
                    , this._filename
                    ,this._filename_Eng
                    , Program.Vendor, Properties.Resources.logo);

                // Cancelling clears both names, so the next save prompts again.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    this._filename = "";
                    this._filename_Eng = "";
                    return false;
                }
                else{
                    this._filename = dlg.GetInputText();
                    this._filename_Eng = dlg.GetInputText_En();
                    if (string.IsNullOrEmpty(this._filename))
                    {
                        return false;
                    }
                }
                
            }               
            
            this._filename = this._filename.Trim();
            this._filename_Eng = this._filename_Eng.Trim();
            
            try
            {
                WaitHelper.StartWaiting(this);

                using (HttpClient client = CydeTo.MyHttpClient.GetHttpClient())
                {
                    ((DataModel)this._modelData).ActiveLayer.OrderAttrs 
                        = this.orderInfoControl1.FixOrderAttrColor(this.orderInfoControl1.DataSource.orderAttrs);
                    
                    // Serialization runs after the OrderAttrs assignment above, so the saved bytes
                    // carry the color-fixed order attributes.
                    byte[] binData = this._modelData.SerializeModel();

                    // A missing design or a negative id means the server has no record yet, so a
                    // new one is posted. Otherwise the existing id is updated with PUT.
                    if (this._designData == null || this._designData.id < 0)
                    {
                        //保存
                        DesignData designData = new DesignData();
                        designData.id = -1;
                        designData.name = this._filename;
                        designData.english = this._filename_Eng;
                        designData.catelog_id = this._catelogId;
                        designData.series_id = this._seriesId;
                        designData.script_id = this.orderInfoControl1.DataSource.scriptId;
                        designData.content = binData;              
                        designData.profile_solution_id = (this.SelectedProfileSolutionData == null) ? -1 : this.SelectedProfileSolutionData.id;
                        designData.addon_solution_id = (this.SelectedAddonSolutionData == null) ? -1 : this.SelectedAddonSolutionData.id;
                        // A DesignMode of 0 ties the design to the current user; any other mode
                        // stores -1.
                        designData.user_id = this.DesignMode == 0 ? Program.CurrentUserEntity.User.id : -1;
                        
                        // A set DesignCatelog or SelectedSeriesData overrides the _catelogId and
                        // _seriesId values copied just above.
                        if(this.DesignCatelog != null){
                            designData.catelog_id = this.DesignCatelog.id;
                        }
                        if(this.SelectedSeriesData != null){
                            designData.series_id = this.SelectedSeriesData.id;
                        }
                        designData.UploadDesignImageToOss("design");
                        designData.SyncDesignContentToOss();
                        
                        HttpResponseMessage response = await client.PostAsJsonAsync("api/CCDesign/Postcc_design", designData);
                        response.EnsureSuccessStatusCode();

                        DesignData res = await response.Content.ReadAsAsync<DesignData>();

                        // The server's reply replaces _designData and supplies its id, so the next
                        // save of this design takes the update path.
                        this._designData = res;
                    }
                    else
                    {
                        var req = this._designData.ShallowCopyEntity();
                        req.content = binData;
                        req.name = this._filename;
                        req.english = this._filename_Eng;
                        req.script_id = this.orderInfoControl1.DataSource.scriptId;
                        req.profile_solution_id = (this.SelectedProfileSolutionData == null) ? -1 : this.SelectedProfileSolutionData.id;
                        req.addon_solution_id = (this.SelectedAddonSolutionData == null) ? -1 : this.SelectedAddonSolutionData.id;
                        req.user_id = this.DesignMode == 0 ? Program.CurrentUserEntity.User.id : -1;
                        // A _catelogId of 0 keeps the catalog already on the record. The series id
                        // is not changed on this path.
                        if(this._catelogId != 0){
                            req.catelog_id = this._catelogId;
                        }
                        req.UploadDesignImageToOss("design");
                        req.SyncDesignContentToOss();
                    
                        HttpResponseMessage response = await client.PutAsJsonAsync(string.Format("api/CCDesign/Putcc_design/{0}", req.id), req);
                        response.EnsureSuccessStatusCode();
                            
                        // These assignments run only after EnsureSuccessStatusCode passes.
                        // content_url and thumb_url are read from req after the OSS steps have run
                        // on it.
                        this._designData.name = req.name;
                        this._designData.english = req.english;
                        this._designData.content = req.content;
                        this._designData.catelog_id = req.catelog_id;
                        this._designData.script_id = req.script_id;
                        this._designData.profile_solution_id = req.profile_solution_id;
                        this._designData.addon_solution_id = req.addon_solution_id;
                        this._designData.user_id = req.user_id;
                        this._designData.content_url = req.content_url;
                        this._designData.thumb_url = req.thumb_url;
                        
                        
                    }
                
                    if (this.saveDesignCompletedHandler != null)
                    {
                        // The preview image comes from the same bytes that were sent, not from a
                        // fresh canvas capture.
                        Image img = CanvasExtension.GetWindowImage(binData);
                        this.saveDesignCompletedHandler(this._designData, img);
                    }
                }


                WaitHelper.StopWaiting();

            }
            catch (Exception ex)
            {
                // The wait indicator is stopped on both the success and failure paths.
                WaitHelper.StopWaiting();

                // Socket failures show the network message; every other exception shows the
                // generic save error. Both cases return false.
                if(ExceptionHelper.CheckIsSocketException(ex))
                {
                    XtraMessageBox.Show(MessageInfo.NetworkError, Program.Vendor);
                }
                else
                {
                    XtraMessageBox.Show(string.Format(MessageInfo.SaveError,CommonWords.DesignOrder), Program.Vendor);
                }

                return false;
                
            }
            
            return true;
        }

        /// <summary>
        /// async void with every exception swallowed, so a failed bump is silent. Designs with a
        /// negative id have no server record and are skipped.
        /// </summary>
        private async void IncreaseDesignFrequency(DesignData obj)
        {
            try
            {
                if(obj.id >= 0){
                    using (var c = CydeTo.MyHttpClient.GetHttpClient())
                    {
                        string strUrl = String.Format("api/CCDesign/PutDesignFrequency/{0}", obj.id);
                        HttpResponseMessage response = await c.PutAsJsonAsync(strUrl, obj);
                        response.EnsureSuccessStatusCode();

                        DesignData res = await response.Content.ReadAsAsync<DesignData>();
                        if (DesignDataHelper.Designs != null)
                        {
                            // The cached entry is matched by the id in the response. Only its
                            // frequency is overwritten, and nothing is added when no entry
                            // matches.
                            int index = DesignDataHelper.Designs.FindIndex(o => o.id == res.id);
                            if (index >= 0)
                            {
                                DesignDataHelper.Designs[index].frequency = res.frequency;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        
    }

    
}
