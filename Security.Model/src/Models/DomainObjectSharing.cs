/*
 * Maps Security.DomainObjectSharing, linking one DomainObject to one SharedEntityGroup, with audit
 * fields for create, update and delete.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities.Models;

[Table("Security.DomainObjectSharing")]
public class DomainObjectSharing
{
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int ID { get; set; }

    /// <summary>
    /// Here the attribute sits on the key property and names the navigation it backs, the reverse
    /// of the form used in ChildObject.
    /// </summary>
    [ForeignKey("DomainObject")]
    public int DomainObjectID { get; set; }

    [ForeignKey("SharedEntityGroup")]
    public int SharingEntityGroupID { get; set; }

    [StringLength(500)]
    public string Description { get; set; }

    public bool? IsDeleted { get; set; }
    public DateTime? CreatedDate { get; set; }
    public long? CreatedBy { get; set; }
    public DateTime? UpdateDate { get; set; }
    public long? UpdatedBy { get; set; }
    /// <summary>
    /// Timestamp makes this a row-version concurrency token, so an update fails when its loaded
    /// value no longer matches the stored one.
    /// </summary>
    [Timestamp]
    public byte[] ModifiedTS { get; set; }
    public DateTime? DeletedDate { get; set; }
    public long? DeletedBy { get; set; }

    public virtual DomainObject DomainObject { get; set; }
    public virtual SharedEntityGroup SharedEntityGroup { get; set; }
}
