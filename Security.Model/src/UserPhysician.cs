/*
 * Links a user to a physician by PhysicianID, storing the physician's code, PhysicianName,
 * PhysicianArName and PhysicianEnName, an employee type, a mapped entity ID and audit stamps. Both
 * link IDs are nullable, so either side may be unset.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    [Table("Security.UserPhysician")]
    public partial class UserPhysician
    {

        public UserPhysician()
        {
        }

        /// <summary>
        /// The default key convention applies, so the database normally assigns ID.
        /// </summary>
        public long ID { get; set; }
        public long? PhysicianID { get; set; }
        public long? UserID { get; set; }

        public string? PhysicianCode { get; set; }
        public string? PhysicianName { get; set; }
        public string? PhysicianArName { get; set; }
        public string? PhysicianEnName { get; set; }
        public int? EmployeeTypeID { get; set; }
        public long? MappedPhysEntityId { get; set; }

        public DateTime? CreatedDate { get; set; }
        public long? CreatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public long? UpdatedBy { get; set; }

        public virtual SLKP_EmployeeType SLKP_EmployeeType { get; set; }
        public virtual User User { get; set; }
    }
}
