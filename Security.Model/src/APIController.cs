/*
 * Maps one row of the APIController table in the Security schema: a named controller that may
 * belong to a project service and owns a set of web actions, both reached through virtual
 * navigations.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    /// <summary>
    /// Represents a server-side API controller entity holding web actions
    /// </summary>
    [Table("APIController", Schema = "Security")]
    public class APIController
    {
        public APIController()
        {
            WebActions = new HashSet<WebAction>();
        }

        /// <summary>
        /// The database never generates this key, so the caller must set ID before insert.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long ID { get; set; }

        [Required]
        [StringLength(150)]
        public string Name { get; set; }

        public long? ProjectServiceID { get; set; }

        public virtual ProjectService ProjectService { get; set; }
        public virtual ICollection<WebAction> WebActions { get; set; }
    }
}
