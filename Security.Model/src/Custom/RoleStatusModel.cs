/*
 * Role status as an integer ID and a name.
 */
namespace Security.Model.Entities.Custom;

public class RoleStatusModel
{
    public int Id { get; set; }
    public string Name { get; set; }
}
