/*
 * One physician qualifier: its type ID, its name and an optional year.
 */
namespace Security.Model.Entities.Custom;

public class PhysicianQualifierModel
{
    public long ID { get; set; }
    public long? QualifierTypeID { get; set; }
    public string QualifierName { get; set; }
    public int? Year { get; set; }
}
