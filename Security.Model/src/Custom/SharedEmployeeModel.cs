/*
 * Employee reference with a nullable ID, a code and a name.
 */
namespace Security.Model.Entities.Custom;

public class SharedEmployeeModel
{
    public long? EmployeeID { get; set; }
    public string EmployeeCode { get; set; }
    public string EmployeeName { get; set; }
}
