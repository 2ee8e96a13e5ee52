/*
 * Role ID with a generic name plus Arabic and English names.
 */
namespace Security.Model.Entities.Custom;

public class RoleContractModel
{
    public long ID { get; set; }
    public string RoleName { get; set; }
    public string RoleNameAr { get; set; }
    public string RoleNameEn { get; set; }
}
