/*
 * Declares the repository contract for RolePermission records, spelled "Persmission" in the
 * interface name as it stands, with add, last-ID, bulk-delete and role-to-permission lookup
 * members.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IRolePersmissionRepository : ISecurityBaseRepository<RolePermission>, IRepository<RolePermission, SecurityDbEntities>, IReadRepository<RolePermission, SecurityDbEntities>
    {
        void AddRolePermission(RolePermission rolePermission);

        long GetLastId();

        void DeleteAllRolePermission();

        /// <summary>
        /// Maps a list of role IDs to a List of permission IDs. The result is held in memory rather
        /// than queried lazily.
        /// </summary>
        List<long> GetPermissionAssignedToSpecificRoles(List<long> roleIDs);
    }
}
