/*
 * Defines the Web and Mobile agent types and the string key "UserAgent".
 */
namespace Security.Utilities.Tokens
{
    public enum UserAgentType
    {
        Web,
        Mobile
    }

    public static class UserAgentClaim
    {
        public static string UserAgentClaimKey = "UserAgent";
    }
}
