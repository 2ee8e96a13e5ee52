/*
 * Exercises TokenManager by building tokens with CreateToken or CreateTokenMobile and reading them
 * back with ExtractUserInfo, checking the claims against the user, the role JSON and the
 * shared-entity JSON passed in. Services come from the shared SecurityFixture through Get<T>. The
 * first test seeds an active entity and the user, then loads the user through IUserRepository
 * before creating the token. The last test hand-builds an expired token and takes another from a
 * manager with a different key: ExtractUserInfo returns null for both, while ReadExpiredToken
 * still reads the expired one.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using HMIS.Security.DAL.Repositories;
using HMIS.Security.Identity.Tokens;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using Security.Model.Entities;
using Security.Model.Entities.Custom;
using Xunit;

namespace HMIS.Security.Tests;

[Collection(SecurityFixture.Collection)]
public class TokenTests(SecurityFixture fixture) : SecurityTest(fixture)
{
    /// <summary>
    /// Builds an unsaved user with one linked employee, ID 70. Several tests pass this object
    /// straight to the token manager without seeding it.
    /// </summary>
    private static User Nurse()
    {
        var user = new User { ID = 7, EntityID = 3, Name = "nurse", DisplayName = "Nurse Joy", AuthenticationTypeID = 2 };
        user.UserEmployees.Add(new UserEmployee { EmployeeID = 70, EmployeeEnName = "Joy", EmployeeCode = "E70" });
        return user;
    }

    /// <summary>
    /// Entity 3 equals Nurse's EntityID, so the change-entity test expects employee 80 from it
    /// instead of 70. Entity 5 is not listed, which is why the mobile call for it must throw.
    /// </summary>
    private static string SharedEntities() => JsonConvert.SerializeObject(new[]
    {
        new EntityModel { EntityID = 3, EmployeeID = "80", EmployeeName = "Joy at 3", EmployeeCode = "E80" },
        new EntityModel { EntityID = 4, EmployeeID = "90", EmployeeName = "Joy at 4", EmployeeCode = "E90" },
    });

    [Fact]
    public void CreateToken_GivesBackTheUserThroughExtractUserInfo()
    {
        Fixture.Seed(new Entity { ID = 3, IsActive = true }, Nurse());
        var user = Get<IUserRepository>().GetById(7);
        var tokens = Get<TokenManager>();
        // The fifth argument is a JSON array of role IDs, expected back as RoleIDs 1 and 2. The
        // other JSON arguments are empty arrays.
        var token = tokens.CreateToken(user, "[]", "[]", "[]", "[1,2]", "[]");

        var info = tokens.ExtractUserInfo(token.Value);

        Assert.Equal((7L, 3L, "nurse", "Nurse Joy"), (info.UserId, info.OrgId, info.UserName, info.DisplayName));
        Assert.Equal((70L, "Joy"), (info.EmpId, info.EmployeeEnName));
        Assert.Equal(new List<long> { 1, 2 }, info.RoleIDs);
        // Without IsChangeEntity, the token object carries the user's own linked employee, 70 and
        // "E70".
        Assert.Equal((70L, "E70"), (token.EmployeeID, token.EmployeeCode));
    }

    [Fact]
    public void CreateToken_WithIsChangeEntity_TakesTheEmployeeOfTheUsersEntity()
    {
        var tokens = Get<TokenManager>();
        var user = Nurse();
        // With IsChangeEntity set, the employee comes from the shared entity whose EntityID
        // matches the user's 3. That gives 80, "Joy at 3" and "E80", both on the token object and
        // in its EmpId claim.
        user.IsChangeEntity = true;

        var token = tokens.CreateToken(user, "[]", "[]", "[]", "[1]", SharedEntities());

        Assert.Equal((80L, "Joy at 3", "E80"), (token.EmployeeID, token.EmployeeEnName, token.EmployeeCode));
        Assert.Equal(80L, tokens.ExtractUserInfo(token.Value).EmpId);
    }

    [Fact]
    public void CreateTokenMobile_MovesToASharedEntityOfTheUserOnly()
    {
        var tokens = Get<TokenManager>();

        // Entity 4 is in the shared list, so OrgId becomes 4 instead of the user's 3. Entity 5 is
        // absent and must raise UnauthorizedAccessException.
        var token = tokens.CreateTokenMobile(Nurse(), "[]", "[]", "[]", "[1]", sharedUserEntities: SharedEntities(), entityID: 4);

        Assert.Equal(4L, tokens.ExtractUserInfo(token.Value).OrgId);
        Assert.Throws<UnauthorizedAccessException>(() =>
            tokens.CreateTokenMobile(Nurse(), "[]", "[]", "[]", "[1]", sharedUserEntities: SharedEntities(), entityID: 5));
    }

    [Fact]
    public void ExtractUserInfo_RefusesEmptyExpiredAndForeignTokens_ReadExpiredTokenStillReads()
    {
        var tokens = Get<TokenManager>();
        var handler = new JwtSecurityTokenHandler();
        // The token uses the user-data claim for the user ID 7 and the sid claim for the org 3. It
        // is signed with the fixture's own key and issuer/audience "tests", so the signature
        // matches, but it was valid only from two hours ago until one hour ago.
        var expired = handler.WriteToken(handler.CreateJwtSecurityToken("tests", "tests",
            new ClaimsIdentity(new[]
            {
                new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/userdata", "7"),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/sid", "3"),
            }),
            DateTime.UtcNow.AddHours(-2), DateTime.UtcNow.AddHours(-1), DateTime.UtcNow.AddHours(-2),
            new SigningCredentials(new SymmetricSecurityKey(Encoding.UTF8.GetBytes(SecurityFixture.JwtKey)), SecurityAlgorithms.HmacSha256)));
        // Signed with a different key, so this manager's signature check must not accept it.
        var foreign = Fixture.OtherTokenManager(key: "b3RoZXItc2VjdXJpdHktbGlicmFyeS1rZXktb2YtdGhlLXRlc3Rz").CreateToken(Nurse(), "[]", "[]", "[]", "[1]", "[]");

        // Empty, expired and foreign tokens each yield null rather than an exception.
        Assert.Null(tokens.ExtractUserInfo(""));
        Assert.Null(tokens.ExtractUserInfo(expired));
        Assert.Null(tokens.ExtractUserInfo(foreign.Value));
        // The static ReadExpiredToken reads the claims despite the past expiry, giving back 7 and
        // 3.
        var read = TokenManager.ReadExpiredToken(expired);
        Assert.Equal((7L, 3L), (read.UserId, read.OrgId));
    }
}
