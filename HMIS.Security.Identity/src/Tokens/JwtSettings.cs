/*
 * Holds JWT settings as plain settable properties: token lifetime, on/off validation switches,
 * clock skew, and the key, issuer and audience strings. It contains no logic.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Tokens;

namespace HMIS.Security.Identity.Tokens
{
    public class JwtSettings
    {
        public int TokenLifetimeInMinutes { get; set; }
        public bool ValidateIssuer { get; set; }
        public bool ValidateAudience { get; set; }
        public bool ValidateLifetime { get; set; }
        public bool ValidateIssuerSigningKey { get; set; }
        /// <summary>
        /// Given in whole minutes, like the lifetime above.
        /// </summary>
        public int ClockSkewMinutes { get; set; }
        public bool RequireHttpsMetadata { get; set; }
        public bool SaveToken { get; set; }
        public string Key { get; set; } = string.Empty;
        public string Issuer { get; set; } = string.Empty;
        public string Audience { get; set; } = string.Empty;
    }
}
