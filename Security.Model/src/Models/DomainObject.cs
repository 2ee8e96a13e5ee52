/*
 * Maps the Security.DomainObject table. Each row is a named object in a business entity group that
 * owns child objects and sharing rows and has a nullable IsDeleted flag.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities.Models;

[Table("Security.DomainObject")]
public class DomainObject
{
    public DomainObject()
    {
        // The HashSet gives a new object an empty ChildObjects collection, while
        // DomainObjectSharing is not set here and starts null.
        ChildObjects = new HashSet<ChildObject>();
    }

    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int ID { get; set; }

    [Required]
    [StringLength(250)]
    public string DomainObjectName { get; set; }

    public long BusinessEntityGroupID { get; set; }

    [StringLength(500)]
    public string Description { get; set; }

    public bool? IsDeleted { get; set; }

    public virtual ICollection<ChildObject> ChildObjects { get; set; }
    public virtual ICollection<DomainObjectSharing> DomainObjectSharing { get; set; }

    /// <summary>
    /// The attribute names BusinessEntityGroupID as the key property holding this link.
    /// </summary>
    [ForeignKey("BusinessEntityGroupID")]
    public virtual BusinessEntityGroup BusinessEntityGroup { get; set; }
}
