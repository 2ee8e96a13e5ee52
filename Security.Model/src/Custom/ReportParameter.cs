/*
 * Report parameter with display and report names, a visibility flag and a string value.
 */
namespace Security.Model.Entities.Custom;

public class ReportParameter
{
    public long ReportParameterId { get; set; }
    public string ParameterDisplayName { get; set; }
    public string ReportParameterName { get; set; }
    public bool IsVisible { get; set; }
    public string ParameterValue { get; set; }
}
