/*
 * Maps one row of the Entity table: English and Arabic names and prefixes, contact and tax
 * details, a logo path and status flags, plus the users and user-entity links tied to it. The
 * Models import brings in the user-entity link type.
 */
using Security.Model.Entities.Models;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    [Table("Security.Entity")]
    public class Entity
    {
        public Entity()
        {
            // Users starts as a List and UserEntities as a HashSet, so only Users keeps insertion
            // order and accepts the same user instance twice.
            Users = new List<User>();
            UserEntities = new HashSet<UserEntity>();
        }

        /// <summary>
        /// ID must be assigned by the caller before insert.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long ID { get; set; }

        [StringLength(50)]
        public string EnglishPrefix { get; set; }

        [StringLength(50)]
        public string ArabicPrefix { get; set; }

        [StringLength(250)]
        public string EnglishName { get; set; }

        [StringLength(250)]
        public string ArabicName { get; set; }

        [StringLength(50)]
        public string PO_Box { get; set; }

        [StringLength(50)]
        public string Telephone { get; set; }

        [StringLength(100)]
        public string Address { get; set; }

        [StringLength(50)]
        public string FAXNo { get; set; }

        [StringLength(50)]
        public string VATNo { get; set; }

        [StringLength(250)]
        public string LOGO { get; set; }

        public bool IsActive { get; set; }
        [StringLength(250)]
        public string NPHIESCode { get; set; }
        public bool IsDeleted { get; set; }
        public virtual ICollection<User> Users { get; set; }
        public virtual ICollection<UserEntity> UserEntities { get; set; }




    }
}
