using HMIS.Base.Models.User;
using HMIS.Security.DAL;
using HMIS.Security.DAL.IRepositories;
using HMIS.Security.DAL.Repositories;
using HMIS.Security.Identity.Tokens;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Logging;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using Security.Model.Configurations;
using System;
using System.Linq;
using System.Security.Claims;
using System.Text.Encodings.Web;
using System.Threading.Tasks;

using Microsoft.Extensions.Options;

namespace HMIS.Security.Identity
{

    public class TokenAuthenticationHandler: AuthenticationHandler<AuthenticationSchemeOptions>
    {
        private readonly AppSettings _appSettings;
        private readonly HMIS.Security.Identity.Tokens.TokenManager _tokenManager;
        private readonly HMIS.Base.Models.User.IUserInfo _USERINFO;
        private readonly HMIS.Security.DAL.Repositories.IVWUserPermissionRepository _userPermissionManager;
        private readonly HMIS.Security.DAL.IRepositories.IUserRoleRepository _userRoleRepository;
        public TokenAuthenticationHandler(
          Microsoft.Extensions.Options.IOptionsMonitor<AuthenticationSchemeOptions> options,
          ILoggerFactory logger,
          UrlEncoder encoder,
IOptions<AppSettings> appSettings,
          HMIS.Security.Identity.Tokens.TokenManager tokenManager,
          HMIS.Base.Models.User.IUserInfo userInfo,
          HMIS.Security.DAL.Repositories.IVWUserPermissionRepository userPermissionManager,
            HMIS.Security.DAL.IRepositories.IUserRoleRepository userRoleRepository
          )


          : base(options, logger, encoder)
        {
          _tokenManager = tokenManager;

          _USERINFO = userInfo;

          _userPermissionManager = userPermissionManager;

          _userRoleRepository = userRoleRepository;

 
        _appSettings = appSettings.Value;

        }

        protected override Task<AuthenticateResult> HandleAuthenticateAsync()
    {
      var authorization = "";
      bool isAppAuth = false;
      var headers = this.Request.Headers;
      if (headers.TryGetValue("Authentication", out var value1) || headers.TryGetValue("authentication", out value1))
      {
        authorization = (string) value1;
      }
      else
      {
        if (headers.TryGetValue("AppAuthentication", out var value2) || headers.TryGetValue("appauthentication", out value2))
        {
          authorization = (string) value2;
          isAppAuth = true;
                }

      }
      if (string.IsNullOrWhiteSpace(authorization))
        return Task.FromResult<AuthenticateResult>(AuthenticateResult.Fail("Missing token"));
      try
      {
        Microsoft.IdentityModel.Tokens.SecurityToken securityToken;
        System.Security.Claims.ClaimsPrincipal principal = this._tokenManager.ReadToken(authorization, out securityToken);
        if (securityToken == null || principal == null)
          return Task.FromResult<AuthenticateResult>(AuthenticateResult.Fail("Invalid token"));

        this.PrepareUserInfoFromClaims(_USERINFO, principal);

                // Environment check
                bool environmentIsOk = string.IsNullOrEmpty(_appSettings.Environment) || principal.FindFirst(ClaimTypes.System)?.Value == _appSettings.Environment;
                if (!environmentIsOk) return Task.FromResult(AuthenticateResult.Fail("Invalid environment"));

                bool allowed = false;

                // Only a mobile token skips the role and server-permission checks on the app header.
                if (isAppAuth && _USERINFO.UserAgent == (short)UserAgentType.Mobile)
                {
                    allowed = true;
                }
                else
                {

                    if (_userRoleRepository.IsInRole(_USERINFO.UserId, 1L))
                    {
                        allowed = true;
                    }
                    else
                    {
                        var routeData = Context.Request.RouteValues;

                        string controller = routeData.TryGetValue("controller", out var c) ? c?.ToString() : "";
                        string action = routeData.TryGetValue("action", out var a) ? a?.ToString() : "";
                        allowed = _userPermissionManager.CheckUserServerPermission(_USERINFO.UserId, controller, action);
                    }
                }

                if (!allowed) return Task.FromResult(AuthenticateResult.Fail("Unauthorized"));

        AuthenticationTicket ticket = new AuthenticationTicket(principal, Scheme.Name);

        return Task.FromResult(AuthenticateResult.Success(ticket));
      }
      catch (SecurityTokenExpiredException)
      {
        return Task.FromResult(AuthenticateResult.Fail("Token expired"));
      }
      catch (Exception ex)
      {
        return Task.FromResult(AuthenticateResult.Fail(ex.Message));
        
      }
    }

    private void PrepareUserInfoFromClaims(IUserInfo user, ClaimsPrincipal claims)
    {
      user.UserId = Convert.ToInt64(claims.FindFirst("http://schemas.microsoft.com/ws/2008/06/identity/claims/userdata").Value);
      user.OrgId = Convert.ToInt64(claims.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/sid").Value);
      user.UserName = claims.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name")?.Value ?? string.Empty;
      user.IsArabicLanguage = claims.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/locality") != null && bool.Parse(claims.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/locality").Value);
      long result1;
      user.EmpId = !long.TryParse(claims.FindFirst("http://schemas.microsoft.com/ws/2008/06/identity/claims/primarysid")?.Value, out result1) ? 0L : result1;
      long result2;
      user.PhysicanId = !long.TryParse(claims.FindFirst("http://schemas.microsoft.com/ws/2008/06/identity/claims/groupsid")?.Value, out result2) ? 0L : result2;
      user.DisplayName = claims.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier")?.Value ?? string.Empty;
      user.EmployeeEnName = claims.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/givenname")?.Value ?? string.Empty;
      user.RoleIDs = claims.FindFirst("http://schemas.microsoft.com/ws/2008/06/identity/claims/role") != null ? JsonConvert.DeserializeObject<long[]>(claims.FindFirst("http://schemas.microsoft.com/ws/2008/06/identity/claims/role").Value).ToList() : (System.Collections.Generic.List<long>) null;
      short result3;
      user.UserAgent = !short.TryParse(claims.FindFirst(UserAgentClaim.UserAgentClaimKey)?.Value, out result3) ? (short) 0 : result3;
    }
  }
}
