/*
 * User-role link with role ID, role name, group name and group roles text.
 */
namespace Security.Model.Entities.Custom;

public class UserRoles
{
    public long ID { get; set; }
    public string RoleName { get; set; }

    public string GroupName { get; set; }

    public string GroupRoles { get; set; }
    public long RoleID { get; set; }
}
