/*
 * Report settings: ID, URL, print and export hide flags, page size text and the report's parameter
 * list.
 */
using System.Collections.Generic;

namespace Security.Model.Entities.Custom;

public class ReportPage
{
    public long ReportId { get; set; }
    public string ReportUrl { get; set; }
    public bool HidePrint { get; set; }
    public bool HideExport { get; set; }
    public string PageSize { get; set; }
    public List<ReportParameter> ReportParameterList { get; set; }
}
