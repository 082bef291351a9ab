/*
 * Checks that OrderInfoControl builds its order form from the order formats of the frame's script
 * and fills it from the frame's saved attributes. The script info is put into the shared
 * ScriptInfoDataHelper.ScriptInfoDatas list first, so SetOrder finds script 9101 there. The test
 * then reads the layout items, each tagged with its OrderFormatData, to see their values and
 * visibility.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Canvas.MyDrawTools;
using Canvas.UiTools;
using CydeTo.DataTools;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Xunit;

namespace Canvas.Tests
{
    public class OrderInfoControlTests
    {
        [Fact]
        public async Task FrameOrderLoadsItsProductsFormatWithTheFramesAttributes()
        {
            // Each format has a combo list, a value used when the order has none (auto_value) and
            // a seq that fixes its place on the form; the screen-colour format is enabled only
            // when the condition on the screen field holds.
            ScriptInfoDataHelper.ScriptInfoDatas.Add(new ScriptInfoData
            {
                Script = new ScriptData { id = 9101, name = "平开窗" },
                OrderFormats = new List<OrderFormatData>
                {
                    new OrderFormatData { key = "glass", name = "boli", label = "玻璃", combox_list = "5+9A+5;5+12A+5", auto_value = "5+9A+5", seq = 1 },
                    new OrderFormatData { key = "screen", name = "shachuang", label = "纱窗", combox_list = "有;无", auto_value = "无", seq = 2 },
                    new OrderFormatData { key = "screenColor", name = "shasechuang", label = "纱网颜色", combox_list = "灰;黑", auto_value = "灰", seq = 3, enable_condition = "[纱窗]='有'" },
                }
            });
            var frame = new Frame { ScriptId = 9101, OrderAttrs = new List<OrderAttrData> { new OrderAttrData { key = "glass", label = "玻璃", name = "boli", value = "5+12A+5" } } };
            var control = new OrderInfoControl();

            await control.SetOrder(frame);

            var layout = (LayoutControl)control.Controls.Find("layoutControl2", true).Single();
            var items = layout.Root.Items.OfType<LayoutControlItem>().ToDictionary(i => ((OrderFormatData)i.Tag).label);
            Assert.Equal(new[] { "玻璃", "纱窗", "纱网颜色" }, items.Keys);
            // The frame's saved glass value "5+12A+5" takes the place of the format's auto_value
            // "5+9A+5".
            Assert.Equal("5+12A+5", items["玻璃"].Control.Text);
            // The frame stores no screen value, so the format's auto_value "无" is used.
            Assert.Equal("无", items["纱窗"].Control.Text);
            // The screen value is "无", so the condition "[纱窗]='有'" is false and the screen-colour
            // item is hidden.
            Assert.Equal(LayoutVisibility.Never, items["纱网颜色"].Visibility);
            Assert.Equal(9101, control.DataSource.scriptId);
        }
    }
}
