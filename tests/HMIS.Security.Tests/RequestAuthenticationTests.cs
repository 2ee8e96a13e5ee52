/*
 * Drives the test host with real HTTP requests to ProbeController to check the request handler's
 * verdicts and the preflight answers. Send builds the request with an optional token header. The
 * two helpers mint browser and mobile tokens with empty JSON arrays in every list. So in these
 * tests access comes from role 1, a server-permission row, a static row or a mobile token.
 */
using System.Net;
using HMIS.Security.Identity.Tokens;
using Security.Model.Entities;
using Xunit;

namespace HMIS.Security.Tests;

[Collection(SecurityFixture.Collection)]
public class RequestAuthenticationTests(SecurityFixture fixture) : SecurityTest(fixture)
{
    private async Task<HttpStatusCode> Send(HttpMethod method, string action, string header = null, string token = null, string origin = null)
    {
        using var request = new HttpRequestMessage(method, "/api/Probe/" + action);
        if (header != null) request.Headers.Add(header, token);
        if (origin != null) request.Headers.Add("Origin", origin);
        using var response = await Fixture.Client.SendAsync(request);
        return response.StatusCode;
    }

    private string TokenFor(long userId, TokenManager tokens = null) =>
        (tokens ?? Get<TokenManager>()).CreateToken(new User { ID = userId, EntityID = 1, Name = "u" + userId, DisplayName = "U" }, "[]", "[]", "[]", "[]", "[]").Value;

    private string MobileTokenFor(long userId) =>
        Get<TokenManager>().CreateTokenMobile(new User { ID = userId, EntityID = 1, Name = "u" + userId, DisplayName = "U" }, "[]", "[]", "[]", "[]").Value;

    [Fact]
    public async Task Requests_PassForRoleOneOrAServerPermission_ElseAnswer401()
    {
        Fixture.Seed(new Role { ID = 1, Name = "Administrator", IsDeleted = false },
            new User { ID = 501, Name = "admin501" }, new User { ID = 502, Name = "clerk502" }, new User { ID = 503, Name = "guest503" },
            new UserRole { UserID = 501, RoleID = 1 },
            new VWuserServerPermission { ID = 502, ControllerName = "Probe", ActionMethodName = "Ping", PermissionID = 1 },
            new VWuserServerPermission { ID = 599, ControllerName = "Probe", ActionMethodName = "Open", PermissionID = 2, IsStatic = true });

        // Without a token the request is refused even for a known action.
        Assert.Equal(HttpStatusCode.Unauthorized, await Send(HttpMethod.Get, "Ping"));
        // 501 passes as a member of role 1, 502 through its Probe/Ping row, and 503 has neither;
        // Open needs no grant because its row is static.
        Assert.Equal(HttpStatusCode.OK, await Send(HttpMethod.Get, "Ping", "Authentication", TokenFor(501)));
        Assert.Equal(HttpStatusCode.OK, await Send(HttpMethod.Get, "Ping", "Authentication", TokenFor(502)));
        Assert.Equal(HttpStatusCode.Unauthorized, await Send(HttpMethod.Get, "Ping", "Authentication", TokenFor(503)));
        Assert.Equal(HttpStatusCode.OK, await Send(HttpMethod.Get, "Open", "Authentication", TokenFor(503)));
        // A token made for the Other environment is refused even for the administrator.
        Assert.Equal(HttpStatusCode.Unauthorized, await Send(HttpMethod.Get, "Ping", "Authentication", TokenFor(501, Fixture.OtherTokenManager("Other"))));
        // Under AppAuthentication a mobile token passes without any grant, while a browser token
        // still needs one: 503 fails and 502 passes.
        Assert.Equal(HttpStatusCode.OK, await Send(HttpMethod.Get, "Ping", "AppAuthentication", MobileTokenFor(503)));
        Assert.Equal(HttpStatusCode.Unauthorized, await Send(HttpMethod.Get, "Ping", "AppAuthentication", TokenFor(503)));
        Assert.Equal(HttpStatusCode.OK, await Send(HttpMethod.Get, "Ping", "AppAuthentication", TokenFor(502)));
    }

    [Fact]
    public async Task Preflight_Answers204WithTheCorsHeaders_AndOtherRequestsGoOn()
    {
        using var options = new HttpRequestMessage(HttpMethod.Options, "/api/Probe/Ping");
        options.Headers.Add("Origin", "http://ward.local");
        using var preflight = await Fixture.Client.SendAsync(options);
        using var get = new HttpRequestMessage(HttpMethod.Get, "/api/Probe/Ping");
        get.Headers.Add("Origin", "http://ward.local");
        // User 504 has no rows at all, so the GET gets through on the mobile token alone.
        get.Headers.Add("AppAuthentication", MobileTokenFor(504));
        using var response = await Fixture.Client.SendAsync(get);
        using var foreign = new HttpRequestMessage(HttpMethod.Options, "/api/Probe/Ping");
        foreign.Headers.Add("Origin", "http://other.site");
        using var foreignPreflight = await Fixture.Client.SendAsync(foreign);

        Assert.Equal(HttpStatusCode.NoContent, preflight.StatusCode);
        Assert.Equal("http://ward.local", preflight.Headers.GetValues("Access-Control-Allow-Origin").Single());
        Assert.Contains("OPTIONS", preflight.Headers.GetValues("Access-Control-Allow-Methods").Single());
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Equal("pong", await response.Content.ReadAsStringAsync());
        Assert.Equal("http://ward.local", response.Headers.GetValues("Access-Control-Allow-Origin").Single());
        // An origin outside the allowed list gets no CORS origin header back.
        Assert.False(foreignPreflight.Headers.Contains("Access-Control-Allow-Origin"));
    }
}
