/*
 * Maps a page record: its ArName and EnName, URL, page key, process key, module link and flags,
 * plus navigations to its module, its report and the action-access rows that hang off it. The
 * caller must supply ID, since the database does not generate it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    [Table("Security.Page")]
    public partial class Page
    {
        public Page()
        {
          
            // Starting with an empty set lets a new page take action-access rows before it is
            // saved, without a null check.
            this.PageActionAccesses = new HashSet<PageActionAccess>();
        }

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long ID { get; set; }
        [StringLength(150)]
        public string? ArName { get; set; }
        public long? ModuleId { get; set; }
        [StringLength(500)]
        public string? Description { get; set; }
        [StringLength(250)]
        public string? URL { get; set; }
        [StringLength(150)]
        public string? EnName { get; set; }
        [StringLength(250)]
        public string? PageKey { get; set; }
        public bool IsActive { get; set; }
        public bool? IsStatic { get; set; }
        [StringLength(50)]
        public string? ProcessKey { get; set; }
        public virtual Module Module { get; set; }
        public virtual ICollection<PageActionAccess> PageActionAccesses { get; set; }
        public virtual Report Report { get; set; }
    }
}
