/*
 * Maps a row of the table named Security.ChildObject, which names a child object under one
 * DomainObject.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities.Models;

[Table("Security.ChildObject")]
public class ChildObject
{
    /// <summary>
    /// The ID is not generated by the database, so callers must set it before insert.
    /// </summary>
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int ID { get; set; }

    public int DomainObjectID { get; set; }

    [Required]
    [StringLength(250)]
    public string ChildObjectName { get; set; }

    /// <summary>
    /// The varchar type makes this a non-Unicode column of up to 500 characters.
    /// </summary>
    [Column(TypeName = "varchar")]
    [Required]
    [StringLength(500)]
    public string ChildObjectFullName { get; set; }

    [ForeignKey("DomainObjectID")]
    public virtual DomainObject DomainObject { get; set; }
}
