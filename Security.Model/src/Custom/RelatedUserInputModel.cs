/*
 * Input pairing a related ID with an integer related type.
 */
namespace Security.Model.Entities.Custom;

public class RelatedUserInputModel
{
    public long RelatedID { get; set; }
    public int RelatedType { get; set; }
}
