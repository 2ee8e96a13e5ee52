/*
 * Recursive org unit model in which each unit carries its IDs, names and flags, and can nest
 * Departments and Sections of the same type.
 */
using System.Collections.Generic;

namespace Security.Model.Entities.Custom;

public class OrganizationStructureModel
{
    public long OrgUnitID { get; set; }
    public string OrgUnitArabicName { get; set; }
    public string OrgUnitEnglishName { get; set; }
    public long? ParentID { get; set; }
    public long? GrandparentID { get; set; }
    public bool? IsActive { get; set; }
    public bool IsDeleted { get; set; }
    /// <summary>
    /// Neither collection is initialized, so code building the tree must assign them before adding
    /// children.
    /// </summary>
    public ICollection<OrganizationStructureModel> Departments { get; set; }
    public ICollection<OrganizationStructureModel> Sections { get; set; }
}
