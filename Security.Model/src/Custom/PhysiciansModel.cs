/*
 * Physician profile holding a code, display names, Arabic and English name parts, supervisor
 * level, flags and marketing tips, plus nested specialties, contacts and qualifiers. Most IDs and
 * flags are nullable, so unset values stay null rather than false or zero.
 */
using System.Collections.Generic;

namespace Security.Model.Entities.Custom;

public class PhysiciansModel
{
    public long ID { get; set; }
    public string Code { get; set; }
    public long? RMID { get; set; }
    /// <summary>
    /// Name sits beside EnName and ArName and is not built from the name parts here, so callers
    /// must fill it.
    /// </summary>
    public string Name { get; set; }
    public string EnName { get; set; }
    public string ArName { get; set; }
    public long? SupervisorLevel { get; set; }
    public string SupervisorLevelArName { get; set; }
    public string SupervisorLevelEnName { get; set; }
    public string ArFirstName { get; set; }
    public string ArSecondName { get; set; }
    public string ArThirdName { get; set; }
    public string ArLastName { get; set; }
    public string EnFirstName { get; set; }
    public string EnSecondName { get; set; }
    public string EnThirdName { get; set; }
    public string EnLastName { get; set; }
    public long? PhysTitleID { get; set; }
    public int? GenderID { get; set; }
    public long? SupervisoryID { get; set; }
    public bool? IsActive { get; set; }
    public bool? IsDraft { get; set; }
    public bool? IsExclusive { get; set; }
    public bool? IsExternal { get; set; }
    public bool? IsEmployee { get; set; }
    public string ArMarketingTips { get; set; }
    public string EnMarketingTips { get; set; }
    public byte[] ModifiedTS { get; set; }
    public bool? IsDeleted { get; set; }

    /// <summary>
    /// Specialities holds plain ID and name pairs, while PhysicianSpecialties holds full specialty
    /// link rows. The two are set separately, and none of these collections starts initialized.
    /// </summary>
    public IEnumerable<Specialties> Specialities { get; set; }
    public ICollection<PhysicianSpecialtyModel> PhysicianSpecialties { get; set; }
    public ICollection<PhysicianContactModel> PhysicianContacts { get; set; }
    public ICollection<PhysicianQualifierModel> PhysicianQualifiers { get; set; }
    public long? EntityId { get; set; }
}
