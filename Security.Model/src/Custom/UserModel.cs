/*
 * User ID and display name with the employee's English and Arabic names.
 */
namespace Security.Model.Entities.Custom;

public class UserModel
{
    public long ID { get; set; }
    public string DisplayName { get; set; }
    public string UserEmployeeEnName { get; set; }
    public string UserEmployeeArName { get; set; }
}
