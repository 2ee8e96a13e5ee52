/*
 * Builds one test server for the whole collection: the security services over an in-memory SQLite
 * database, the same middleware order as the example host, and ProbeController. The connection is
 * opened first and kept open for the fixture's life, since the in-memory database exists only
 * while it is open. The schema and lookup rows go in once. Tests reach the server through
 * SecurityTest, which gives each test its own service scope, and through Seed, which writes rows
 * in a separate scope.
 */
using HMIS.Security.Identity.BaseControllers;
using HMIS.Security.Identity.Extensions;
using HMIS.Security.Identity.GlobalRequestHandler;
using HMIS.Security.Identity.Tokens;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Options;
using Security.Model;
using Security.Model.Configurations;
using Security.Model.Entities;
using Xunit;

namespace HMIS.Security.Tests;

/// <summary>
/// One host for every test: RegisterSecurity with SecurityDbEntities on an in-memory SQLite
/// database kept open, UsePreflight, authentication, authorization and ProbeController.
/// </summary>
public sealed class SecurityFixture : IDisposable
{
    public const string Collection = "Security";
    public const string JwtKey = "dGVzdHMtb2YtdGhlLXNlY3VyaXR5LWxpYnJhcnktand0LWtleQ==";

    private readonly SqliteConnection _connection = new("Data Source=:memory:");

    public SecurityFixture()
    {
        _connection.Open();
        var builder = WebApplication.CreateBuilder();
        builder.WebHost.UseTestServer();
        // Environment Test and the JwtSettings key are what OtherTokenManager changes;
        // AllowedOrigins:0 is the only origin the preflight test expects CORS headers for.
        builder.Configuration.AddInMemoryCollection(new Dictionary<string, string>
        {
            ["ConnectionStrings:SecurityEntities"] = "Server=none",
            ["SecuritySettings:Environment"] = "Test",
            ["SecuritySettings:AllowedOrigins:0"] = "http://ward.local",
            ["SecuritySettings:HRIntegration:Password"] = "hr-password",
            ["SecuritySettings:HRIntegration:Salt"] = "hr-salt",
            ["JwtSettings:Issuer"] = "tests",
            ["JwtSettings:Audience"] = "tests",
            ["JwtSettings:ValidateIssuer"] = "true",
            ["JwtSettings:TokenLifetimeInMinutes"] = "30",
            ["JwtSettings:Key"] = JwtKey,
        });
        builder.Services.RegisterSecurity(builder.Configuration);
        builder.Services.RemoveAll<IDbContextOptionsConfiguration<SecurityDbEntities>>();
        builder.Services.AddDbContext<SecurityDbEntities>(options => options.UseSqlite(_connection));
        // The test assembly is added as an application part so ProbeController is found.
        builder.Services.AddControllers().AddApplicationPart(typeof(ProbeController).Assembly);
        App = builder.Build();
        App.UsePreflight();
        App.UseAuthentication();
        App.UseAuthorization();
        App.MapControllers();
        // A constructor cannot await, so the host is started synchronously before the client is
        // taken.
        App.StartAsync().GetAwaiter().GetResult();
        Client = App.GetTestClient();

        using var scope = Services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<SecurityDbEntities>();
        db.Database.EnsureCreated();
        // Permissions seeded by the tests point at business action 1 and business entity 1.
        Seed(new SLKP_AuthenticationType { ID = 1, EnName = "Windows" }, new SLKP_AuthenticationType { ID = 2, EnName = "Form" },
            new LKP_Role_Status { ID = 1, Name = "Active", IsActive = true }, new LKP_Role_Status { ID = 2, Name = "InActive", IsActive = false },
            new BusinessAction { ID = 1, Name = "Add" }, new BusinessEntity { ID = 1, Name = "Sheet" });
    }

    public WebApplication App { get; }

    public HttpClient Client { get; }

    public IServiceProvider Services => App.Services;

    /// <summary>
    /// Saves the rows in a scope of their own, so tests read them back as a new request would.
    /// </summary>
    public void Seed(params object[] rows)
    {
        // A separate scope gives a fresh context, so the rows are not tracked by any test's own
        // context; a key already in the database makes SaveChanges fail.
        using var scope = Services.CreateScope();
        var db = scope.ServiceProvider.GetRequiredService<SecurityDbEntities>();
        db.AddRange(rows);
        db.SaveChanges();
    }

    /// <summary>
    /// A token manager with the host's settings but another environment or key.
    /// </summary>
    public TokenManager OtherTokenManager(string environment = "Test", string key = JwtKey)
    {
        // Get binds new objects, so changing them leaves the host's own options untouched.
        var settings = App.Configuration.GetSection("SecuritySettings").Get<AppSettings>();
        var jwt = App.Configuration.GetSection("JwtSettings").Get<JwtSettings>();
        settings.Environment = environment;
        jwt.Key = key;
        return new TokenManager(Options.Create(settings), Options.Create(jwt));
    }

    public void Dispose()
    {
        // The host stops before the connection closes, and closing it drops the in-memory
        // database.
        App.StopAsync().GetAwaiter().GetResult();
        _connection.Dispose();
    }
}

/// <summary>
/// Every class marked with this collection shares the one fixture, and xUnit runs them one after
/// another, so seeded rows are seen by all.
/// </summary>
[CollectionDefinition(SecurityFixture.Collection)]
public sealed class SecurityCollection : ICollectionFixture<SecurityFixture>
{
}

/// <summary>
/// A test class's scope of the shared host, disposed after each test.
/// </summary>
public abstract class SecurityTest : IDisposable
{
    /// <summary>
    /// Repositories, the unit of work and the context resolved through Get share this scope's
    /// context until the test ends.
    /// </summary>
    private readonly IServiceScope _scope;

    protected SecurityTest(SecurityFixture fixture)
    {
        Fixture = fixture;
        _scope = fixture.Services.CreateScope();
    }

    protected SecurityFixture Fixture { get; }

    protected T Get<T>() => _scope.ServiceProvider.GetRequiredService<T>();

    public void Dispose() => _scope.Dispose();
}

/// <summary>
/// The controller that the request authentication tests call.
/// </summary>
public class ProbeController : BaseApiController
{
    /// <summary>
    /// In the tests, Ping is reached only with a grant and Open through a static permission row.
    /// </summary>
    [HttpGet]
    public string Ping() => "pong";

    [HttpGet]
    public string Open() => "open";
}
