/*
 * Permission with selection and deletion flags, a record ID and a byte-array ModifiedTS carried
 * with it.
 */
namespace Security.Model.Entities.Custom;

public class PermissionModel
{
    public long Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public bool IsSelected { get; set; }
    public bool IsDeleted { get; set; }
    public long RecordId { get; set; }
    public byte[] ModifiedTS { get; set; }
}
