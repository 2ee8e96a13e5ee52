/*
 * Registers the security module's services in one startup call: it binds the SecuritySettings and
 * JwtSettings configuration sections, adds the SQL Server security database context, and sets up
 * authentication with a custom token scheme as the default plus a JWT bearer scheme. It then
 * enables authorization and adds the unit-of-work and repository types. Every service it registers
 * directly is scoped, so one request shares one instance of each.
 */
using HMIS.Base.Models.User;
using HMIS.Base.Repository.Context;
using HMIS.Base.Repository.UnitOfWorks;
using HMIS.Security.DAL.IRepositories;
using HMIS.Security.DAL.Repositories;
using HMIS.Security.Identity.Tokens;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.Tokens;
using Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model;
using Security.Model.Configurations;
using Security.Model.UnitOfWorks;
using System;

namespace HMIS.Security.Identity.Extensions;

public static class SecutiryRegistery
{
    /// <summary>
    /// Extension method for startup service setup; it reads configuration values right away, so the
    /// configuration must be fully built before the call.
    /// </summary>
    public static void RegisterSecurity(this IServiceCollection services, IConfiguration configuration)
    {
        //Configure settings from appSettings
        services.Configure<AppSettings>(configuration.GetSection("SecuritySettings"));
        services.Configure<JwtSettings>(configuration.GetSection("JwtSettings"));

        //Configure JWT Token Services
        services.AddScoped<TokenManager>();

        #region Token Validation
        // Read here so the bearer options lambda below can capture plain values; that lambda runs
        // later, when the bearer options are first built, so the JwtSettings section must exist,
        // since Get returns null when it is missing.
        var jwtSettings = configuration.GetSection("JwtSettings").Get<JwtSettings>();

        // Both the context and its options are scoped, so each request gets its own context built
        // from the SecurityEntities connection string.
        services.AddDbContext<SecurityDbEntities>(options => options.UseSqlServer(configuration.GetConnectionString("SecurityEntities")), ServiceLifetime.Scoped, ServiceLifetime.Scoped);

        services.AddAuthentication(options =>
        {
            // TokenAuth authenticates and challenges every [Authorize] endpoint that names no
            // scheme, including both base controllers; the JWT bearer scheme below, under its
            // default name Bearer, runs only where a policy or attribute names it.
            options.DefaultAuthenticateScheme = "TokenAuth";
            options.DefaultChallengeScheme = "TokenAuth";
        })
             .AddScheme<AuthenticationSchemeOptions, TokenAuthenticationHandler>("TokenAuth", null)
             .AddJwtBearer(options =>
             {
                 // Each check can be switched on or off from JwtSettings; a ClockSkewMinutes of 5
                 // lets a token pass the lifetime check up to five minutes past expiry. Key must
                 // be Base64 text, or Convert.FromBase64String throws FormatException when these
                 // options are built.
                 options.TokenValidationParameters = new TokenValidationParameters
                 {
                     ValidateIssuer = jwtSettings.ValidateIssuer,
                     ValidIssuer = jwtSettings.Issuer,
                     ValidateAudience = jwtSettings.ValidateAudience,
                     ValidAudience = jwtSettings.Audience,
                     ValidateLifetime = jwtSettings.ValidateLifetime,
                     ClockSkew = TimeSpan.FromMinutes(jwtSettings.ClockSkewMinutes),
                     ValidateIssuerSigningKey = jwtSettings.ValidateIssuerSigningKey,
                     IssuerSigningKey = new SymmetricSecurityKey(Convert.FromBase64String(jwtSettings.Key))
                 };
             });

        //Configure Policies
        services.AddAuthorization();
        #endregion

        #region Repository
        // One user per request: the token handler fills it, the unit of work acts for it.
        services.AddScoped<IUserInfo, UserInfo>();
        services.AddScoped<IMainDbContext<SecurityDbEntities>, MainDbContext<SecurityDbEntities>>();
        services.AddScoped<IUnitOfWork<SecurityDbEntities>, UnitOfWork<SecurityDbEntities>>();
        // Open generic registration: ISecurityBaseRepository<T> for any T resolves
        // SecurityBaseRepository<T>, one instance per closed type per request.
        services.AddScoped(typeof(ISecurityBaseRepository<>), typeof(SecurityBaseRepository<>));
        // These repositories are scoped like the context and unit of work, so within one request
        // any that depend on those get the same instances.
        services.AddScoped<ISecurityUnitOfWork, SecurityUnitOfWork>();
        services.AddScoped<IClientActionRepository, ClientActionRepository>();
        services.AddScoped<IModuleRepository, ModuleRepository>();
        services.AddScoped<IPageActionAccessRepository, PageActionAccessRepository>();
        services.AddScoped<IPageActionPermissionRepository, PageActionPermissionRepository>();
        services.AddScoped<IPageRepository, PageRepository>();
        services.AddScoped<IPermissionRepository, PermissionRepository>();
        services.AddScoped<IUserRepository, UserRepository>();
        services.AddScoped<IVWUserPermissionRepository, VWUserPermissionRepository>();
        services.AddScoped<IVWUserModuleRepository, VWUserModuleRepository>();
        services.AddScoped<IRoleRepository, RoleRepository>();
        services.AddScoped<IUserRoleRepository, UserRoleRepository>();
        services.AddScoped<IAuthenticationTypeRepository, AuthenticationTypeRepository>();
        services.AddScoped<IUserEmployeeRepository, UserEmployeeRepository>();
        services.AddScoped<IUserPhysicianRepository, UserPhysicianRepository>();
        services.AddScoped<IReportRepository, ReportRepository>();
        services.AddScoped<IRoleGroupRepository, RoleGroupRepository>();
        services.AddScoped<IRolePersmissionRepository, RolePersmissionRepository>();
        services.AddScoped<IEntityRepository, EntityRepository>();
        services.AddScoped<IBusinessEntityGroupRepository, BusinessEntityGroupRepository>();
        services.AddScoped<IRoleStatusRepository, RoleStatusRepository>();
        services.AddScoped<IVWUserUnModuledPageRepository, VWUserUnModuledPageRepository>();
        services.AddScoped<IDomainObjectRepository, DomainObjectRepository>();
        services.AddScoped<IUserEntityRepository, UserEntityRepository>();
        services.AddScoped<ISharedEntityGroupRepository, SharedEntityGroupRepository>();
        #endregion
    }
}
