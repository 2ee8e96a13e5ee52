/*
 * Read model naming, in one row, a role, a permission, and the permission's business action and
 * business entity, along with their IDs and the permission's IsStatic flag. Column Order values 0
 * to 6 fix the order of seven columns, while RoleName and IsStatic carry none.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace Security.Model.Entities
{
    [Table("dbo.VWRolePermission")]
    public partial class VWRolePermission
    {       
        [Column(Order = 0)]
        [StringLength(150)]
        public string BusinessActionName { get; set; }
        [Column(Order = 1)]
        [StringLength(150)]
        public string PermissionName { get; set; }
        [Column(Order = 2)]
        [StringLength(150)]
        public string BusinessEntityName { get; set; }
        [StringLength(150)]
        public string RoleName { get; set; }
        public bool? IsStatic { get; set; }
        /// <summary>
        /// The four ID columns carry None, so nothing treats them as database-generated values.
        /// </summary>
        [Column(Order = 3)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long PermissionID { get; set; }
        [Column(Order = 4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long RolePermissionID { get; set; }
        [Column(Order = 5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long RoleID { get; set; }
        [Column(Order = 6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long BusinessActionID { get; set; }
    }
}
