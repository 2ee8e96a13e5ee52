/*
 * Authenticates each request from a token sent in an "Authentication" header, or failing that an
 * "AppAuthentication" header, then decides whether the caller may reach the routed controller
 * action. The token is turned into a principal by TokenManager.ReadToken. Its claims are copied
 * into the injected IUserInfo, and the environment and permission checks then read from that
 * object. Any exception after the header lookup becomes a failed result rather than escaping the
 * handler.
 */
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
        private readonly TokenManager _tokenManager;
        private readonly IUserInfo _userInfo;
        private readonly IVWUserPermissionRepository _userPermissionManager;
        private readonly IUserRoleRepository _userRoleRepository;
        public TokenAuthenticationHandler(
          IOptionsMonitor<AuthenticationSchemeOptions> options,
          ILoggerFactory logger,
          UrlEncoder encoder,
IOptions<AppSettings> appSettings,
          TokenManager tokenManager,
          IUserInfo userInfo,
          IVWUserPermissionRepository userPermissionManager,
            IUserRoleRepository userRoleRepository
          )


          : base(options, logger, encoder)
        {
          _tokenManager = tokenManager;

          _userInfo = userInfo;

          _userPermissionManager = userPermissionManager;

          _userRoleRepository = userRoleRepository;

 
        // Options are read once here, so the Environment value stays fixed for the lifetime of
        // this handler instance.
        _appSettings = appSettings.Value;

        }

        protected override Task<AuthenticateResult> HandleAuthenticateAsync()
    {
      var authorization = "";
      bool isAppAuth = false;
      var headers = Request.Headers;
      // The user header wins: if both headers are sent, the app header is ignored and isAppAuth
      // stays false.
      if (headers.TryGetValue("Authentication", out var authenticationHeader) || headers.TryGetValue("authentication", out authenticationHeader))
      {
        authorization = authenticationHeader;
      }
      else
      {
        if (headers.TryGetValue("AppAuthentication", out var appAuthenticationHeader) || headers.TryGetValue("appauthentication", out appAuthenticationHeader))
        {
          authorization = appAuthenticationHeader;
          isAppAuth = true;
                }

      }
      // A missing header and a header holding only whitespace both fail here, before any token
      // parsing.
      if (string.IsNullOrWhiteSpace(authorization))
        return Task.FromResult(AuthenticateResult.Fail("Missing token"));
      try
      {
        var principal = _tokenManager.ReadToken(authorization, out var securityToken);
        if (securityToken == null || principal == null)
          return Task.FromResult(AuthenticateResult.Fail("Invalid token"));

        // This must run before the checks below, because the mobile check reads
        // _userInfo.UserAgent and the role and permission checks read _userInfo.UserId.
        PrepareUserInfoFromClaims(_userInfo, principal);

                // Environment check
                bool environmentIsOk = string.IsNullOrEmpty(_appSettings.Environment) || principal.FindFirst(ClaimTypes.System)?.Value == _appSettings.Environment;
                // An empty Environment setting accepts any token; otherwise the System claim must
                // match exactly, so a setting of "Prod" rejects a token carrying "Test".
                if (!environmentIsOk) return Task.FromResult(AuthenticateResult.Fail("Invalid environment"));

                bool allowed = false;

                // Only a mobile token skips the role and server-permission checks on the app header.
                if (isAppAuth && _userInfo.UserAgent == (short)UserAgentType.Mobile)
                {
                    allowed = true;
                }
                else
                {

                    // Membership in role id 1 skips the per-route permission lookup entirely.
                    if (_userRoleRepository.IsInRole(_userInfo.UserId, 1L))
                    {
                        allowed = true;
                    }
                    else
                    {
                        // Permission is judged per controller and action; a missing route value is
                        // passed on as an empty string, and so is a present value that is null.
                        var routeData = Context.Request.RouteValues;

                        string controller = routeData.TryGetValue("controller", out var c) ? c?.ToString() : "";
                        string action = routeData.TryGetValue("action", out var a) ? a?.ToString() : "";
                        allowed = _userPermissionManager.CheckUserServerPermission(_userInfo.UserId, controller, action);
                    }
                }

                if (!allowed) return Task.FromResult(AuthenticateResult.Fail("Unauthorized"));

        AuthenticationTicket ticket = new AuthenticationTicket(principal, Scheme.Name);

        return Task.FromResult(AuthenticateResult.Success(ticket));
      }
      catch (SecurityTokenExpiredException)
      {
        // Caught before the general handler so that expiry gets its own failure message.
        return Task.FromResult(AuthenticateResult.Fail("Token expired"));
      }
      catch (Exception ex)
      {
        // Other failures land here as well, such as a missing user id claim or a non-boolean
        // locality claim in PrepareUserInfoFromClaims, and the exception message becomes the
        // failure reason.
        return Task.FromResult(AuthenticateResult.Fail(ex.Message));
        
      }
    }

    /// <summary>
    /// Fills the shared user object from claims; only the user id and org id claims are required,
    /// and the other fields fall back to defaults.
    /// </summary>
    private void PrepareUserInfoFromClaims(IUserInfo user, ClaimsPrincipal claims)
    {
      // FindFirst returns null for a missing claim, so reading Value throws and authentication
      // fails.
      user.UserId = Convert.ToInt64(claims.FindFirst("http://schemas.microsoft.com/ws/2008/06/identity/claims/userdata").Value);
      user.OrgId = Convert.ToInt64(claims.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/sid").Value);
      user.UserName = claims.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name")?.Value ?? string.Empty;
      // A missing locality claim means false; a present value must parse as a boolean ("True" or
      // "False"), or it throws.
      user.IsArabicLanguage = claims.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/locality") != null && bool.Parse(claims.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/locality").Value);
      // A missing or non-numeric claim gives 0 here and in the physician id below.
      user.EmpId = !long.TryParse(claims.FindFirst("http://schemas.microsoft.com/ws/2008/06/identity/claims/primarysid")?.Value, out var empId) ? 0L : empId;
      user.PhysicanId = !long.TryParse(claims.FindFirst("http://schemas.microsoft.com/ws/2008/06/identity/claims/groupsid")?.Value, out var physicianId) ? 0L : physicianId;
      user.DisplayName = claims.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier")?.Value ?? string.Empty;
      user.EmployeeEnName = claims.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/givenname")?.Value ?? string.Empty;
      // The role claim holds a JSON array of longs, so "[1,7]" becomes a list of 1 and 7; without
      // the claim, RoleIDs is null rather than empty.
      user.RoleIDs = claims.FindFirst("http://schemas.microsoft.com/ws/2008/06/identity/claims/role") != null ? JsonConvert.DeserializeObject<long[]>(claims.FindFirst("http://schemas.microsoft.com/ws/2008/06/identity/claims/role").Value).ToList() : null;
      // With no parsable user-agent claim the user counts as Web, so the mobile bypass above
      // cannot apply.
      user.UserAgent = !short.TryParse(claims.FindFirst(UserAgentClaim.UserAgentClaimKey)?.Value, out var userAgent) ? (short)UserAgentType.Web : userAgent;
    }
  }
}
