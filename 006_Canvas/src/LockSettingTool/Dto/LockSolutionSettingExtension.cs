/*
 * Converts between per-leaf SashLockModel handle lists and CCLockSolutionSettingData records,
 * casting the stored int codes to and from the HandleAnchor, LeafFillType, LeafSourceType and
 * HandlePosition enums. SetLockSolutionModule writes saved settings into matching models. The
 * model overload of GetLockSolutionSettings reads handles back into records. The grid overload
 * folds a list of grid rows into a single record.
 */
using CydeTo.DataTools;
using Canvas.MyDrawTools;
using System.Collections.Generic;
using System.Linq;

namespace Canvas.LockSettingTool.Dto
{
    public static class LockSolutionSettingExtension
    {
        /// <summary>
        /// 把锁点定制方案中的锁点设定填入到sashlockmodels；
        /// 目前如要加入新型材的类型α，β，γ，δ，应当在此扩展填充地址；
        /// </summary>
        public static List<SashLockModel> SetLockSolutionModule(this List<SashLockModel> sashLockModels, List<CCLockSolutionSettingData> settings)
        {
            // Settings are applied in list order. Each one matches a model on anchor, fill type,
            // leaf index and leaf type, and a setting with no matching model is skipped.
            settings.ForEach(lss =>
            {
                var handle_anchor = (HandleAnchor)lss.handle_anchor;
                var leaf_fill_type = (LeafFillType)lss.leaf_fill_type;
                var leaf_type = (LeafSourceType)lss.leaf_type;
                var handle_position = (HandlePosition)lss.handle_position;
                var matchedModel = sashLockModels.FirstOrDefault(t => t.Anchor == handle_anchor && t.LeafFillType == leaf_fill_type && t.LeafIndex == lss.leaf_index && t.LeafType == leaf_type);
                if (matchedModel != null)
                {
                    // Creates the handle list when it is null so the Add below cannot fail.
                    matchedModel.Handles = matchedModel.Handles ?? new List<Handle>();
                    // Only a handle at the same position whose default id is null or at most 0 is
                    // reused. After one setting fills position P with default 5, a second setting
                    // for P on that model adds a new handle rather than overwriting it.
                    var matchedHandle = matchedModel.Handles.FirstOrDefault(t => t.Position == handle_position && (!t.DefaultAddonId.HasValue || t.DefaultAddonId <= 0));
                    if (matchedHandle != null)
                    {
                        // A reused handle keeps its ActualAddonId; only a newly created handle
                        // gets it set to the default.
                        matchedHandle.DefaultAddonId = lss.default_addon_id;
                        matchedHandle.OptionalAddonId = lss.optional_addon_ids;
                    }
                    else
                    {
                        var handle = new Handle { DefaultAddonId = lss.default_addon_id, OptionalAddonId = lss.optional_addon_ids, ActualAddonId = lss.default_addon_id, Anchor = handle_anchor, Position = handle_position };
                        matchedModel.Handles.Add(handle);
                    }
                }
            });
            return sashLockModels;
        }

        /// <summary>
        /// Emits one record per handle whose default addon id is positive, so handles left unset
        /// are dropped.
        /// </summary>
        public static List<CCLockSolutionSettingData> GetLockSolutionSettings(this List<SashLockModel> sashLockModels, string openway, int seriesId)
        {
            var lockSolutionSettings = new List<CCLockSolutionSettingData>();
            sashLockModels.ForEach(s =>
            {
                s.Handles.ForEach(t =>
                {
                    if (t.DefaultAddonId.HasValue && t.DefaultAddonId > 0)
                    {
                        var setting = new CCLockSolutionSettingData
                        {
                            bar_position = s.LockAndHandlePosition,
                            handle_anchor = ((int)s.Anchor),
                            default_addon_id = t.DefaultAddonId.Value,
                            leaf_type = (int)s.LeafType,
                            leaf_fill_type = (int)s.LeafFillType,
                            leaf_index = s.LeafIndex,
                            trade_no = s.TradeNo,
                            handle_position = ((int)t.Position),
                            openway = openway,
                            series_id = seriesId,
                            optional_addon_ids = t.OptionalAddonId
                        };
                        lockSolutionSettings.Add(setting);
                    }
                });
            });
            return lockSolutionSettings;
        }

        /// <param name="openway">框扇开启方式，例如：平开，转向：左内</param>
        public static CCLockSolutionSettingData GetLockSolutionSettings(this List<LeafLockSettingGridViewObj> leafLockModels, string openway, int seriesId)
        {
            // Returns null for an empty list or a null first element.
            if (leafLockModels.Count > 0 && leafLockModels.FirstOrDefault() != null)
            {
                var first = leafLockModels.FirstOrDefault();
                // Rows {7 default, 3, 9} give default 7 and optional "3,9". Rows {3, 9} with no
                // default give default 3 and optional "3,9", so the first row appears in both.
                var default_addon_id = (leafLockModels.FirstOrDefault(o => o.is_default) ?? first).addon_id;
                // If several rows are flagged default, only the first becomes the default, and the
                // others appear in neither field.
                var optionalAddonIds = leafLockModels.Where(o => !o.is_default).ToList().ConvertAll(p => p.addon_id);
                var optionalAddonIdStr = string.Join(",", optionalAddonIds);
                // bar_position, handle_anchor, leaf_index, handle_position and trade_no stay
                // unset. Leaf type and fill type come from the first row only.
                var setting = new CCLockSolutionSettingData
                {
                    default_addon_id = default_addon_id,
                    leaf_type = (int)first.leaf_type,
                    leaf_fill_type = (int)first.leaf_fill_type,
                    openway = openway,
                    series_id = seriesId,
                    optional_addon_ids = optionalAddonIdStr
                };
                return setting;
            }
            return null;
        }
    }
}
