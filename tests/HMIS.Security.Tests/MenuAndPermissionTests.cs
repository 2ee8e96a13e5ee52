/*
 * Tests the menu and server-permission views for users 901 and 902. The constructor fills the view
 * tables once. Each tuple gives a permission name, user, page activity, static flag and parent
 * module. The menu and page lists are expected to keep a user's own active rows plus the active
 * static rows of any user.
 */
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
            new VWuserServerPermission { ID = 901, ControllerName = "Orders ", ActionMethodName = "List", PermissionID = 1 },
            new VWuserServerPermission { ID = 903, ControllerName = "Help", ActionMethodName = "About", PermissionID = 2, IsStatic = true });
        var db = Get<SecurityDbEntities>();
        // ExecuteSql turns each interpolated value into a parameter, and a null parent is written
        // as NULL.
        foreach (var (name, userId, active, isStatic, parent) in new (string, long, bool, bool, long?)[] { ("m1", 901, true, false, null), ("m2", 901, false, false, 9), ("m3", 902, true, true, 9), ("m4", 902, false, true, null), ("m5", 902, true, false, null), ("m6", 904, true, false, null), ("m6", 905, true, false, null) })
            db.Database.ExecuteSql($"INSERT INTO \"VWUserModules\" (\"PermissionName\", \"UserId\", \"PageIsActive\", \"PermissionIsStatic\", \"ParentModuleId\", \"PermissionID\") VALUES ({name}, {userId}, {active}, {isStatic}, {parent}, 1)");
        foreach (var (name, userId, active, isStatic) in new[] { ("u1", 901L, true, false), ("u2", 901L, false, false), ("u3", 902L, true, true), ("u4", 902L, true, false) })
            db.Database.ExecuteSql($"INSERT INTO \"VWUserUnModuledPage\" (\"PermissionName\", \"UserId\", \"PageIsActive\", \"PermissionIsStatic\", \"PermissionID\") VALUES ({name}, {userId}, {active}, {isStatic}, 1)");
    }

    [Fact]
    public void GetModulesForUserId_GivesTheUsersAndStaticActivePages()
    {
        var names = Get<IVWUserModuleRepository>().GetModulesForUserId(901).Select(m => m.PermissionName).ToList();

        // m1 is 901's active row and m3 is static and active. m2 is inactive, m4 is static but
        // inactive, and m5 belongs to 902 without being static.
        Assert.Equal(new[] { "m1", "m3" }, names.Order());
        var modules = Get<IVWUserModuleRepository>();
        // Users 904 and 905 share the name m6; each must get its own row back with its own UserId.
        Assert.Equal(904, Assert.Single(modules.GetModulesForUserId(904), m => m.PermissionName == "m6").UserId);
        Assert.Equal(905, Assert.Single(modules.GetModulesForUserId(905), m => m.PermissionName == "m6").UserId);
    }

    [Fact]
    public void GetUserSubModule_WithNoParentGivesTopLevelRows()
    {
        var modules = Get<IVWUserModuleRepository>();

        Assert.Equal("m1", Assert.Single(modules.GetUserSubModule(901, null)).PermissionName);
        // m2 is inactive yet expected, and static m3 under parent 9 is not, so this lookup goes by
        // user and parent alone.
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

        // The view row's ID is matched as the user ID. Row 901 grants user 901 Orders/List,
        // matched trimmed and case-insensitive, and static row 903 grants Help/About to anyone.
        Assert.True(permissions.CheckUserServerPermission(901, " orders", "LIST "));
        Assert.False(permissions.CheckUserServerPermission(902, "Orders", "List"));
        Assert.True(permissions.CheckUserServerPermission(902, "help", "about"));
        Assert.False(permissions.CheckUserServerPermission(901, "Orders", "Delete"));
    }
}
