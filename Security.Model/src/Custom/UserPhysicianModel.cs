/*
 * Physician linked to a user, with names, type and code, and the nullable entity the physician is
 * mapped to, following UserEmployeeModel's layout.
 */
namespace Security.Model.Entities.Custom;

public class UserPhysicianModel
{
    public long ID { get; set; }
    public long? PhysicianID { get; set; }
    public string PhysicianName { get; set; }
    public string PhysicianArName { get; set; }
    public string PhysicianEnName { get; set; }
    public int? EmployeeTypeID { get; set; }
    public string PhysicianCode { get; set; }
    public long? MappedPhysEntityId { get; set; }
    public string MappedPhysEntityName { get; set; }
}
