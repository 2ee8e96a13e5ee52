/*
 * Declares the repository contract for Report records, whose only addition to the base contracts
 * is an asynchronous lookup by ID.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IReportRepository : ISecurityBaseRepository<Report>, IRepository<Report, SecurityDbEntities>, IReadRepository<Report, SecurityDbEntities>
    {
        /// <summary>
        /// Returns a Task, so callers must await it to get the Report.
        /// </summary>
        Task<Report> GetReportByIdAsync(long id);

    }
}
