/*
 * Username and employee validity flags with a ValidUser reference.
 */
namespace Security.Model.Entities.Custom;

public class UserValidationSummary
{
    public bool IsUserNameValid { get; set; }
    public bool IsEmployeeValid { get; set; }
    public User ValidUser { get; set; }
}
