/*
 * Names a service that groups API controllers. The name is required and capped at 150 characters,
 * and the ID is set by the caller.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    [Table("Security.ProjectService")]
    public partial class ProjectService
    {
        public ProjectService()
        {
            // An empty set, so controllers can be attached to a new service immediately.
            this.APIControllers = new HashSet<APIController>();
        }

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long ID { get; set; }
        [Required]
        [StringLength(150)]
        public string? Name { get; set; }
        [StringLength(500)]
        public string? Description { get; set; }

        public virtual ICollection<APIController> APIControllers { get; set; }
    }
}
