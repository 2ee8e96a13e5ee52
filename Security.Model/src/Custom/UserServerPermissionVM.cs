/*
 * Identifies a user and a controller, action method and module service name.
 */
namespace Security.Model.Entities.Custom;

public class UserServerPermissionVM
{
    public int userID { get; set; }
    public string controllerName { get; set; }
    public string actionMethodName { get; set; }
    public string moduleServiceName { get; set; }

}
