/*
 * Issues and reads HMAC-SHA256 signed JWTs for user sessions. CreateToken (web) and
 * CreateTokenMobile each build a claim list from the user, the chosen entity and a hash taken from
 * the HR integration settings. Both then pass it through CreateSecurityTokenDescriptor, so they
 * share the issuer, audience, key and lifetime from JwtSettings. ReadToken validates a token
 * against those same settings, and ExtractUserInfo wraps it to turn the claims back into an
 * IUserInfo, returning null on any failure. ReadExpiredToken parses a token without validating it.
 * Claim type strings written here must match the ones read back, or extraction loses those values.
 */
using HMIS.Base.Models.User;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using Security.Model.Configurations;
using Security.Model.Entities;
using Security.Model.Entities.Custom;
using Security.Utilities.Support;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Text;
using static Security.Model.Enums.SecurityEnums;

namespace HMIS.Security.Identity.Tokens
{
    /// <summary>
    /// Keeps no state beyond the two settings objects read at construction; every method builds its
    /// own handler and key per call.
    /// </summary>
    public class TokenManager
    {
        private readonly AppSettings _settings;
        private readonly JwtSettings _jwtSettings;
        public TokenManager(IOptions<AppSettings> appSettings, IOptions<JwtSettings> jwtSettings)
        {
            _settings = appSettings.Value;
            _jwtSettings = jwtSettings.Value;
        }

        /// <summary>
        /// Builds the web token and the response object that carries it. perms, pages and
        /// unModuledPages go only into the response. roleIDs and sharedUserEntities go into both
        /// the claims and the response. Employee data comes from the shared entity list when
        /// user.IsChangeEntity is set, and otherwise from the user's first UserEmployees entry. A
        /// missing employee leaves the ID "0" and the name and code empty.
        /// </summary>
        public virtual Token CreateToken(User user, string perms, string pages, string unModuledPages, string roleIDs, string sharedUserEntities, bool IsArabicLanguage = false, string ListOfAssignedPatientList=null , short? userAgent = null)
        {
            // The hash depends only on the HR integration password and salt in settings, so every
            // token from the same settings carries the same value. Its bytes are turned into text
            // with Encoding.Default, and that one string feeds both the hash claim and
            // HRIntegrationHashedPassword.
            var password = _settings.HRIntegration.Password;
            var salt = _settings.HRIntegration.Salt;
            var hashedPassword = GenerateHashPassword.GetHash(password, salt);
            var hashedPasswordString = Encoding.Default.GetString(hashedPassword);
            var employeeID = "0";
            var employeeName = string.Empty;
            var employeeCode = string.Empty;
            string userAgentValue;
            // After an entity switch, sharedUserEntities must be a JSON array of EntityModel. The
            // JSON literal null gives an empty list and therefore the defaults, while a null
            // string makes the deserializer throw. Only the entry whose EntityID equals
            // user.EntityID is used.
            if (user.IsChangeEntity)
            {
                var sharedEntityModel = JsonConvert.DeserializeObject<List<EntityModel>>(sharedUserEntities) ?? new List<EntityModel>();
                var EmpModel = sharedEntityModel.Where(w => w.EntityID == user.EntityID).FirstOrDefault();
                if (EmpModel != null)
                {
                    // Empty fields fall back to "0" or empty text, so the later Convert.ToInt64
                    // sees "0" rather than an empty string.
                    employeeID = String.IsNullOrEmpty(EmpModel.EmployeeID) ? "0" : EmpModel.EmployeeID;
                    employeeName = String.IsNullOrEmpty(EmpModel.EmployeeName) ? string.Empty : EmpModel.EmployeeName;
                    employeeCode = String.IsNullOrEmpty(EmpModel.EmployeeCode) ? string.Empty : EmpModel.EmployeeCode;
                }
            }else
            {
                // Each of the three lines checks the count and reads the same first linked
                // employee. EmployeeID.Value requires that entry to have an ID.
                employeeID = (user.UserEmployees.Count > 0) ? user.UserEmployees.FirstOrDefault().EmployeeID.Value.ToString() : "0";
                employeeName = (user.UserEmployees.Count > 0) ? user.UserEmployees.FirstOrDefault().EmployeeEnName.ToString() : string.Empty;
                employeeCode = (user.UserEmployees.Count > 0) ? user.UserEmployees.FirstOrDefault().EmployeeCode.ToString() : string.Empty;
            }
            
            // A null userAgent defaults to the Web member of UserAgentType. Otherwise the numeric
            // value is written as text, for example 3 becomes "3".
            userAgentValue = userAgent == null ? ((short)UserAgentType.Web).ToString() : userAgent.ToString();
            // locality carries IsArabicLanguage as "True" or "False", which ExtractUserInfo parses
            // back. primarysid and groupsid are "0" when no employee or physician is linked, and
            // role holds roleIDs exactly as passed in.
            var claims = new List<Claim>
            {
                new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/userdata", user.ID.ToString()),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/sid", user.EntityID.ToString()),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name", user.Name.ToString()),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/locality", IsArabicLanguage.ToString()),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier", user.DisplayName.ToString()),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/authentication", user.AuthenticationTypeID.GetValueOrDefault() == (int)AuthenticationType.FormAuthentication? "true" : "false"),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/hash", hashedPasswordString),
                new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/primarysid", employeeID),
                new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/groupsid", (user.UserPhysicians.Count > 0)? user.UserPhysicians.FirstOrDefault().PhysicianID.Value.ToString(): "0"),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/givenname", employeeName),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/system", !string.IsNullOrEmpty(_settings.Environment)? _settings.Environment: string.Empty),
                new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/role", roleIDs),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/stateorprovince", sharedUserEntities),
                new Claim(UserAgentClaim.UserAgentClaimKey, userAgentValue)
            };

            // The key is the UTF-8 bytes of the configured key string. ReadToken derives the same
            // bytes, so signing and validation both depend on that one setting.
            var key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(_jwtSettings.Key));

            // The descriptor sets its own expiry, so the handler's TokenLifetimeInMinutes applies
            // only to descriptors that lack one.
            var handler = new JwtSecurityTokenHandler { TokenLifetimeInMinutes = _jwtSettings.TokenLifetimeInMinutes };
            var token = handler.CreateToken(CreateSecurityTokenDescriptor(claims, key));

            // Expiry here is the lifetime in minutes, for example 60, not an absolute time; the
            // exact expiry travels inside the token.
            return new Token
            {
                Value = handler.WriteToken(token),
                Expiry = _jwtSettings.TokenLifetimeInMinutes,
                User = user.Name,
                isFormAuthenticated = user.AuthenticationTypeID.GetValueOrDefault() == (int)AuthenticationType.FormAuthentication ? "true" : "false",
                Perms = perms,
                Pages = pages,
                HRIntegrationHashedPassword = hashedPasswordString,
                UnModuledPages = unModuledPages,
                RoleIDs = roleIDs,
                SharedUserEntities = sharedUserEntities,
                UserEntity = user.EntityID.GetValueOrDefault(),
                EmployeeCode= employeeCode,
                UserID=user.ID,
                EmployeeID = Convert.ToInt64(employeeID),
                EmployeeEnName= employeeName,
                DisplayName=user.DisplayName
            };
        }
        /// <summary>
        /// Builds the mobile token. Unlike CreateToken, it always tags the Mobile user agent and
        /// always reads employee data from the first UserEmployees entry. It also leaves out the
        /// stateorprovince claim and returns physician details and ListOfAssignedPatientList in the
        /// response. When entityID names an entity other than the user's own, that entity must
        /// appear in sharedUserEntities, or UnauthorizedAccessException is thrown.
        /// </summary>
        public TokenMobile CreateTokenMobile(User user, string perms, string pages, string unModuledPages, string roleIDs, bool IsArabicLanguage = false,string ListOfAssignedPatientList=null, string sharedUserEntities = "", long? entityID = null)
        {
            var password = _settings.HRIntegration.Password;
            var salt = _settings.HRIntegration.Salt;
            var hashedPassword = GenerateHashPassword.GetHash(password, salt);
            var hashedPasswordString = Encoding.Default.GetString(hashedPassword);
            // The switch runs only when both IDs are present and differ. A null entityID or a
            // matching one keeps the user's entity without parsing sharedUserEntities.
            if (entityID.HasValue && user.EntityID.HasValue && entityID.Value != user.EntityID.Value)
            {
                var sharedEntityModel = JsonConvert.DeserializeObject<List<EntityModel>>(sharedUserEntities!) ?? new List<EntityModel>();
                var EmpModel = sharedEntityModel.Where(w => w.EntityID == entityID).FirstOrDefault();
                if (EmpModel != null)
                {
                    // Writes the chosen entity onto the passed user object. The sid claim below
                    // carries it, and the caller sees the changed EntityID afterward.
                    user.EntityID = entityID.Value;
                }
                else
                {
                    throw new UnauthorizedAccessException("EntityId not found under user shared entity");
                }
                    }
            // Employee claims come from the first UserEmployees entry whichever entity was chosen;
            // "0" and empty text stand in when there is none.
            var claims = new List<Claim>
            {
                new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/userdata", user.ID.ToString()),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/sid", user.EntityID.ToString()),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name", user.Name.ToString()),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/locality", IsArabicLanguage.ToString()),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier", user.DisplayName.ToString() ),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/authentication", user.AuthenticationTypeID.GetValueOrDefault() == (int)AuthenticationType.FormAuthentication? "true" : "false"),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/hash", hashedPasswordString),
                new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/primarysid", (user.UserEmployees.Count > 0)? user.UserEmployees.FirstOrDefault().EmployeeID.Value.ToString(): "0"),
                new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/groupsid", (user.UserPhysicians.Count > 0)? user.UserPhysicians.FirstOrDefault().PhysicianID.Value.ToString(): "0"),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/givenname", (user.UserEmployees.Count > 0)? user.UserEmployees.FirstOrDefault().EmployeeEnName.ToString(): string.Empty),
                new Claim("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/system", !string.IsNullOrEmpty(_settings.Environment)? _settings.Environment: string.Empty),
                new Claim("http://schemas.microsoft.com/ws/2008/06/identity/claims/role", roleIDs),
                new Claim(UserAgentClaim.UserAgentClaimKey, ((short)UserAgentType.Mobile).ToString())
            };

            var key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(_jwtSettings.Key));
            
            var handler = new JwtSecurityTokenHandler { TokenLifetimeInMinutes = _jwtSettings.TokenLifetimeInMinutes };
            var token = handler.CreateToken(CreateSecurityTokenDescriptor(claims, key));
            // PhysicianID and PhysicianName take the first UserPhysicians entry, or 0 and empty
            // text when none exists.
            return new TokenMobile
            {
                Value = handler.WriteToken(token),
                Expiry = _jwtSettings.TokenLifetimeInMinutes,
                User = user.Name,
                UserID = user.ID,
                PhysicianID = (user.UserPhysicians.Count > 0) ? user.UserPhysicians.FirstOrDefault().PhysicianID.Value : 0,
                PhysicianName = (user.UserPhysicians.Count > 0) ? user.UserPhysicians.FirstOrDefault().PhysicianName : string.Empty,
                DisplayName = user.DisplayName,
                isFormAuthenticated = user.AuthenticationTypeID.GetValueOrDefault() == (int)AuthenticationType.FormAuthentication ? "true" : "false",
                Perms = perms,
                ListOfAssignedPatientList= ListOfAssignedPatientList,
                Pages = pages,
                HRIntegrationHashedPassword = hashedPasswordString,
                UnModuledPages = unModuledPages,
                RoleIDs = roleIDs
            };
        }

        /// <summary>
        /// Checks the signature, audience, lifetime and, when ValidateIssuer is on, the issuer
        /// against JwtSettings. Lifetime checks use the library's default clock skew. Any failure
        /// throws rather than returning null, and _token receives the parsed token on success.
        /// </summary>
        public virtual ClaimsPrincipal ReadToken(string token, out SecurityToken _token)
        {
            // validate with secret key 
            var validationParameters = new TokenValidationParameters
            {
                ValidateIssuer = _jwtSettings.ValidateIssuer,
                ValidIssuer = _jwtSettings.Issuer,
                ValidAudience = _jwtSettings.Audience,
                IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(_jwtSettings.Key)),
                ValidateLifetime = true,
            };
            _token = null;
            var tokenHandler = new JwtSecurityTokenHandler { TokenLifetimeInMinutes = _jwtSettings.TokenLifetimeInMinutes };

            return tokenHandler.ValidateToken(token, validationParameters, out _token);
        }

        /// <summary>
        /// Parses a token without checking its signature or lifetime, so an expired token still
        /// yields its user ID, entity, name and language.
        /// </summary>
        public static UserInfo ReadExpiredToken(string token)
        {

            var validator = new JwtSecurityTokenHandler();
            JwtSecurityToken jwtToken = validator.ReadToken(token) as JwtSecurityToken;
            var claims = jwtToken.Claims as List<Claim>;

            UserInfo userInfo = new UserInfo();
            // userdata and sid must be present and numeric, or this line throws. The name and
            // language lookups below fall back to empty text and false instead.
            userInfo.UserId = Convert.ToInt64(claims.Find(s => s.Type == "http://schemas.microsoft.com/ws/2008/06/identity/claims/userdata").Value);
            userInfo.OrgId = Convert.ToInt64(claims.Find(s => s.Type == "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/sid").Value);
            // Looks up the short claim type "unique_name" and uses empty text when it is absent.
            userInfo.UserName = claims.Find(s => s.Type == "unique_name") == null ? string.Empty : claims.Find(s => s.Type == "unique_name").Value;
            userInfo.IsArabicLanguage = claims.Find(s => s.Type == "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/locality") == null ? false : Boolean.Parse(claims.Find(s => s.Type == "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/locality").Value);
            return userInfo;
        }



        /// <summary>
        /// Shared by both token builders. Expiry is computed from UtcNow at creation; with
        /// TokenLifetimeInMinutes of 60, a token issued at time t expires at t plus 60 minutes.
        /// Signing uses HMAC-SHA256 with the given key.
        /// </summary>
        private SecurityTokenDescriptor CreateSecurityTokenDescriptor(List<Claim> claims, SymmetricSecurityKey key)
        {
            return new SecurityTokenDescriptor
            {
                Issuer = _jwtSettings.Issuer,
                Audience = _jwtSettings.Audience,
                Expires = DateTime.UtcNow.AddMinutes(_jwtSettings.TokenLifetimeInMinutes),
                Subject = new ClaimsIdentity(claims),
                SigningCredentials = new SigningCredentials(key, SecurityAlgorithms.HmacSha256),
            };
        }
        /// <summary>
        /// Returns null for blank input and for any token that fails validation or claim parsing,
        /// because the catch swallows every exception. Callers therefore cannot tell an expired
        /// token from a malformed one.
        /// </summary>
        public IUserInfo ExtractUserInfo(string token)
        {
            if (string.IsNullOrWhiteSpace(token)) return null;

            try
            {
                SecurityToken? validatedToken = null;
                ClaimsPrincipal? claimsPrincipal = ReadToken(token, out validatedToken);

                if (validatedToken == null || claimsPrincipal == null)
                    return null;

                IUserInfo userInfo = new UserInfo();
                // userdata and sid are required: a missing claim throws inside the try and the
                // whole result becomes null. The optional claims below default to empty text, 0 or
                // false.
                userInfo.UserId = Convert.ToInt64(claimsPrincipal.FindFirst("http://schemas.microsoft.com/ws/2008/06/identity/claims/userdata").Value);
                userInfo.OrgId = Convert.ToInt64(claimsPrincipal.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/sid").Value);
                userInfo.UserName = claimsPrincipal.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name") == null ? string.Empty : claimsPrincipal.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name").Value;
                // Parses the "True" or "False" text written by the token builders; bool.Parse
                // ignores case.
                userInfo.IsArabicLanguage = claimsPrincipal.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/locality") != null && bool.Parse(claimsPrincipal.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/locality").Value);
                // primarysid and groupsid must parse as long; the "0" written for users without an
                // employee or physician gives 0.
                userInfo.EmpId = claimsPrincipal.FindFirst("http://schemas.microsoft.com/ws/2008/06/identity/claims/primarysid") == null ? 0 : long.Parse(claimsPrincipal.FindFirst("http://schemas.microsoft.com/ws/2008/06/identity/claims/primarysid").Value);
                userInfo.PhysicanId = claimsPrincipal.FindFirst("http://schemas.microsoft.com/ws/2008/06/identity/claims/groupsid") == null ? 0 : long.Parse(claimsPrincipal.FindFirst("http://schemas.microsoft.com/ws/2008/06/identity/claims/groupsid").Value);
                userInfo.DisplayName = claimsPrincipal.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier") == null ? string.Empty : claimsPrincipal.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier").Value;
                userInfo.EmployeeEnName = claimsPrincipal.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/givenname") == null ? string.Empty : claimsPrincipal.FindFirst("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/givenname").Value;

                // The role claim must hold a JSON array of numbers; for example, "[3,7]" gives a
                // list of 3 and 7. Other text throws, so the method returns null, and a missing
                // claim leaves RoleIDs null.
                userInfo.RoleIDs = claimsPrincipal.FindFirst("http://schemas.microsoft.com/ws/2008/06/identity/claims/role") == null ? null : JsonConvert.DeserializeObject<long[]>(claimsPrincipal.FindFirst("http://schemas.microsoft.com/ws/2008/06/identity/claims/role").Value).ToList();

                return userInfo;
            }
            catch
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Response returned by CreateTokenMobile. Expiry is in minutes, and RoleIDs, Perms and Pages
    /// hold the caller's strings as passed in.
    /// </summary>
    public class TokenMobile
    {
        public string Value { get; set; }
        public int Expiry { get; set; }
        public string User { get; set; }

        public long UserID { get; set; }
        public string DisplayName { get; set; }
        public string isFormAuthenticated { get; set; }
        public string Perms { get; set; }
        public long PhysicianID { get; set; }
        public string PhysicianName { get; set; }
        public string Pages { get; set; }
        public string HRIntegrationHashedPassword { get; set; }
        public string UnModuledPages { get; set; }
        public string RoleIDs { get; set; }
        public string ListOfAssignedPatientList { get; set; }
    }

    public static class UserAgentClaim
    {
        /// <summary>
        /// Claim type that both builders use for the user agent value; any reader of that claim
        /// must look it up under this same key.
        /// </summary>
        public static string UserAgentClaimKey = "UserAgent";
    }
}
