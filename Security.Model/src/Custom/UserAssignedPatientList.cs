/*
 * Pairs a permission ID with a permission name.
 */
namespace Security.Model.Entities.Custom;

public class UserAssignedPatientList
{
    public long PermissionID { get; set; }
    public string PermissionName { get; set; }
}
