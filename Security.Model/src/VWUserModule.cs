/*
 * Read model of what a user can reach. Each row pairs a UserId with a permission, the page and
 * client action it covers, and the child and parent modules above that page, each module with
 * names, URL and page key. Page flags, the process key and the permission's IsStatic come along,
 * so one row carries everything about one permission on one page. Most IDs are nullable, so a row
 * may lack a module, page or action.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    [Table("VWUserModules" ,Schema = "dbo")]
    public partial class VWUserModule
    {
        public long? UserId { get; set; }
        /// <summary>
        /// Rows of several users or pages share a permission name, so SecurityDbEntities maps this
        /// view with no key and its rows are never merged by tracking.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(150)]
        public string PermissionName { get; set; }
        [StringLength(150)]
        public string PageName { get; set; }
        public long? PageId { get; set; }
        public long? ChildModuleId { get; set; }
        public long? ChildModuleParentId { get; set; }
        public long? ClientActionId { get; set; }
        [StringLength(150)]
        public string ClientActionName { get; set; }
        [StringLength(150)]
        public string   ChildModuleName{ get; set; }
        [StringLength(150)]
        public string   ParentModuleName{ get; set; }
        public long? ParentModuleId { get; set; }
        [StringLength(250)]
        public string   PageURL{ get; set; }
        [StringLength(150)]
        public string   PageEnglishName{ get; set; }
        [StringLength(250)]
        public string   PageKey{ get; set; }
        /// <summary>
        /// Both flags are nullable, and a null matches neither true nor false, so it needs its own
        /// handling in filters.
        /// </summary>
        public bool? PageIsActive{ get; set; }
        public bool? PageIsStatic{ get; set; }
        [StringLength(50)]
        public string   PageProcessKey{ get; set; }
        [StringLength(250)]
        public string   ParentModulePageKey{ get; set; }
        [StringLength(250)]
        public string   ChildModulePageKey{ get; set; }
        [StringLength(150)]
        public string ChildModuleEnglishName { get; set; }
        [StringLength(150)]
        public string ParentModuleEnglishName { get; set; }
        [StringLength(250)]
        public string ParentModuleURL { get; set; }
        [StringLength(250)]
        public string ChildModuleURL { get; set; }
        public bool? PermissionIsStatic { get; set; }
        /// <summary>
        /// None marks PermissionID as a plain column value that the database does not generate.
        /// </summary>
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long PermissionID { get; set; }
    }
}
