/*
 * Org unit node with a lowercase id and text, an Arabic name, a nullable ParentID link, and active
 * and deleted flags.
 */
namespace Security.Model.Entities.Custom;

public class OrganizationStructureCustomModel
{
    public long id { get; set; }
    public string text { get; set; }
    public string OrgUnitArName { get; set; }
    public long? ParentID { get; set; }
    public bool? IsActive { get; set; }
    public bool IsDeleted { get; set; }
}
