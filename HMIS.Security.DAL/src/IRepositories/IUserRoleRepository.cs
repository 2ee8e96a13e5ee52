/*
 * Declares the repository contract for UserRole records, covering existence checks, adding, bulk
 * deletion and role-membership tests for a user.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IUserRoleRepository : ISecurityBaseRepository<UserRole>, IRepository<UserRole, SecurityDbEntities>, IReadRepository<UserRole, SecurityDbEntities>
    {
        /// <summary>
        /// Takes int IDs while AddUserRole and IsInRole take long, so callers holding long IDs must
        /// convert them first.
        /// </summary>
        UserRole CheckUserRoleExistence(int UserID, int RoleID);

        void AddUserRole(long UserID, long RoleID);
        void DeleteAllUserRole();
        /// <summary>
        /// Returns a bool rather than the UserRole that CheckUserRoleExistence gives back.
        /// </summary>
        bool IsInRole(long UserID, long RoleID);
    }
}
