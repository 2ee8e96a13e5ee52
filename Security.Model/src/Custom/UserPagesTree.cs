/*
 * Builds a page tree in which a top module holds its pages and sub modules, and each sub module
 * can nest further sub modules and pages. SecondSubModuleTree is a flat variant whose pages stay
 * an IQueryable, and PagesTree is the leaf page entry used at every level.
 */
using System.Collections.Generic;

namespace Security.Model.Entities.Custom;

public class UserPagesTree
{
    public string ModuleName { get; set; }
    public string PageKey { get; set; }
    public string URL { get; set; }
    public long? ModuleID { get; set; }
    public long? ParentModuleID { get; set; }
    public List<PagesTree> PagesList { get; set; }
    public List<SubModuleTree> SubModulesList { get; set; }
}

public class SubModuleTree
{
    public long ID { get; set; }
    public string Name { get; set; }
    public string PageKey { get; set; }
    public string URL { get; set; }
    /// <summary>
    /// This self-reference lets sub modules nest to any depth.
    /// </summary>
    public List<SubModuleTree> SubModule { get; set; }
    public List<PagesTree> PagesList { get; set; }
}

public class SecondSubModuleTree
{
    public long ID { get; set; }
    public string Name { get; set; }
    public string PageKey { get; set; }
    public string URL { get; set; }
    public System.Linq.IQueryable<PagesTree> PagesList { get; set; }
}

public class PagesTree
{
    public long ID { get; set; }
    public string Name { get; set; }
    public string URL { get; set; }
    public string EnglishName { get; set; }
    public string PageKey { get; set; }
    public bool IsActive { get; set; }
    public bool? IsStatic { get; set; }
    public string ProcessKey { get; set; }
}
