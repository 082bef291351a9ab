using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Canvas;
using Canvas.Extension;
using Canvas.MyDrawTools;
using CydeTo.DataTools;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Canvas.Tests
{
    // The price and cost of a frame 1500 x 1200 with a mullion at x = 700, a sash in the right cell and
    // glass in the left one, by the script of the main server's seed (stubs/MainServer/seed.json).
    public class PriceAndCostTests
    {
        private static JToken Seed()
        {
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", ".."));
            return JObject.Parse(File.ReadAllText(Path.Combine(root, "stubs", "MainServer", "seed.json")))["mainServer"];
        }

        // The seed's script, as the server hands it to ScriptInfoDataHelper.
        private static ScriptInfoData LoadScript(Action<ScriptInfoData> change = null)
        {
            var script = Seed()["ScriptInfo"][0].ToObject<ScriptInfoData>();
            change?.Invoke(script);
            ScriptInfoDataHelper.ScriptInfoDatas.RemoveAll(s => s.Script.id == script.Script.id);
            ScriptInfoDataHelper.ScriptInfoDatas.Add(script);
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
            // The frame takes the profiles and glass of the seed's series 2, as the editor gives them.
            DataLoaderFactory.Instance.Register(new BomTests.SeedLoader<CCGlassSolutionItem>("CCGlassSolutionItem", r => (int)r["series_id"] == 2));
            DataLoaderFactory.Instance.GetLoader<CCGlassSolutionItem>().Load(true).Wait();
            var profiles = Seed()["CCProfile"].Where(p => (int?)p["series_id"] == 2).Select(p => p.ToObject<ProfileData>()).ToList();
            model.WindowFrames.Single().SetProfiles(profiles, Seed()["CCProductSeries"].First(p => (int)p["id"] == 2).ToObject<ProductSeriesData>());
            return model;
        }

        private static Task<List<OutitemMoneyData>> Money(DesignModel model)
        {
            return model.CompileMoney(new CustomerData(), 7, new List<OrderAttrData>(), 1, new List<OutitemBomData>(), new List<OutitemGlassData>(), new List<OutitemAddonData>());
        }

        [Fact]
        public async Task MoneyLinesGiveThePricesTheFormulasSayAndAConditionExcludesARow()
        {
            LoadScript();

            var lines = await Money(Design());

            // 窗款: 400 x 1.2 (the area 1.8 is over 1.5) per m², 1.8 m²; 推拉扇: 120 a leaf, two leaves;
            // 玻璃: 100 a m² of the cell's 0.6 x 1.08 and each leaf's 0.275 x 0.98; 安装费: 30 a frame. 纱扇 needs a
            // screen leaf and is left out.
            Assert.Equal(new[] { "窗款", "推拉扇", "玻璃", "安装费" }, lines.Select(l => l.name));
            Assert.Equal(new double?[] { 864, 240, 118.7, 30 }, lines.Select(l => l.money.HasValue ? Math.Round(l.money.Value, 2) : l.money));
            Assert.Equal(480, lines[0].price);
        }

        [Fact]
        public async Task CostLinesGiveThePricesTheFormulasSayWithTheGlassRaisedToItsMinimumArea()
        {
            LoadScript();

            var costs = await Design().CompileCost(new CustomerData(), 7, new List<OrderAttrData>(), 2, null, null, null);

            // 型材成本: 35 a metre of the 5.4 m perimeter; 玻璃成本: 60 a m², each pane (the cell's 0.65 m², the leaves'
            // 0.27 m²) raised to the minimum of 1; both for two windows.
            Assert.Equal(new[] { "型材成本", "玻璃成本" }, costs.Select(c => c.name));
            Assert.Equal(new double?[] { 378, 360 }, costs.Select(c => c.money));
        }

        [Fact]
        public async Task AMoneyLineNamingAMissingVariableIsReportedAndTheOthersStillCome()
        {
            LoadScript(s => s.Moneys.Add(new ScriptMoneyData { id = 6, name = "运费", price = "[运费单价]", quantity = "1",
                calc_method = ScriptMoneyData.ScriptMoneyDataCalcMethod.Frame, priority = 2 }));
            string message = null;
            var closeMessages = new Timer { Interval = 200 };
            closeMessages.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().ToList())
                {
                    message = (box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box) as string) ?? box.Text;
                    box.Close();
                }
            };
            closeMessages.Start();

            var lines = await Money(Design());
            closeMessages.Stop();

            Assert.Contains("运费单价", message);
            Assert.Equal(new[] { "窗款", "推拉扇", "玻璃", "安装费" }, lines.Select(l => l.name));
        }

        [Fact]
        public async Task TheBottomProfilesAreTheHorizontalMullionsNotTheVerticalOne()
        {
            LoadScript(s => s.Moneys.Add(new ScriptMoneyData { id = 6, name = "底铝", price = "1", quantity = "[底铝总长]",
                calc_method = ScriptMoneyData.ScriptMoneyDataCalcMethod.Frame, priority = 6 }));

            var lines = await Money(Design());

            // The window's one mullion stands upright, so it gives no bottom profile length.
            Assert.Equal(0, lines.Where(l => l.name == "底铝").Sum(l => l.money ?? 0));
        }

        [Fact]
        public async Task EndUserLinesGiveTheEndUsersPrices()
        {
            LoadScript(s => s.EndUserScriptMoneys.AddRange(new[]
            {
                new EndUserScriptMoneyData { id = 11, name = "窗款", price = "500", quantity = "[面积]", calc_method = ScriptMoneyData.ScriptMoneyDataCalcMethod.BATCH, priority = 1 },
                new EndUserScriptMoneyData { id = 12, name = "安装费", price = "40", quantity = "1", priority = 2 }
            }));
            var model = Design();
            model.WindowFrames.Single().ScriptId = 7;

            var lines = await model.CompileMoneyEndUser(new CustomerData(), 7, new List<OrderAttrData>(), 1, false);

            // 窗款 by the frame (1.8 m² at 500), 安装费 by the order.
            Assert.Equal(new[] { "窗款", "安装费" }, lines.Select(l => l.name));
            Assert.Equal(new double?[] { 900, 40 }, lines.Select(l => l.money));
        }

        [Fact]
        public async Task AFrameWithoutEndUserLinesLeavesTheOrdersLinesForTheEndUser()
        {
            LoadScript();
            var model = Design();
            model.WindowFrames.Single().ScriptId = 7;

            var lines = await model.CompileMoneyEndUser(new CustomerData(), 7, new List<OrderAttrData>(), 1, false);

            // The script has no end-user lines, so the frame gives none, and the order takes its own line 安装费.
            Assert.Equal(new[] { "安装费" }, lines.Select(l => l.name));
            Assert.Equal(30, lines.Single().money);
        }

        [Fact]
        public async Task AnOrderFailingAnErrorCheckOfItsScriptMayNotBeSaved()
        {
            LoadScript(s => s.Validations = new List<ScriptValidationData>
            {
                new ScriptValidationData { id = 1, condition = "[面积] > 1.5", prompt_msg = "面积超过1.5", is_error = true,
                    calc_method = ScriptValidationData.ScriptValidationDataCalcMethod.EachFrame }
            });
            var model = Design();
            model.WindowFrames.Single().ScriptId = 7;
            var closeMessages = new Timer { Interval = 200 };
            closeMessages.Tick += (s, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
            closeMessages.Start();

            var maySave = await model.CompileScriptValidate(new CustomerData(), new List<OrderAttrData>());
            closeMessages.Stop();

            Assert.False(maySave);
        }
    }
}
