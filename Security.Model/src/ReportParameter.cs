/*
 * Describes one input of a report. ReportID ties it to its Report, and ReportParameterName is its
 * required name; it also has a display name, a view name and a visibility flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Security.Model.Entities
{
    [Table("Security.ReportParameter")]
    public partial class ReportParameter
    {
        public ReportParameter()
        {
        }

        /// <summary>
        /// There is no DatabaseGenerated attribute, so the default key convention applies and the
        /// database normally assigns this value.
        /// </summary>
        public long ReportParameterID { get; set; }
        public long ReportID { get; set; }        
        [StringLength(250)]
        public string? ParameterDisplayName { get; set; }
        [StringLength(100)]
        [Required]
        public string? ReportParameterName { get; set; }        
        public bool IsVisible { get; set; }
        [StringLength(100)]
        public string? ReportParameterViewName { get; set; }


        public virtual Report Report { get; set; }
    }
}
