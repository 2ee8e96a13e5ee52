/*
 * Maps Security.SharedEntityGroup: a group with English and Arabic names, a required SharedEntity
 * string and a description, reached through its DomainObjectSharing rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities.Models;

[Table("Security.SharedEntityGroup")]
public class SharedEntityGroup
{
    /// <summary>
    /// IDs are assigned by the caller, not by the database.
    /// </summary>
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int ID { get; set; }

    [StringLength(150)]
    public string GroupNameEn { get; set; }

    [StringLength(150)]
    public string GroupNameAr { get; set; }

    [StringLength(250)]
    [Required]
    public string SharedEntity { get; set; }

    [StringLength(500)]
    public string Description { get; set; }

    /// <summary>
    /// IsDeleted is non-nullable here, unlike the nullable flag on DomainObject.
    /// </summary>
    public bool IsDeleted { get; set; }

    public virtual ICollection<DomainObjectSharing> DomainObjectSharing { get; set; }
}
