/*
 * Join row placing one user in one role through the nullable RoleID and UserID, with an optional
 * description. ID follows the default key convention.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    [Table("Security.UserRole")]
    public partial class UserRole
    {
        public UserRole()
        {

        }

        public long ID { get; set; }
        public long? RoleID { get; set; }
        public long? UserID { get; set; }
        public string? Description { get; set; }


        public virtual Role Role { get; set; }
        public virtual User User { get; set; }
    }
}
