/*
 * Tests role, role-group and role-permission lookups on one seeded set of roles 81 to 83 and
 * groups 81 and 82, added once per shared database. It also tests adding a user to a role. Deleted
 * rows are seeded beside live ones so the lookups are checked for leaving them out.
 */
using HMIS.Security.DAL.IRepositories;
using Security.Model.Entities;
using Security.Model.UnitOfWorks;
using Xunit;

namespace HMIS.Security.Tests;

[Collection(SecurityFixture.Collection)]
public class RoleRepositoryTests : SecurityTest
{
    public RoleRepositoryTests(SecurityFixture fixture) : base(fixture)
    {
        if (Get<IRoleRepository>().GetRoleById(81) != null) return;
        Fixture.Seed(
            new RoleGroup { ID = 81, Name = "Nursing", NameAr = "تمريض", IsDeleted = false },
            new RoleGroup { ID = 82, Name = "Old nursing", IsDeleted = true },
            new Role { ID = 81, Name = "Pharmacist", NameAr = "صيدلي", RoleStatusID = 1, IsDeleted = false },
            new Role { ID = 82, Name = "Porter", RoleStatusID = 2, IsDeleted = false },
            new Role { ID = 83, Name = "Midwife", RoleStatusID = 1, IsDeleted = true },
            new Permission { ID = 81, Name = "Dispense", BusinessActionID = 1, BusinessEntityID = 1 },
            new Permission { ID = 82, Name = "Return", BusinessActionID = 1, BusinessEntityID = 1 },
            new RolePermission { RoleID = 81, PermissionID = 81 },
            new RolePermission { RoleID = 82, PermissionID = 81, IsDeleted = false },
            new RolePermission { RoleID = 81, PermissionID = 82, IsDeleted = true },
            new User { ID = 801, Name = "pharma801" });
    }

    [Fact]
    public void IsRoleNameExist_ComparesEitherNameAndLeavesOutTheRoleItself()
    {
        var roles = Get<IRoleRepository>();

        // The last argument picks the name compared: false compares the English name, trimmed and
        // case-insensitive, and true the Arabic one. The role given by ID is left out, and deleted
        // role 83 does not match.
        Assert.True(roles.IsRoleNameExist(" PHARMACIST ", null, false));
        Assert.True(roles.IsRoleNameExist("صيدلي", 82, true));
        Assert.False(roles.IsRoleNameExist("pharmacist", 81, false));
        Assert.False(roles.IsRoleNameExist("Pharmacist", null, true));
        Assert.False(roles.IsRoleNameExist("midwife", null, false));
    }

    [Fact]
    public void GetActiveRoles_KeepsStatusOneRolesThatAreNotDeleted()
    {
        var active = Get<IRoleRepository>().GetActiveRoles().Select(r => r.ID).ToList();

        Assert.Contains(81L, active);
        Assert.DoesNotContain(82L, active);
        Assert.DoesNotContain(83L, active);
    }

    [Fact]
    public void RoleGroupNames_AreUniqueAmongOtherLiveGroups()
    {
        var groups = Get<IRoleGroupRepository>();

        // A true result means another live group holds the name. Group 81 is left out when it is
        // the one asked about, and deleted group 82 does not count.
        Assert.True(groups.CheckEnglishNameUniquness(0, "NURSING"));
        Assert.False(groups.CheckEnglishNameUniquness(81, "nursing"));
        Assert.False(groups.CheckEnglishNameUniquness(0, "old nursing"));
        Assert.True(groups.CheckArabicNameUniquness(0, "تمريض"));
    }

    [Fact]
    public void GetPermissionAssignedToSpecificRoles_IsDistinctAndSkipsDeletedLinks()
    {
        // Role 81 links permission 81 and, through a deleted link, 82; role 82 links 81 again, so
        // the one distinct live result is 81.
        Assert.Equal(new List<long> { 81 }, Get<IRolePersmissionRepository>().GetPermissionAssignedToSpecificRoles(new List<long> { 81, 82 }));
    }

    [Fact]
    public void AddUserRole_PutsTheUserInTheRole()
    {
        var userRoles = Get<IUserRoleRepository>();

        userRoles.AddUserRole(801, 81);
        Get<ISecurityUnitOfWork>().SaveChanges();

        Assert.True(userRoles.IsInRole(801, 81));
        Assert.False(userRoles.IsInRole(801, 82));
    }
}
