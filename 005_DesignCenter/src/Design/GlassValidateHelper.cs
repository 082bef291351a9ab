using System;
using System.Collections.Generic;
using System.Linq;
using Canvas.MyDrawTools;
using CydeTo;
using CydeTo.DataTools;
using DevExpress.XtraEditors;

namespace Canvas.Helper
{
    /// <summary>
    /// Checks each glass against the validation rules of its glass material: a rule whose
    /// condition holds shows its message, and an error rule stops the save.
    /// </summary>
    public static class GlassValidateHelper
    {
        public static bool Validate(IEnumerable<Glass> glasses)
        {
            List<GlassValidation> rules = DataLoaderFactory.Instance.GetLoader<GlassValidation>().Items ?? new List<GlassValidation>();
            Compiler compiler = new Compiler();
            foreach (Glass glass in glasses.Where(g => g.GlassData != null))
            {
                compiler.Produce("玻璃高", glass.ActualHeight);
                compiler.Produce("玻璃宽", glass.ActualWidth);
                compiler.Produce("玻璃厚度", glass.GlassData.thick);
                compiler.Produce("是否固定", glass.IsFixed ? "是" : "否");
                // The material's own rules when it carries them, else the loaded ones for it.
                foreach (GlassValidation rule in (glass.GlassData.GlassValidations ?? rules.Where(r => r.cc_glass_id == glass.GlassData.id))
                    .OrderBy(r => r.priority))
                {
                    if (string.IsNullOrEmpty(rule.condition) || !compiler.ParseCondition(rule.condition, glass.GlassData.name))
                        continue;
                    XtraMessageBox.Show(rule.prompt_msg, Program.Vendor);
                    if (rule.is_error)
                        return false;
                }
            }
            return true;
        }
    }
}
