/*
 * User ID, name and display name linked to a related ID and an integer type.
 */
namespace Security.Model.Entities.Custom;

public class RelatedUserModel
{
    public long UserID { get; set; }
    public string UserName { get; set; }
    public string UserDisplayName { get; set; }
    public long RelatedID { get; set; }
    public int RelatedType { get; set; }
}
