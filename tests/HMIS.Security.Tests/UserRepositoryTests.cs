/*
 * Checks IUserRepository lookups against one fixed set of rows seeded into the shared fixture
 * database. The set holds an active sign-in user, a same-name user of another authentication type,
 * a locked user, a deleted user, and a user holding a role inside a role group. Tests cover lookup
 * by name and authentication type, hashed-password matching, loading roles, text search over
 * names, roles and groups, edit-mode lookup that includes locked users, and timestamp reads.
 */
using HMIS.Security.DAL.Repositories;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Security.Model;
using Security.Model.Entities;
using Xunit;

namespace HMIS.Security.Tests;

[Collection(SecurityFixture.Collection)]
public class UserRepositoryTests : SecurityTest
{
    /// <summary>
    /// The constructor runs before every test against the shared fixture. Returning early once user
    /// 701 exists keeps the fixed IDs from being inserted a second time.
    /// </summary>
    public UserRepositoryTests(SecurityFixture fixture) : base(fixture)
    {
        if (Get<IUserRepository>().GetById(701) != null) return;
        Fixture.Seed(
            new RoleGroup { ID = 71, Name = "Wards" },
            new Role { ID = 71, Name = "Ward Clerk", GroupID = 71, IsDeleted = false },
            new User { ID = 701, Name = "Alice", DisplayName = "Alice A", AuthenticationTypeID = 2, HashedPassword = "h701", IsLocked = false, IsDeleted = false },
            new User { ID = 702, Name = "alice", AuthenticationTypeID = 1, IsLocked = false, IsDeleted = false },
            new User { ID = 703, Name = "bob", AuthenticationTypeID = 2, IsLocked = true, IsDeleted = false },
            new User { ID = 704, Name = "carol", AuthenticationTypeID = 2, IsLocked = false, IsDeleted = true },
            new User { ID = 705, Name = "dave", DisplayName = "Dave D", AuthenticationTypeID = 2, IsLocked = false, IsDeleted = false },
            new UserRole { UserID = 705, RoleID = 71, Description = "clerk" });
        // ExecuteSql turns the interpolated byte array into a SQL parameter. Users 701 and 704
        // both get the stamp {7}, so the timestamp test can compare a live user with a deleted
        // one.
        Get<SecurityDbEntities>().Database.ExecuteSql($"UPDATE \"User\" SET \"ModifiedTS\" = {new byte[] { 7 }} WHERE \"ID\" IN (701, 704)");
    }

    [Fact]
    public void Get_FindsASignInUserByNameAndAuthenticationType()
    {
        // Surrounding spaces and case are ignored, and the type 2 picks 701 over 702, which is
        // type 1.
        Assert.Equal(701, Get<IUserRepository>().Get("  ALICE ", 2)?.ID);
    }

    [Fact]
    public void Get_SkipsLockedDeletedAndOtherTypeUsers_AndMatchesTheHashedPassword()
    {
        var users = Get<IUserRepository>();

        // bob is locked, carol is deleted, and dave exists only as type 2, so all three give null.
        Assert.Null(users.Get("bob", 2));
        Assert.Null(users.Get("carol", 2));
        Assert.Null(users.Get("dave", 1));
        Assert.Equal(702, users.Get("Alice", 1).ID);
        // The password overload takes no authentication type. 701 is the only "alice" whose
        // HashedPassword equals "h701".
        Assert.Equal(701, users.Get(" alice", "h701")?.ID);
        Assert.Null(users.Get("alice", "wrong"));
    }

    [Fact]
    public void GetUserData_LoadsTheRolesLazilyInANewScope()
    {
        // Role is read only after GetUserData has returned, so the navigation must still load
        // outside the repository call.
        var user = Get<IUserRepository>().GetUserData(705);

        var role = Assert.Single(user.UserRoles);
        Assert.Equal(("clerk", 71L, "Ward Clerk", 71), (role.Description, role.Role.ID, role.Role.Name, role.Role.GroupID));
        Assert.Null(Get<IUserRepository>().GetUserData(704));
    }

    [Fact]
    public void SearchForUser_MatchesNamesRolesAndRoleGroups()
    {
        var users = Get<IUserRepository>();

        // "alice a" matches the DisplayName "Alice A" regardless of case. Contains is used because
        // other rows in the shared database may match too.
        Assert.Contains(701L, users.searchForUser("alice a").Select(u => u.ID));
        // Both the role name and its group's name lead only to dave.
        Assert.Equal(705, Assert.Single(users.searchForUser("ward clerk")).ID);
        Assert.Equal(705, Assert.Single(users.searchForUser("wards")).ID);
        Assert.DoesNotContain(704L, users.searchForUser("carol").Select(u => u.ID));
    }

    [Fact]
    public void GetWithLockedUsersInEditMode_LeavesOutTheEditedUser_GetUserTimeStampSkipsDeletedUsers()
    {
        var users = Get<IUserRepository>();

        // The third argument is the user being edited. Locked bob is found while 701 is edited but
        // left out when 703 itself is edited.
        Assert.Null(users.GetWithLockedUsersInEditMode("bob", 2, 703));
        Assert.Equal(703, users.GetWithLockedUsersInEditMode("bob", 2, 701).ID);
        Assert.Equal(new byte[] { 7 }, users.GetUserTimeStamp(701));
        // 704 has a stamp but is deleted, so null is expected.
        Assert.Null(users.GetUserTimeStamp(704));
    }
}
