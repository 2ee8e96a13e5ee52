/*
 * Lookup row naming an assignment type by ArName and EnName, at most 50 characters each, along
 * with the users that carry it. Its int ID is set by the caller.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    [Table("Security.SLKP_AssignmentType")]
    public partial class SLKP_AssignmentType
    {

        public SLKP_AssignmentType()
        {
            this.Users = new HashSet<User>();
        }

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        [StringLength(50)]
        public string? ArName { get; set; }

        [StringLength(50)]
        public string? EnName { get; set; }

        public virtual ICollection<User> Users { get; set; }
    }
}
