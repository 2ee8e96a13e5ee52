/*
 * Loads a single Report together with its parameters from the security database, asynchronously,
 * through Entity Framework Core.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Microsoft.EntityFrameworkCore;
using Security.DAL.Repositories;
using Security.Model;
using Security.Model.Entities;
using System.Linq;
using System.Threading.Tasks;

namespace HMIS.Security.DAL.Repositories
{
    public class ReportRepository : SecurityBaseRepository<Report>, IReportRepository
    {
        public ReportRepository(IMainDbContext<SecurityDbEntities> mainDbContext) : base(mainDbContext)
        {        
        }
        /// <summary>
        /// Include loads ReportParameters in the same query; the filter is on ReportID, and the
        /// result is null when no report has that ID.
        /// </summary>
        public async Task<Report> GetReportByIdAsync(long id)
        {
            return await Get().Include(e => e.ReportParameters).Where(a => a.ReportID == id).FirstOrDefaultAsync();
        }
    }
}
