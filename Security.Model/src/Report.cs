/*
 * Holds a report's path, ArName and EnName, module ID, page size and flags that hide printing or
 * exporting. Its page and parameter list are navigations, and ReportID is supplied by the caller.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    [Table("Security.Report")]
    public partial class Report
    {
        /// <summary>
        /// Nothing here creates ReportParameters, so on a Report built with new that collection
        /// stays null until it is assigned.
        /// </summary>
        public Report()
        {
           
        }

        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long ReportID { get; set; }
        [StringLength(150)]
        public string? ArName { get; set; }
        [StringLength(150)]
        public string? EnName { get; set; }
        [StringLength(250)]
        public string? ReportPath { get; set; }    
        public long? ModuleID { get; set; }    
        public bool IsActive { get; set; }
        public bool HidePrint { get; set; }
        public bool HideExport { get; set; }
        [StringLength(500)]
         public string? ReportDescription { get; set; }
        [StringLength(50)]
        public string? PageSize { get; set; }


        public virtual Page Page { get; set; }
        public virtual ICollection<ReportParameter> ReportParameters { get; set; }
    }
}
