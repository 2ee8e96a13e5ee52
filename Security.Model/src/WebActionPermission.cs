/*
 * Maps Security.WebActionPermission, linking a Permission to a WebAction. Both keys are nullable,
 * so either link may be absent.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities;

[Table("Security.WebActionPermission")]
public class WebActionPermission
{
    /// <summary>
    /// The ID is not generated by the database, so it must be set by the caller before insert.
    /// </summary>
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public long ID { get; set; }

    public long? PermissionID { get; set; }
    public long? WebActionID { get; set; }

    [StringLength(500)]
    public string Description { get; set; }

    public virtual Permission Permission { get; set; }
    public virtual WebAction WebAction { get; set; }
}
