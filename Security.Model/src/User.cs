/*
 * Maps a user account: names, email, hashed password and salt fields, pin code bytes, lock,
 * soft-delete and system flags, audit stamps, and links to an entity, an authentication type and
 * an assignment type. Employee, physician, role and entity links hang off the user as collections.
 * OriginalPinCode and IsChangeEntity live only in memory and are never stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Security.Model.Entities.Models;

namespace Security.Model.Entities
{
    [Table("User", Schema = "Security")]
    public partial class User
    {
        /// <summary>
        /// All four link sets start empty, so a new user can be given roles, entities and employee
        /// or physician links before saving.
        /// </summary>
        public User()
        {
            this.UserEmployees = new HashSet<UserEmployee>();
            this.UserPhysicians = new HashSet<UserPhysician>();
            this.UserRoles = new HashSet<UserRole>();
            this.UserEntities = new HashSet<UserEntity>();
        }

        public long ID { get; set; }
        /// <summary>
        /// This property is not mapped, so a value put here is lost on reload; only PinCode and
        /// PinCodeKey reach the table.
        /// </summary>
        [NotMapped]
        public string? OriginalPinCode { get; set; }
        public byte[]? PinCode { get; set; }
        public byte[]? PinCodeKey { get; set; }
        public long? EntityID { get; set; }
        [StringLength(150)]
        public string? Name { get; set; }
        [StringLength(250)]
        public string? DisplayName { get; set; }
        [StringLength(500)]
        public string? Email { get; set; }
        public string? HashedPassword { get; set; }
        public string? Salt { get; set; }
        public bool? IsSystem{ get; set; }
        public DateTime? CreatedDate { get; set; }
        public long? CreatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public long? UpdatedBy { get; set; }
        public bool? IsLocked { get; set; }
        public bool? IsDeleted { get; set; }
        public byte[]? SSID { get; set; }
        public int? TakeAction { get; set; }
        public int? AuthenticationTypeID { get; set; }
        /// <summary>
        /// Computed by the database on each insert and update, and read back after saving.
        /// </summary>
        [Column(TypeName = "timestamp")]
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        [MaxLength(8)]
        public byte[] ModifiedTS { get; set; }
        public DateTime? DeletedDate { get; set; }
        public long? DeletedBy { get; set; }
        /// <summary>
        /// ForeignKey ties Entity to the nullable EntityID, so a user may have no entity.
        /// </summary>
        [ForeignKey(nameof(EntityID))]
        public virtual Entity Entity { get; set; }

        public int? AssignmentTypeID { get; set; }
        public virtual SLKP_AuthenticationType SLKP_AuthenticationType { get; set; }
        public virtual SLKP_AssignmentType SLKP_AssignmentType { get; set; }

        public virtual ICollection<UserEmployee> UserEmployees { get; set; }
        public virtual ICollection<UserPhysician> UserPhysicians { get; set; }
        public virtual ICollection<UserRole> UserRoles { get; set; }
        public virtual ICollection<UserEntity> UserEntities { get; set; }
        /// <summary>
        /// Held only on the object in memory; it is not saved.
        /// </summary>
        [NotMapped]
        public bool IsChangeEntity { get; set; }
    }
}
