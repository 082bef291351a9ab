/*
 * Serializes a bare 1500 × 1200 frame into an order, converts it to DXF through
 * DrawDxfProxy.OrderToDxf, and saves the file to the temp folder. The saved text is then read as
 * pairs of group code and value, and each LINE entity's end points are gathered as "x1,y1-x2,y2"
 * strings, among which the frame's four outer edges must appear.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Canvas;
using Canvas.MyDrawTools;
using Canvas.MyDrawTools.Dxf;
using CydeTo.DataTools;
using netDxf;
using Xunit;

namespace Canvas.Tests
{
    public class DrawDxfTests
    {
        [Fact]
        public async Task OrderToDxfWritesTheFrameOutline()
        {
            var model = new DesignModel();
            var frame = new Frame();
            frame.SetCorners(new UnitPoint(0, 0), new UnitPoint(1500, 1200));
            model.ActiveLayer.AddObject(frame);
            // The order carries the model only in serialized form, as content.
            var order = new CCOrderData { content = model.SerializeModel() };

            var dxf = new DxfDocument();
            await DrawDxfProxy.OrderToDxf(new List<CCOrderData> { order }, dxf);
            string file = Path.Combine(Path.GetTempPath(), "frame-outline.dxf");
            // Save's return value is asserted, so a failed write stops the test before the file is
            // read.
            Assert.True(dxf.Save(file));

            // Each LINE entity's group codes 10/20 and 11/21 are its start and end points.
            var lines = new List<string>();
            string[] text = File.ReadAllLines(file).Select(l => l.Trim()).ToArray();
            // An ASCII DXF file alternates code lines and value lines, so stepping by two keeps
            // codes on even indexes, and stopping one short keeps i + 1 in range.
            for (int i = 0; i < text.Length - 1; i += 2)
                if (text[i] == "0" && text[i + 1] == "LINE")
                {
                    var codes = new Dictionary<string, double>();
                    // A LINE's codes are read up to the next code 0, which starts the next entity.
                    for (int j = i + 2; j < text.Length - 1 && text[j] != "0"; j += 2)
                        if (new[] { "10", "20", "11", "21" }.Contains(text[j]))
                            codes[text[j]] = double.Parse(text[j + 1], CultureInfo.InvariantCulture);
                    // A LINE missing one of the four codes throws KeyNotFoundException here. A
                    // line from (1500, 0) to (0, 0) becomes "1500,0-0,0".
                    lines.Add(string.Format("{0},{1}-{2},{3}", codes["10"], codes["20"], codes["11"], codes["21"]));
                }
            // The frame's four bars each give a closed outline; their outer edges are the 1500 x 1200 outline.
            Assert.Contains("1500,0-0,0", lines);
            // Each edge must appear in exactly this direction; the same edge drawn the other way
            // round would not match.
            Assert.Contains("0,0-0,1200", lines);
            Assert.Contains("0,1200-1500,1200", lines);
            Assert.Contains("1500,1200-1500,0", lines);
        }
    }
}
