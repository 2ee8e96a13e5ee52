/*
 * User ID, display name and user name in one object.
 */
namespace Security.Model.Entities.Custom;

public class UserModelForContract
{
    public long UserId { get; set; }
    public string UserDisplayName { get; set; }
    public string UserName { get; set; }
}
