/*
 * Declares the repository contract for the VWUserUnModuledPage view, with two deferred queries
 * keyed by user ID.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IVWUserUnModuledPageRepository : ISecurityBaseRepository<VWUserUnModuledPage>, IRepository<VWUserUnModuledPage, SecurityDbEntities>, IReadRepository<VWUserUnModuledPage, SecurityDbEntities>
    {
        IQueryable<VWUserUnModuledPage> GetUserUnModuledPages(long userId);
        IQueryable<VWUserUnModuledPage> GetAllUserAccessUnModuledPages(long userId);
    }
}
