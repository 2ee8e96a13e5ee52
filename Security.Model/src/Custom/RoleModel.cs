/*
 * Role in a group with Arabic and English names, a status ID, its permission list and ModifiedTS
 * bytes. Permissions is not initialized.
 */
using System.Collections.Generic;

namespace Security.Model.Entities.Custom;

public class RoleModel
{
    public long Id { get; set; }
    public int GroupId { get; set; }
    public string NameEn { get; set; }
    public string NameAr { get; set; }
    public string Description { get; set; }
    public int StatusId { get; set; }
    public List<PermissionModel> Permissions { get; set; }
    public byte[] ModifiedTS { get; set; }
}
