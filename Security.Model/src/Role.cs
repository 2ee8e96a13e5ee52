/*
 * Maps a role with Name and NameAr, a status, a group, created, updated and deleted stamps, and
 * soft-delete and system flags. Users and permissions attach through the UserRole and
 * RolePermission rows collected here. Unlike most rows in this model, the database assigns ID on
 * insert.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    [Table("Security.Role")]
    public partial class Role
    {
        public Role()
        {
            // Both sets start empty, so a new role can take users and permissions before it is
            // saved.
            this.RolePermissions = new HashSet<RolePermission>();
            this.UserRoles = new HashSet<UserRole>();
        }

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public long ID { get; set; }
        [StringLength(150)]
        public string? Name { get; set; }
        [StringLength(150)]
        public string? NameAr { get; set; }
       public int? RoleStatusID { get; set; }
       public int? GroupID { get; set; }
        public string? Description { get; set; }
        public bool? IsDeleted { get; set; }
        public DateTime? CreatedDate { get; set; }
        public long? CreatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public long? UpdatedBy { get; set; }
        /// <summary>
        /// The database computes this 8-byte value on each insert and update. It is read back after
        /// saving and is never written by the application.
        /// </summary>
        [Column(TypeName = "timestamp")]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        [MaxLength(8)]
        public byte[] ModifiedTS { get; set; }
        public DateTime? DeletedDate { get; set; }
        public long? DeletedBy { get; set; }
        public long? EntityID { get; set; }
        public bool? IsSystem { get; set; }

       public virtual LKP_Role_Status LKP_Role_Status { get; set; }
       public virtual RoleGroup RoleGroup { get; set; }
       public virtual ICollection<RolePermission> RolePermissions { get; set; }
        public virtual ICollection<UserRole> UserRoles { get; set; }
    }
}
