/*
 * Maps a business entity with Name, NameAr and a description, which may sit in a group and is
 * referenced by permissions.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    /// <summary>
    /// Represents a Business Entity in the system
    /// </summary>
    [Table("Security.BusinessEntity")]
    public class BusinessEntity
    {
        public BusinessEntity()
        {
            Permissions = new HashSet<Permission>();
        }

        /// <summary>
        /// The key is supplied by the caller and never generated by the database.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long ID { get; set; }

        [Required]
        [StringLength(150)]
        public string Name { get; set; }
        
        [StringLength(150)]
        public string NameAr { get; set; }
        
        [StringLength(500)]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so an entity with no group is allowed; the context ties it to
        /// BusinessEntityGroup.BusinessEntities.
        /// </summary>
        public long? GroupID { get; set; }

        public virtual BusinessEntityGroup BusinessEntityGroup { get; set; }
        public virtual ICollection<Permission> Permissions { get; set; }

    }
}
