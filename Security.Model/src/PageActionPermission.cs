/*
 * Join row granting one permission to one page action. PageActionID points at a PageActionAccess
 * and PermissionID at a Permission, both nullable, and the caller assigns ID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    [Table("Security.PageActionPermission")]
    public class PageActionPermission
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long ID { get; set; }
        public long? PageActionID { get; set; }
        public long? PermissionID { get; set; }
        [StringLength(500)]
        public string? Description { get; set; }
        public virtual PageActionAccess PageActionAccess { get; set; }
        public virtual Permission Permission { get; set; }
        
    }
}
