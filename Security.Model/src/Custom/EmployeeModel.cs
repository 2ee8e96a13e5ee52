/*
 * Employee row tied to an entity, with code and names plus section and department names. Arabic
 * and English variants sit beside a single EmployeeName, which this type does not derive.
 */
namespace Security.Model.Entities.Custom;

public class EmployeeModel
{
    public long EntityID { get; set; }
    public long EmployeeID { get; set; }
    public string EmployeeCode { get; set; }
    public string EmployeeArabicName { get; set; }
    public string EmployeeEnglishName { get; set; }
    public string EmployeeName { get; set; }
    public string SectionArabicName { get; set; }
    public string SectionEnglishName { get; set; }
    public string DepartmentArabicName { get; set; }
    public string DepartmentEnglishName { get; set; }
}
