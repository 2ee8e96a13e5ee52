/*
 * Specialty as a nullable ID and a name.
 */
namespace Security.Model.Entities.Custom;

public class Specialties
{
    public long? ID { get; set; }
    public string Name { get; set; }
}
