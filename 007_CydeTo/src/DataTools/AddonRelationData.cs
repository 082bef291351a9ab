using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace CydeTo.DataTools
{
    /// <summary>
    /// An addon that comes with another addon.
    /// </summary>
    public partial class AddonRelationData
    {
        public int id { get; set; }
        public int? base_id { get; set; }
        public int? link_id { get; set; }
        public string quantity { get; set; }
    }

    /// <summary>
    /// An addon (or auxiliary profile) that comes with an addon or a bar.
    /// </summary>
    public partial class AddonProfileRelationData
    {
        public int id { get; set; }
        public int? base_addon_id { get; set; }
        public int? link_bar_id { get; set; }
        public string quantity { get; set; }
    }

    /// <summary>
    /// An addon of an addon solution, taken when its condition holds.
    /// </summary>
    public partial class AddonSolutionItemData
    {
        public int id { get; set; }
        public int addon_solution_id { get; set; }
        public string addon_id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string category { get; set; }
        public string enable_condition { get; set; }
        public string quantity { get; set; }
        public string rebate { get; set; }
        public bool is_factory_install { get; set; }
        public AddonData cc_addon { get; set; }
    }

    /// <summary>
    /// A glass of a glass solution.
    /// </summary>
    public partial class CCGlassSolutionItem
    {
        public int id { get; set; }
        public double? rebate { get; set; }
        public GlassData cc_glass { get; set; }
    }

    /// <summary>
    /// A gasket of the catalogue.
    /// </summary>
    public class GasketData
    {
        public int id { get; set; }
        public int? series_id { get; set; }
        public GasketType type { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string unit { get; set; }
        public string category { get; set; }
        public string length { get; set; }
        public bool is_factory_install { get; set; }
    }

    /// <summary>
    /// A glass design (a pattern or process of glass).
    /// </summary>
    public class GlassDesignData
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// An addon or a glass that a grille template uses.
    /// </summary>
    public partial class StripAddoData
    {
        public int id { get; set; }
        public int? strip_id { get; set; }
        public string addon_id { get; set; }
        public string quantity { get; set; }
    }

    public partial class StripGlassData
    {
        public int id { get; set; }
        public int? strip_id { get; set; }
        public int? glass_id { get; set; }
    }

    /// <summary>
    /// A colour of the catalogue: a plain colour, or a texture picture.
    /// </summary>
    public class CCColor
    {
        public int id { get; set; }
        public string name { get; set; }
        public string rgb { get; set; }
        public string texture_url { get; set; }

        [JsonIgnore]
        public Image texture { get; set; }
    }

    /// <summary>
    /// Loads the colours and their texture pictures; gives a brush to paint a bar of a colour.
    /// </summary>
    public class CCColorLoader : BaseDataLoader<CCColor>
    {
        protected override Task<List<CCColor>> LoadInternal()
        {
            return LoadInternal("api/CCColor/Getcc_color");
        }

        protected override void AfterLoad(List<CCColor> items)
        {
            base.AfterLoad(items);
            LoadTextures(items);
        }

        private async Task LoadTextures(List<CCColor> items)
        {
            foreach (var color in items.Where(c => !string.IsNullOrEmpty(c.texture_url)).ToList())
            {
                try
                {
                    color.texture = await Extensions.OssExtension.GetImageFromUrl(color.texture_url);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The colour's texture, or its plain colour; null for a colour the catalogue lacks.
        /// </summary>
        public TextureBrush GetTextureBrush(string colorName)
        {
            var color = Items?.FirstOrDefault(c => c.name == colorName);
            if (color == null)
                return null;
            if (color.texture != null)
                return new TextureBrush(color.texture);
            if (string.IsNullOrEmpty(color.rgb))
                return null;
            var bitmap = new Bitmap(1, 1);
            bitmap.SetPixel(0, 0, ColorTranslator.FromHtml(color.rgb));
            return new TextureBrush(bitmap);
        }
    }
}

namespace CydeTo.DataTools
{
    /// <summary>
    /// The fields of an addon relation that a bill of materials reads: the linked addon's count formula, colour and
    /// the condition that enables it.
    /// </summary>
    public partial class AddonRelationData
    {
        public string count { get; set; }
        public string color { get; set; }
        public string enable_condition { get; set; }
        public bool? is_factory_install { get; set; }
    }
}
