/*
 * Role group with names and a description, holding ModifiedTS both as bytes and in a string form,
 * ModifiedTSStr.
 */
namespace Security.Model.Entities.Custom;

public class RoleGroupModel
{
    public int Id { get; set; }
    public string NameEn { get; set; }
    public string NameAr { get; set; }
    public string Description { get; set; }
    public byte[] ModifiedTS { get; set; }
    public string ModifiedTSStr { get; set; }
    public string Name { get; set; }
}
