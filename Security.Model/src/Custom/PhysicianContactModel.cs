/*
 * One physician contact: a typed contact value with a nullable primary flag.
 */
namespace Security.Model.Entities.Custom;

public class PhysicianContactModel
{
    public long ID { get; set; }
    public int? ContactTypeID { get; set; }
    public string ContactValue { get; set; }
    public bool? IsPrimary { get; set; }
}
