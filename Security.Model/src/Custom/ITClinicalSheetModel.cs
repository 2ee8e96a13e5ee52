/*
 * Carries only a sheet name, as a single string property.
 */
namespace Security.Model.Entities.Custom;

public class ITClinicalSheetModel
{
    public string SheetName { get; set; }
}
