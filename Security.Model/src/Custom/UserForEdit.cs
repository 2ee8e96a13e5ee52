/*
 * Gathers a user's account fields, roles, linked employee and physician, and entity assignments
 * into one object for editing.
 */
using System.Collections.Generic;

namespace Security.Model.Entities.Custom;

public class UserForEdit
{
    public long ID { get; set; }
    public string Name { get; set; }
    public string DisplayName { get; set; }
    public string Email { get; set; }
    public string OriginalPinCode { get; set; }
    public long? EntityId { get; set; }
    public string EntityName { get; set; }
    public byte[] ModifiedTS { get; set; }
    public int? AuthenticationTypeID { get; set; }
    public int? AssignmentTypeID { get; set; }
    public bool? IsLocked { get; set; }
    /// <summary>
    /// The role list, the nested employee and physician models, and UserEntities are not
    /// initialized here and stay null until set.
    /// </summary>
    public List<UserRoles> UserRole { get; set; }
    public UserEmployeeModel UserEmployee { get; set; }
    public UserPhysicianModel UserPhysician { get; set; }
    public List<SharedEntityModel> UserEntities { get; set; }
}
