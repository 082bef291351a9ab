using System.Linq;
using DesignCenter;
using Xunit;

[Collection("main server")]
public class StartTests
{
    [Fact]
    public void StartLoadsTheUserFromTheMainServerAndCreatesTheMainWindow()
    {
        using (var window = Program.Start())
        {
            var user = CydeTo.Program.CurrentUserEntity;
            Assert.Equal("admin", user.name);
            Assert.True(user.IsAdmin);
            Assert.False(user.IsAgent);
            Assert.True(user.Parameters.cc_useDiscOff);
            Assert.Contains(user.PrivilegeActionList, p => p.action_code == "ReportDesign");
            Assert.True(window.IsMdiContainer);
            Assert.Same(window.ModulesNavigator, CydeTo.Program.ModulesNavigator);
        }
    }
}
