using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Canvas.Extension;
using Canvas.MyDrawTools;
using Canvas.UiTools;
using CydeTo;
using CydeTo.DataTools;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Canvas.Tests
{
    // The bill of materials of a frame 1500 x 1200 with a mullion at x = 700, a sash in the right cell and glass in
    // the left one, by the profiles and glass of the main server seed's series 801 (ids 801 on) and a script whose
    // variable 压线扣减 is 20.
    [Collection("main server")]
    public class BomTests
    {
        // The seed's records of a kind (those numbered from 801, or those given), as the main server hands them to the loaders.
        internal class SeedLoader<T> : BaseDataLoader<T>
        {
            private readonly string _key;
            private readonly Func<JToken, bool> _which;

            public SeedLoader(string key, Func<JToken, bool> which = null)
            {
                _key = key;
                _which = which ?? (r => (int)r["id"] > 800);
            }

            protected override Task<List<T>> LoadInternal()
            {
                return Task.FromResult((Seed()[_key] ?? new JArray()).Where(_which).ToList().Select(r => r.ToObject<T>()).ToList());
            }
        }

        private static JToken Seed()
        {
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
            return JObject.Parse(File.ReadAllText(Path.Combine(root, "stubs", "MainServer", "seed.json")))["mainServer"];
        }

        private static async Task<ScriptInfoData> Load()
        {
            Program.CurrentUserEntity = new UserEntity { Parameters = new ParameterData() };
            var script = new ScriptInfoData
            {
                Script = new ScriptData { id = 8, name = "平开窗下料" },
                Variables = new List<ScriptVarData> { new ScriptVarData { id = 81, name = "压线扣减", priority = 1,
                    ScriptVarItems = new List<ScriptVarItemData> { new ScriptVarItemData { id = 81, formula = "20", priority = 1 } } } },
                ScriptProcessStepPriceData = new List<ScriptProcessStepPriceData> { new ScriptProcessStepPriceData { step_id = 3, step_name = "切割", step_price = "2", quantity = "5", son_count = "1" } }
            };
            ScriptInfoDataHelper.ScriptInfoDatas.RemoveAll(s => s.Script.id == script.Script.id);
            ScriptInfoDataHelper.ScriptInfoDatas.Add(script);
            DataLoaderFactory.Instance.Register(new SeedLoader<ProfileData>("CCProfile"));
            DataLoaderFactory.Instance.Register(new SeedLoader<AddonData>("CCAddon"));
            DataLoaderFactory.Instance.Register(new SeedLoader<AddonSolutionItemData>("CCAddonSolutionItem"));
            DataLoaderFactory.Instance.Register(new SeedLoader<CCGlassSolutionItem>("CCGlassSolutionItem"));
            // The parameters are first fetched from the server while the process steps are priced.
            DataLoaderFactory.Instance.Register(new DataLoader<ParamData>("api/Param/Getparam"));
            await DataLoaderFactory.Instance.GetLoader<ProfileData>().Load(true);
            await DataLoaderFactory.Instance.GetLoader<AddonData>().Load(true);
            await DataLoaderFactory.Instance.GetLoader<CCGlassSolutionItem>().Load(true);
            return script;
        }

        private static DesignModel Design()
        {
            var model = new DesignModel();
            var canvas = new ClickCanvas(model);
            canvas.CommandSelectDrawTool(Frame.ObjectType);
            canvas.Click(0, 0);
            canvas.Click(1500, 1200);
            canvas.CommandSelectDrawTool(Mullion.ObjectType);
            canvas.Click(700, 500);
            canvas.CommandSelectDrawTool(Sash.ObjectType);
            canvas.Click(1100, 500);
            canvas.CommandEscape();
            var frame = model.WindowFrames.Single();
            frame.ScriptId = 8;
            // The series' profiles and glass, as the editor gives them to a frame.
            frame.SetProfiles(ProfileDataHelper.ProfileDatas, new ProductSeriesData { id = 801 });
            return model;
        }

        // The bill, with the messages the calculator showed on the way (each closed as it opens).
        private static async Task<Tuple<OrderOutitemMapper, List<string>>> Bom(DesignModel model, ScriptInfoData script, int count = 1)
        {
            var messages = new List<string>();
            var closeMessages = new Timer { Interval = 200 };
            closeMessages.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().ToList())
                {
                    messages.Add((box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box) as string) ?? box.Text);
                    box.Close();
                }
            };
            closeMessages.Start();
            var order = new OrderInfoControlData { color = "白", innerColor = "白", outterColor = "白" };
            var filling = new FrameBomCalculator(order, new CustomerData(), count, "", script, 0, new List<OrderAttrData>(), model).FillOutItemMapper();
            // Its awaits resume on the WinForms message loop of the canvas's thread, which this pumps until done.
            while (!filling.IsCompleted)
                Application.DoEvents();
            var bom = await filling;
            closeMessages.Stop();
            return Tuple.Create(bom, messages);
        }

        [Fact]
        public async Task TheBillHasTheProfilesGlassAndAddonsTheFormulasSay()
        {
            var script = await Load();

            var result = await Bom(Design(), script);
            var bom = result.Item1;

            Assert.Empty(result.Item2);
            // The frame's bars, the mullion (1200 less the two frame bars of 60) and the sash's two leaves as drawn;
            // each frame bar's bead is its length less the script's 压线扣减 (20), and only the top bar has a
            // top track ([定位]=='上').
            var rows = bom.OutitemBomList.Select(b => b.name + " " + b.length).OrderBy(r => r).ToList();
            Assert.Equal(new[] { "50扇 1080", "50扇 1080", "50扇 1080", "50扇 1080", "50扇 375", "50扇 375", "50扇 375", "50扇 375",
                "60框 1200", "60框 1200", "60框 1500", "60框 1500", "80中梃 1080", "上滑轨 1500",
                "压线 1180", "压线 1180", "压线 1480", "压线 1480", "玻璃胶条 2510", "玻璃胶条 2510", "玻璃胶条 3360" }, rows);
            // The glass fills the left cell (600 x 1080, 100 a m²) and each leaf of the sash within its leaf bars of 50
            // (275 x 980); a gasket is ([玻璃宽]+[玻璃高])*2; two corner pieces a frame bar.
            var glass = bom.OutitemGlassList.Select(g => string.Format("{0} {1} {2} {3:0.##}", g.location, g.width, g.height, g.price)).OrderBy(g => g);
            Assert.Equal(new[] { "FF1 600 1080 64.8", "LF1 275 980 26.95", "LF2 275 980 26.95" }, glass);
            // No pane was given a steel type, so none is marked steel.
            Assert.DoesNotContain(bom.OutitemGlassList, g => g.is_steel);
            Assert.Equal(8, bom.OutitemAddonList.Where(a => a.name == "角码").Sum(a => a.quantity));
            // The script's one process step: 2 a piece for 5 pieces.
            Assert.Equal(new double?[] { 10 }, bom.ProcessStepPriceList.Select(p => p.money));
        }

        [Fact]
        public async Task AFlyScreensAccessoriesAreCountedForEachWindowOrdered()
        {
            var script = await Load();
            var model = Design();
            new ClickCanvas(model).Draw(FlyScreen.ObjectType, 350, 500);
            model.WindowFrames.Single().FlyScreenList.Single().GlassData = new GlassData { name = "纱网",
                cc_glass_items = new List<GlassItemData> { new GlassItemData { name = "纱网压条", code = "SY", count = "2", calc_formula = "[玻璃宽]" } } };

            var bom = (await Bom(model, script, 2)).Item1;

            Assert.Equal(4, bom.OutitemBomList.Where(b => b.name == "纱网压条").Sum(b => b.count));
        }

        [Fact]
        public async Task AGlassBelowItsMinimumAreaIsWeighedAndPricedAtTheMinimum()
        {
            var script = await Load();
            var model = Design();
            model.WindowFrames.Single().FixedGlassList.Single().GlassData.louvre_min_area = 1;

            var glass = (await Bom(model, script)).Item1.OutitemGlassList.Single(g => g.location == "FF1");

            // 0.648 m² is raised to 1 m²: 10 kg, at 100 a m².
            Assert.Equal(new double?[] { 10, 100 }, new[] { glass.weight, glass.price });
        }
    }
}
