/*
 * Credentials plus a permission ID, checked by data-annotation validators whose error messages are
 * short code strings.
 */
using System.ComponentModel.DataAnnotations;

namespace Security.Model.Entities.Custom;

public class UserPermissionRequest
{
    /// <summary>
    /// Rejects null, empty or whitespace-only text, and text over 250 characters.
    /// </summary>
    [Required(AllowEmptyStrings = false,
                    ErrorMessage = "1")]
    [StringLength(250,
        ErrorMessage = "3")]
    [DataType(DataType.Text)]
    public string Username { get; set; }

    [Required(AllowEmptyStrings = false,
                    ErrorMessage = "4")]
    [StringLength(250,
        ErrorMessage = "5")]
    [DataType(DataType.Text)]
    public string Password { get; set; }

    /// <summary>
    /// A long always has a value, so Required alone cannot fail here. Range is what rejects 0 and
    /// negative IDs.
    /// </summary>
    [Required(ErrorMessage = "6")]
    [Range(1, long.MaxValue,
    ErrorMessage = "6")]
    public long PermissionID { get; set; }
}
