/*
 * Like the module rows but with no module columns. Each row pairs a UserId with a permission and
 * the page and client action it covers, along with the page's names, URL, key, process key and
 * flags.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    [Table("VWUserUnModuledPage" ,Schema = "dbo")]
    public partial class VWUserUnModuledPage
    {
        public long? UserId { get; set; }
        [Key]
        [Column(Order = 0)]
        [StringLength(150)]
        public string PermissionName { get; set; }
        [StringLength(150)]
        public string PageName { get; set; }
        public long? PageId { get; set; }
        public long? ClientActionId { get; set; }
        [StringLength(150)]
        public string ClientActionName { get; set; }      
        [StringLength(250)]
        public string PageURL{ get; set; }
        [StringLength(150)]
        public string PageEnglishName{ get; set; }
        [StringLength(250)]
        public string PageKey{ get; set; }
        public bool? PageIsActive{ get; set; }
        public bool? PageIsStatic{ get; set; }
        [StringLength(50)]
        public string   PageProcessKey{ get; set; }
        public bool? PermissionIsStatic { get; set; }
        /// <summary>
        /// Together with PermissionName, in order 0 and 1, this forms the row's key, so rows that
        /// share both values are treated as one.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long PermissionID { get; set; }

    }
}
