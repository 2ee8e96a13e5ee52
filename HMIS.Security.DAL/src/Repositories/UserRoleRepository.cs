/*
 * Manages user-to-role assignments through the base Get, Add and Delete. No soft-delete filter is
 * applied, so every stored assignment counts.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model.Entities;
using Security.Model;
using System.Collections.Generic;
using System.Linq;

namespace HMIS.Security.DAL.Repositories
{
    public class UserRoleRepository : SecurityBaseRepository<UserRole>, IUserRoleRepository
    {
        public UserRoleRepository(IMainDbContext<SecurityDbEntities> mainDbContext)
            : base(mainDbContext)
        {

        }

        public UserRole CheckUserRoleExistence(int UserID, int RoleID)
        {
            // Returns the first assignment pairing this user and role, or null. IsInRole answers
            // the same question as a bool.
            return Get().Where(a => a.RoleID == RoleID && a.UserID == UserID).FirstOrDefault();
        }

        public void AddUserRole(long UserID, long RoleID)
        {
            // Builds the link from IDs only and does not check for an existing pair first.
            Add(new UserRole() { UserID = UserID, RoleID = RoleID });
        }

        public void DeleteAllUserRole()
        {
            // Loads every assignment and deletes each one. An empty table leaves nothing to
            // delete.
            List<UserRole> userRoles = Get().ToList();
            if (userRoles.Count > 0)
            {
                foreach (UserRole userRole in userRoles)
                {
                    Delete(userRole);
                }
            }
        }

        public bool IsInRole(long UserID, long RoleID)
        {
            return Get().Any(u => u.UserID == UserID && u.RoleID == RoleID);
        }
    }
}
