/*
 * Links one page to one client action through the nullable PageID and ActionID. It also holds the
 * permissions that gate that action on that page, and the caller assigns its ID.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    [Table("Security.PageActionAccess")]
    public partial class PageActionAccess
    {
        public PageActionAccess()
        {           
            // An empty set, so permissions can be added to a new access row at once.
            this.PageActionPermissions = new HashSet<PageActionPermission>();
        }

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long ID { get; set; }
        public long? PageID { get; set; }
        public long? ActionID { get; set; }
        [StringLength(500)]
        public string? Description { get; set; }

        public virtual ClientAction ClientAction { get; set; }
        public virtual Page Page { get; set; }
        public virtual ICollection<PageActionPermission> PageActionPermissions { get; set; }
    }
}
