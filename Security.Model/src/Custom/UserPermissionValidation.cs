/*
 * Validity flag with a message describing the validation result.
 */
namespace Security.Model.Entities.Custom;

public class UserPermissionValidation
{
    public bool IsValid { get; set; }
    public string ValidationMsg { get; set; }
}
