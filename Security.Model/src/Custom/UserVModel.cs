/*
 * User profile with identity, roles and entities: a Windows SecurityIdentifier, role names as
 * strings and as queryable and listed role objects, an authentication type, a response status, and
 * a basic entity plus shared entities. sharedEntity holds only a code-and-name display string and
 * an entity name.
 */
using Security.Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;

namespace Security.Model.Entities.Custom;

public class UserVModel
{
    public long UserID { get; set; }
    public string Name { get; set; }
    public string DisplayName { get; set; }
    public string Email { get; set; }
    public SecurityIdentifier SSID { get; set; }
    public string Role { get; set; }
    public string GroupeRoles { get; set; }
    public int CreatedBy { get; set; }
    public int EmpID { get; set; }
    public int EntityID { get; set; }
    public DateTime CreatedDate { get; set; }
    public string Groupe { get; set; }
    public byte[] ModifiedTS { get; set; }
    public List<string> Roles { get; set; }
    /// <summary>
    /// UserRoles and sharedEntities are IQueryable, so their queries run when they are enumerated,
    /// not when they are assigned.
    /// </summary>
    public IQueryable<UserRoles> UserRoles { get; set; }
    public List<GroupRoles> UserGroupRole { get; set; }
    public string AuthenticationType { get; set; }
    public int AuthenticationTypeID { get; set; }
    public int ResponseStatus { get; set; }
    public bool? IsSystem { get; set; }
    public long? MappedEmployeeEntityID { get; set; }
    public sharedEntity basicEntity { get; set; }
    public IQueryable<sharedEntity> sharedEntities { get; set; }
}

public class sharedEntity
{
    public string CodeAndName { get; set; }

    public string EntityName { get; set; }
}
