/*
 * Groups roles under a named group with Name and NameAr, a nullable active flag, soft-delete and
 * audit fields, and roles point back here through GroupID. The group's int ID is chosen by the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    [Table("Security.RoleGroup")]
    public partial class RoleGroup
    {
        public RoleGroup()
        {
            // An empty set, so roles can be added to a new group right away.
            this.Roles = new HashSet<Role>();
        }

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        [StringLength(150)]
        public string? Name { get; set; }
        [StringLength(150)]
        public string? NameAr { get; set; }
        [StringLength(500)]
        public string? Description { get; set; }
        public bool? IsDeleted { get; set; }
        public DateTime? CreatedDate { get; set; }
        public long? CreatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public long? UpdatedBy { get; set; }
        /// <summary>
        /// Computed by the database on every insert and update, and not sent by the application.
        /// </summary>
        [Column(TypeName = "timestamp")]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        [MaxLength(8)]
        public byte[] ModifiedTS { get; set; }
        public DateTime? DeletedDate { get; set; }
        public long? DeletedBy { get; set; }
        public long? EntityID { get; set; }
        public bool? IsActive { get; set; }


        public virtual ICollection<Role> Roles { get; set; }
    }
}
