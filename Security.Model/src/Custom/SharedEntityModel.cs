/*
 * Entity assignment row naming an entity and one employee, plus a SharedEmployeeDS list of further
 * employee references that starts null.
 */
using System.Collections.Generic;

namespace Security.Model.Entities.Custom;

public class SharedEntityModel
{
    public long ID { get; set; }
    public long? EntityID { get; set; }
    public string EntityName { get; set; }
    
    public long? EmployeeID { get; set; }
    public string EmployeeCode { get; set; }
    public string EmployeeName { get; set; }
    public List<SharedEmployeeModel> SharedEmployeeDS { get; set; }
}
