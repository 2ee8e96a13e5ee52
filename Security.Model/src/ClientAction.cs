/*
 * Maps a client action with a name and description, plus the page action accesses that point to it
 * through their ActionID.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    /// <summary>
    /// Represents a Client Action entity in the system
    /// </summary>
    [Table("Security.ClientAction")]
    public class ClientAction
    {
        public ClientAction()
        {
            PageActionAccesses = new HashSet<PageActionAccess>();
        }

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long ID { get; set; }

        [StringLength(150)]
        public string Name { get; set; }
        [StringLength(500)]
        public string Description { get; set; }


        /// <summary>
        /// Deleting a client action sets ActionID to null on its accesses instead of removing them,
        /// as the context configures.
        /// </summary>
        public virtual ICollection<PageActionAccess> PageActionAccesses { get; set; }
    }
}
