/*
 * Declares the repository contract for the VWUserModule view, where every lookup is keyed by user
 * ID and returns a deferred query, narrowed by parent module or module where asked.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IVWUserModuleRepository : ISecurityBaseRepository<VWUserModule>, IRepository<VWUserModule, SecurityDbEntities>, IReadRepository<VWUserModule, SecurityDbEntities>
    {
        IQueryable<VWUserModule> GetModulesForUserId(long UserId);
        IQueryable<VWUserModule> UserPageActionAccesses(long UserId);
        /// <summary>
        /// ParentModuleID is nullable, so a call may pass no parent module at all.
        /// </summary>
        IQueryable<VWUserModule> GetUserSubModule(long UserId, long? ParentModuleID);
        IQueryable<VWUserModule> GetUserPagesForModule(long UserId, long ModuleID);
        IQueryable<VWUserModule> GetAllUserAccessPages(long userId);
    }
}
