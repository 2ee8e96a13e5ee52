/*
 * Lookup row with Name, NameAr and a nullable active flag, listing the roles whose RoleStatusID
 * points at it.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    /// <summary>
    /// Represents a Role Status Lookup entity in the system
    /// </summary>
    [Table("Security.LKP_Role_Status")]
    public class LKP_Role_Status
    {
        public LKP_Role_Status()
        {
            Roles = new HashSet<Role>();
        }

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        public string Name { get; set; }
        public string NameAr { get; set; }
        public bool? IsActive { get; set; }
        /// <summary>
        /// Deleting a status sets RoleStatusID to null on its roles rather than deleting them.
        /// </summary>
        public virtual ICollection<Role> Roles { get; set; }
    }
}
