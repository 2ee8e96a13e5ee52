/*
 * Describes a permission as a pairing of one business action with one business entity; both links
 * are required because their IDs are non-nullable. It carries Name and NameAr, an order and a
 * soft-delete flag. Pages, roles and web actions reach a permission through their own join rows,
 * each collected here.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    [Table("Security.Permission")]
    public partial class Permission
    {
        public Permission()
        {
            // All three join collections start empty, so a new permission can be wired to pages,
            // roles and web actions before saving.
            this.PageActionPermissions = new HashSet<PageActionPermission>();           
            this.RolePermissions = new HashSet<RolePermission>();
            this.WebActionPermissions = new HashSet<WebActionPermission>();
        }

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long ID { get; set; }
        [Required]
        [StringLength(150)]
        public string? Name { get; set; }
        [StringLength(150)]
        public string? NameAr { get; set; }
        [StringLength(500)]
        public string? Description { get; set; }
        public bool IsDeleted { get; set; }
        public long BusinessActionID { get; set; }
        public long BusinessEntityID { get; set; }
        public bool? IsStatic { get; set; }
        public int? Order { get; set; }
        public virtual BusinessAction BusinessAction { get; set; }
        public virtual BusinessEntity BusinessEntity { get; set; }
        public virtual ICollection<PageActionPermission> PageActionPermissions { get; set; }
        public virtual ICollection<RolePermission> RolePermissions { get; set; }
        public virtual ICollection<WebActionPermission> WebActionPermissions { get; set; }
    }
}
