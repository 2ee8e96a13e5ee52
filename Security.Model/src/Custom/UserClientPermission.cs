/*
 * Client action ID and name joined with the page ID, names and URL.
 */
namespace Security.Model.Entities.Custom;

public class UserClientPermission
{
    public long ClientActionId { get; set; }
    public string ClientActionName { get; set; }
    public long PageId { get; set; }
    public string PageName { get; set; }
    public string PageEnName { get; set; }
    public string PageURL { get; set; }
}
