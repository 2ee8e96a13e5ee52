/*
 * Maps a named business action with an optional description to the BusinessAction table and lists
 * the permissions that reference it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    /// <summary>
    /// Represents a Business Action entity in the system
    /// </summary>
    [Table("BusinessAction", Schema = "Security")]
    public class BusinessAction
    {
        public BusinessAction()
        {
            Permissions = new HashSet<Permission>();
        }

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long ID { get; set; }

        [Required]
        [StringLength(150)]
        public string Name { get; set; }
        
        [StringLength(500)]
        public string Description { get; set; }

        /// <summary>
        /// The context makes every permission require a business action and restricts deletes, so
        /// removing an action that still has permissions fails.
        /// </summary>
        public virtual ICollection<Permission> Permissions { get; set; }
    }
}
