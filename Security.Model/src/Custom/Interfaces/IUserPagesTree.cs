/*
 * Declares a page-tree entry: a parent module's id and name, a ModuleParentName, and its
 * SubModuleTree children.
 */
using System.Collections.Generic;
using Security.Model.Entities.Custom;

namespace Security.Model.Entities.Custom.Interfaces
{
    public interface IUserPagesTree
    {
        long ParentModuleId { get; set; }
        string ParentModuleName { get; set; }
        string ModuleParentName { get; set; }
        /// <summary>
        /// Nullable, unlike ParentModuleId.
        /// </summary>
        long? ModuleParentId { get; set; }
        List<SubModuleTree> SubModulesList { get; set; }
    }
}
