/*
 * Maps a module that can nest under another module through ParentID, forming a tree of any depth,
 * and holds its pages plus a key, display name and URL.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    /// <summary>
    /// Represents a Module entity in the system, can have sub modules with unlimited hierarchy
    /// </summary>
    [Table("Module", Schema = "Security")]
    public class Module
    {
        public Module()
        {
            Module1 = new HashSet<Module>();
            Pages = new HashSet<Page>();
        }

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long ID { get; set; }

        [StringLength(150)]
        public string Name { get; set; }

        [StringLength(500)]
        public string Description { get; set; }

        /// <summary>
        /// Null marks a top-level module; deleting a parent sets its children's ParentID to null.
        /// </summary>
        public long? ParentID { get; set; }

        [StringLength(250)]
        public string PageKey { get; set; }

        [StringLength(150)]
        public string EnName { get; set; }

        [StringLength(250)]
        public string URL { get; set; }

        /// <summary>
        /// The context pairs Module1 with Module2 over ParentID: Module1 holds the child modules,
        /// Module2 the parent.
        /// </summary>
        public virtual ICollection<Module> Module1 { get; set; }
        public virtual Module Module2 { get; set; }
        public virtual ICollection<Page> Pages { get; set; }
    }
}
