/*
 * Enumerates client kinds: Web is 0, Mobile is 1.
 */
namespace HMIS.Security.Identity.Tokens;
public enum UserAgentType
{
    Web = 0,
    Mobile = 1
}
