using System;
using System.Linq;
using System.Threading.Tasks;
using CydeTo.DataTools;
using CydeTo.Services.UserService;
using DesignCenter;
using Xunit;

[Collection("main server")]
public class StartTests
{
    [Fact]
    public void StartLoadsTheUserFromTheMainServerAndCreatesTheMainWindow()
    {
        // As Main does before the start: WinForms is set up before any request runs.
        System.Windows.Forms.Application.EnableVisualStyles();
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

    [Fact]
    public async Task UserServiceAddsAUserThatTheStartCanLoadAndChangesIt()
    {
        var service = new UserService();
        var added = await service.AddUser(new UserData { username = "clerk", password = "clerk", role = "店员" });
        added.phone = "13800000003";
        await service.UpdateUser(added.id, added);
        Assert.Equal("13800000003", (await CydeTo.UserEntity.Load("clerk")).User.phone);
        await Assert.ThrowsAsync<ArgumentException>(() => service.AddUser(added));
    }
}
