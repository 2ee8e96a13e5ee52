using HMIS.Security.DAL.IRepositories;
using HMIS.Security.DAL.Repositories;
using Microsoft.EntityFrameworkCore;
using Security.Model;
using Security.Model.Entities;
using Xunit;

namespace HMIS.Security.Tests;

[Collection(SecurityFixture.Collection)]
public class MenuAndPermissionTests : SecurityTest
{
    public MenuAndPermissionTests(SecurityFixture fixture) : base(fixture)
    {
        if (Get<IVWUserModuleRepository>().Get().Any(m => m.PermissionName == "m1")) return;
        Fixture.Seed(
            new VWUserModule { PermissionName = "m1", UserId = 901, PageIsActive = true, ParentModuleId = null },
            new VWUserModule { PermissionName = "m2", UserId = 901, PageIsActive = false, ParentModuleId = 9 },
            new VWUserModule { PermissionName = "m3", UserId = 902, PageIsActive = true, PermissionIsStatic = true, ParentModuleId = 9 },
            new VWUserModule { PermissionName = "m4", UserId = 902, PageIsActive = false, PermissionIsStatic = true },
            new VWUserModule { PermissionName = "m5", UserId = 902, PageIsActive = true },
            new VWuserServerPermission { ID = 901, ControllerName = "Orders ", ActionMethodName = "List", PermissionID = 1 },
            new VWuserServerPermission { ID = 903, ControllerName = "Help", ActionMethodName = "About", PermissionID = 2, IsStatic = true });
        var db = Get<SecurityDbEntities>();
        foreach (var (name, userId, active, isStatic) in new[] { ("u1", 901L, true, false), ("u2", 901L, false, false), ("u3", 902L, true, true), ("u4", 902L, true, false) })
            db.Database.ExecuteSql($"INSERT INTO \"VWUserUnModuledPage\" (\"PermissionName\", \"UserId\", \"PageIsActive\", \"PermissionIsStatic\", \"PermissionID\") VALUES ({name}, {userId}, {active}, {isStatic}, 1)");
    }

    [Fact]
    public void GetModulesForUserId_GivesTheUsersAndStaticActivePages()
    {
        var names = Get<IVWUserModuleRepository>().GetModulesForUserId(901).Select(m => m.PermissionName).ToList();

        Assert.Equal(new[] { "m1", "m3" }, names.Order());
    }

    [Fact]
    public void GetUserSubModule_WithNoParentGivesTopLevelRows()
    {
        var modules = Get<IVWUserModuleRepository>();

        Assert.Equal("m1", Assert.Single(modules.GetUserSubModule(901, null)).PermissionName);
        Assert.Equal("m2", Assert.Single(modules.GetUserSubModule(901, 9)).PermissionName);
    }

    [Fact]
    public void GetUserUnModuledPages_GivesTheUsersAndStaticActivePages()
    {
        var names = Get<IVWUserUnModuledPageRepository>().GetUserUnModuledPages(901).Select(p => p.PermissionName).ToList();

        Assert.Equal(new[] { "u1", "u3" }, names.Order());
    }

    [Fact]
    public void CheckUserServerPermission_IgnoresCaseAndSpacesAndHonoursStaticGrants()
    {
        var permissions = Get<IVWUserPermissionRepository>();

        Assert.True(permissions.CheckUserServerPermission(901, " orders", "LIST "));
        Assert.False(permissions.CheckUserServerPermission(902, "Orders", "List"));
        Assert.True(permissions.CheckUserServerPermission(902, "help", "about"));
        Assert.False(permissions.CheckUserServerPermission(901, "Orders", "Delete"));
    }
}
