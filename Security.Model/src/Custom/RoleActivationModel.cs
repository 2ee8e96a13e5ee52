/*
 * Role ID with a status ID and a ModifiedTS held as text.
 */
namespace Security.Model.Entities.Custom;

public class RoleActivationModel
{
    public long ID { get; set; }
    public string ModifiedTS { get; set; }
    public int RoleStatusID { get; set; }
}
