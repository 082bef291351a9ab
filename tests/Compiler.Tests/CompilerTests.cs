/*
 * Checks how the Compiler reads formulas, text templates and conditions over named variables that
 * were first stored with Produce. Window fills a compiler with a numeric width, a height stored as
 * text and a colour, and each test then parses expressions that use them in square brackets.
 */
using System;
using CydeTo.DataTools;
using Xunit;

namespace Compiler.Tests
{
    public class CompilerTests
    {
        private static CydeTo.DataTools.Compiler Window()
        {
            var compiler = new CydeTo.DataTools.Compiler();
            compiler.Produce("宽", 1500);
            // The height is stored as the string "1200", yet the formulas below still treat it as
            // a number.
            compiler.Produce("高", "1200");
            compiler.Produce("颜色", "灰色");
            return compiler;
        }

        [Fact]
        public void FormulaOverVariables()
        {
            var compiler = Window();
            Assert.Equal(5400d, Convert.ToDouble(compiler.ParseValue("([宽]+[高])*2")));
            Assert.Equal(750d, Convert.ToDouble(compiler.ParseValue("[宽]/2")));
            // Full-width brackets and operators give the same result as their ASCII forms: (1500 +
            // 1200) × 2 = 5400.
            Assert.Equal(5400d, Convert.ToDouble(compiler.ParseValue("（[宽]＋[高]）＊2")));
            // The name is stored with its brackets as "[框长]", and [框长] in the template still finds
            // it: 1500 − 2 × 40 = 1420.
            compiler.Produce("[框长]", compiler.ParseValue("[宽]-2*40"));
            Assert.Equal("框料 1420 灰色", compiler.ParseName("框料 [框长] [颜色]"));
        }

        [Fact]
        public void ConditionExcludesRow()
        {
            var compiler = Window();
            Assert.False(compiler.ParseCondition("[颜色]='白色' and [宽]>1000", "辅料", "脚本"));
            Assert.True(compiler.ParseCondition("[颜色]='灰色' and [高]>=1200", "辅料"));
            // An empty condition counts as true.
            Assert.True(compiler.ParseCondition("", "辅料"));
        }

        [Fact]
        public void MissingVariableFails()
        {
            var compiler = Window();
            // With true as the second argument, a missing variable throws, and the exception holds
            // the name without its brackets.
            var ex = Assert.Throws<CydeTo.DataTools.Compiler.MissingVariableException>(() => compiler.ParseValue("[扇宽]*2", true));
            Assert.Equal("扇宽", ex.VariableName);
            Assert.Contains("五金方案", Assert.ThrowsAny<Exception>(() => compiler.ParseCondition("[扇宽]>0", "五金方案")).Message);
            // With false as the third argument, a missing variable makes the condition false
            // instead of throwing.
            Assert.False(compiler.ParseCondition("[扇宽]>0", "订单格式下拉选项条件", false));
        }
    }
}
