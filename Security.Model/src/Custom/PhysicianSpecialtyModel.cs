/*
 * Specialty link with names and a main flag.
 */
using System.Text.Json.Serialization;

namespace Security.Model.Entities.Custom;

public class PhysicianSpecialtyModel
{
    public long ID { get; set; }
    /// <summary>
    /// System.Text.Json skips lowercase id, so JSON carries only ID.
    /// </summary>
    [JsonIgnore]
    public long? id { get; set; }
    public long? SpecialtyID { get; set; }
    public string EnName { get; set; }
    public string ArName { get; set; }
    public bool? IsMain { get; set; }
}
