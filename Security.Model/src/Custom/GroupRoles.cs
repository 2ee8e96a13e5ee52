/*
 * Pairs a role ID with a group role name.
 */
namespace Security.Model.Entities.Custom;

public class GroupRoles
{
    public long RoleID { get; set; }
    public string GroupRoleName { get; set; }
}
