/*
 * Declares the repository contract for the VWuserServerPermission view, with a per-user permission
 * query and a yes-or-no permission check.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;

namespace HMIS.Security.DAL.Repositories
{
    public interface IVWUserPermissionRepository : ISecurityBaseRepository<VWuserServerPermission>, IRepository<VWuserServerPermission, SecurityDbEntities>, IReadRepository<VWuserServerPermission, SecurityDbEntities>
    {
        IQueryable<VWuserServerPermission> GetUserPermission(long userId);
        /// <summary>
        /// Takes the user ID and controller and action names as strings, and returns only a bool.
        /// </summary>
        bool CheckUserServerPermission(long userId, string controller, string action);
    }
}
