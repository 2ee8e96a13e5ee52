/*
 * Entity record with an ID, Arabic and English prefixes and names, and a non-nullable active flag.
 */
namespace Security.Model.Entities.Custom;

public class EntityInfoModel
{
    public long ID { get; set; }
    public string EnglishPrefix { get; set; }
    public string ArabicPrefix { get; set; }
    public string EnglishName { get; set; }
    public string ArabicName { get; set; }
    public bool IsActive { get; set; }
}
