/*
 * Links an entity's ID, prefix and name to one employee, whose EmployeeID is held here as text.
 */
namespace Security.Model.Entities.Custom;

public class EntityModel
{
    public long EntityID { get; set; }
    public string EntityPrefix { get; set; }
    public string EntityName { get; set; }
    public string EmployeeID { get; set; }
    public string EmployeeName { get; set; }
    public string EmployeeCode { get; set; }
}
