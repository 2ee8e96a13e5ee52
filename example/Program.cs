/*
 * Hosts the security library over a SQLite file. It registers the security services, replaces
 * their database configuration and seeds a first administrator when the database is new. It then
 * serves controllers behind preflight, authentication and authorization middleware. Seeding links
 * the admin to role 1 only after a save, because the link needs the user's stored ID.
 */
using HMIS.Security.DAL.IRepositories;
using HMIS.Security.DAL.Repositories;
using HMIS.Security.Identity.Extensions;
using HMIS.Security.Identity.GlobalRequestHandler;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Options;
using Security.Model;
using Security.Model.Configurations;
using Security.Model.Entities;
using Security.Model.UnitOfWorks;
using Security.Utilities.Support;
using static Security.Model.Enums.SecurityEnums;

var builder = WebApplication.CreateBuilder(args);
builder.Services.RegisterSecurity(builder.Configuration);
// SQL Server cannot run here: SecurityDbEntities is pointed at a SQLite file instead.
builder.Services.RemoveAll<IDbContextOptionsConfiguration<SecurityDbEntities>>();
// With the old options configuration gone, only this SQLite one applies to the context.
builder.Services.AddDbContext<SecurityDbEntities>(options => options.UseSqlite(builder.Configuration.GetConnectionString("SecuritySqlite")));
builder.Services.AddControllers();

var app = builder.Build();
using (var scope = app.Services.CreateScope())
{
    var services = scope.ServiceProvider;
    // EnsureCreated returns true only when it has just created the database, so this seeding runs
    // once per new database file.
    if (services.GetRequiredService<SecurityDbEntities>().Database.EnsureCreated())
    {
        // A new database: role 1 and the form-authenticated "admin" in it and in entity 1.
        services.GetRequiredService<IEntityRepository>().AddEntity(new Entity { ID = 1, EnglishName = "Main hospital", IsActive = true });
        services.GetRequiredService<IAuthenticationTypeRepository>().Add(new SLKP_AuthenticationType { ID = (int)AuthenticationType.FormAuthentication, EnName = "Form" });
        services.GetRequiredService<IRoleRepository>().AddRole(new Role { ID = 1, Name = "Administrator", IsDeleted = false });
        // The salt length comes from the AppSettings options; the same salt is stored on the user
        // and fed to the hash.
        var salt = GenerateHashPassword.GenerateSalt(services.GetRequiredService<IOptions<AppSettings>>().Value.SaltLength);
        var admin = new User
        {
            Name = "admin",
            DisplayName = "Administrator",
            EntityID = 1,
            AuthenticationTypeID = (int)AuthenticationType.FormAuthentication,
            Salt = salt,
            HashedPassword = Convert.ToBase64String(GenerateHashPassword.GetHash(app.Configuration["AdminPassword"], salt)),
            IsLocked = false,
            IsDeleted = false
        };
        services.GetRequiredService<IUserRepository>().AddUserSetupData(admin);
        var unitOfWork = services.GetRequiredService<ISecurityUnitOfWork>();
        // This save gives admin its database ID, which AddUserRole needs; the second save stores
        // the role link.
        unitOfWork.SaveChanges();
        services.GetRequiredService<IUserRoleRepository>().AddUserRole(admin.ID, 1);
        unitOfWork.SaveChanges();
    }
}

app.UsePreflight();
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
app.Run();
