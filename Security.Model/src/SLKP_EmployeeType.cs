/*
 * Lookup of employee types, named by ArName and EnName with a nullable active flag. Both the
 * employee links and the physician links of a user share it, and the int ID comes from the caller.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    [Table("Security.SLKP_EmployeeType")]
    public partial class SLKP_EmployeeType
    {

        public SLKP_EmployeeType()
        {
            // Both sets start empty, so either kind of link can be added without a null check.
            this.UserEmployees = new HashSet<UserEmployee>();
            this.UserPhysicians = new HashSet<UserPhysician>();
        }

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        [StringLength(50)]
        public string? ArName { get; set; }

        [StringLength(50)]
        public string? EnName { get; set; }

        public bool? IsActive { get; set; }

        public virtual ICollection<UserEmployee> UserEmployees { get; set; }
        public virtual ICollection<UserPhysician> UserPhysicians { get; set; }
    }
}
