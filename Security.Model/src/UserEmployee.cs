/*
 * Links a user to an employee record by EmployeeID. It stores the employee's code and names, the
 * department and section names in En and Ar forms, an employee type, a mapped entity ID and audit
 * stamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    [Table("Security.UserEmployee")]
    public partial class UserEmployee
    {
        public UserEmployee()
        {
        }

        /// <summary>
        /// There is no DatabaseGenerated attribute, so the default key convention lets the database
        /// assign it.
        /// </summary>
        public long ID { get; set; }
        public long? EmployeeID { get; set; }


        public long? UserID { get; set; }
        public string? EmployeeCode { get; set; }
        public string? EmployeeEnName { get; set; }
        public string? EmployeeArName { get; set; }
        public string? DepartmentEnName { get; set; }
        public string? DepartmentArName { get; set; }
        public string? SectionEnName { get; set; }
        public string? SectionArName { get; set; }
        public int? EmployeeTypeID { get; set; }
        public long? MappedEmpEntityId { get; set; }


        public DateTime? CreatedDate { get; set; }
        public long? CreatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public long? UpdatedBy { get; set; }

        public virtual SLKP_EmployeeType SLKP_EmployeeType { get; set; }
        public virtual User User { get; set; }
    }
}
