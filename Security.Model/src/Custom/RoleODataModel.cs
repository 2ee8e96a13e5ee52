/*
 * Flat role row with nullable system and status fields, a group name, role name, description and
 * ModifiedTS.
 */
namespace Security.Model.Entities.Custom;

public class RoleODataModel
{
    public long Id { get; set; }
    public bool? IsSystem { get; set; }
    public int? RoleStatusID { get; set; }
    public string RoleGroupName { get; set; }
    public string RoleName { get; set; }
    public string RoleDescription { get; set; }
    public byte[] ModifiedTS { get; set; }
}
