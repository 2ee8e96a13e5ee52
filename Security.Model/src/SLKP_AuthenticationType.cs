/*
 * Lookup row naming an authentication type by ArName and EnName, up to 50 characters each, along
 * with the users linked through AuthenticationTypeID. The caller sets its int ID.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    [Table("Security.SLKP_AuthenticationType")]
    public partial class SLKP_AuthenticationType
    {

        public SLKP_AuthenticationType()
        {
            // Starts empty rather than null.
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
