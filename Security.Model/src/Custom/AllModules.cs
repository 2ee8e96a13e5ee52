/*
 * Flat row pairing a module, its parent module and one page, with page keys and URLs for both
 * parent and sub module.
 */
namespace Security.Model.Entities.Custom;

public class AllModules
{
    public long? ChildModuleId { get; set; }
    public string ChildModuleName { get; set; }
    public long? ChildModuleParentId { get; set; }
    public string ParentModuleName { get; set; }
    public string PageEnglishName { get; set; }
    public long? PageId { get; set; }
    public string PageKey { get; set; }
    public string PageName { get; set; }
    public string PageProcessKey { get; set; }
    public string PageURL { get; set; }
    public bool? IsActive { get; set; }
    public bool? IsStatic { get; set; }
    /// <summary>
    /// Every ID and flag here is nullable, so a row can lack any of its module or page parts.
    /// </summary>
    public string ParentModulePageKey { get; set; }
    public string SubModulePageKey { get; set; }
    public string ParentModuleURL { get; set; }
    public string SubModuleURL { get; set; }
}
