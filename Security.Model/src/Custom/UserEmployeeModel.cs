/*
 * Employee linked to a user, with department and section names in Arabic and English, a
 * single-name field for each, and the employee type and code.
 */
namespace Security.Model.Entities.Custom;

public class UserEmployeeModel
{
    public long ID { get; set; }
    public long EmployeeID { get; set; }
    public string EmployeeArName { get; set; }
    public string EmployeeEnName { get; set; }
    public string DepartmentEnName { get; set; }
    public string DepartmentArName { get; set; }
    public string DepartmentName { get; set; }
    public string SectionEnName { get; set; }
    public string SectionArName { get; set; }
    public string SectionName { get; set; }
    public int? EmployeeTypeID { get; set; }
    public string EmployeeCode { get; set; }
    /// <summary>
    /// MappedEmpEntityId and its name give the entity the employee is mapped to. The ID is
    /// nullable, so with no mapping it stays null.
    /// </summary>
    public long? MappedEmpEntityId { get; set; }
    public string MappedEmployeeEntityName { get; set; }

}
