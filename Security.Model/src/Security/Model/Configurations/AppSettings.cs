/*
 * Plain settable properties carry application configuration: AppSettings nests LogSettings,
 * EmailSettings and HRIntegrationSettings sections beside scalar token, paging, salt and
 * environment values. Nothing here validates or sets defaults, so a section that is never assigned
 * stays null and a number that is never assigned stays zero.
 */
using Security.Model.Entities.Custom;
using System;

namespace Security.Model.Configurations
{
    public class AppSettings
    {
        public LogSettings Log { get; set; }
        public EmailSettings Email { get; set; }
        public HRIntegrationSettings HRIntegration { get; set; }
        public int TokenLifetimeInMinutes { get; set; }
        public string Domain { get; set; }
        public string Server { get; set; }
        public int Expiry { get; set; }
        public int PageSize { get; set; }
        public int SaltLength { get; set; }
        public string Environment { get; set; }
        /// <summary>
        /// Origins whose cross-origin requests are answered with CORS headers; none when unset.
        /// </summary>
        public string[] AllowedOrigins { get; set; }
    }

    public class LogSettings
    {
        public string Pattern { get; set; }
        /// <summary>
        /// Held as text, unlike the integer MaxFileBackups, so nothing here checks its format.
        /// </summary>
        public string MaxFileSize { get; set; }
        public int MaxFileBackups { get; set; }
        public string FilePath { get; set; }
    }

    public class HRIntegrationSettings
    {
        public string Password { get; set; }
        public string Salt { get; set; }
    }
}
