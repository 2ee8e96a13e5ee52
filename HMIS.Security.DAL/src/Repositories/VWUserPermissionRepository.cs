/*
 * Server-side permission checks against a user-permission view. Here the view's ID column is
 * compared with the user ID, and rows flagged IsStatic apply to any user.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model.Entities;
using Security.Model;
using System.Linq;
using System;

namespace HMIS.Security.DAL.Repositories
{
    public sealed class VWUserPermissionRepository : SecurityBaseRepository<VWuserServerPermission>, IVWUserPermissionRepository
    {
        public VWUserPermissionRepository(IMainDbContext<SecurityDbEntities> mainDbContext)
            : base(mainDbContext)
        {
        }

        public IQueryable<VWuserServerPermission> GetUserPermission(long userId)
        {
            return Get().Where(p => (p.ID == userId) || (p.IsStatic == true));
        }

        public bool CheckUserServerPermission(long userId, string controller, string action)
        {
            // Controller and action names match after trimming and lower-casing both sides, so
            // 'Users ' matches 'users'. Any static row for the pair grants access whatever the
            // userId.
            return Get().Any(p =>
            (p.ControllerName.ToLower().Trim() == controller.ToLower().Trim())
            && (p.ActionMethodName.ToLower().Trim() == action.ToLower().Trim())
            && ((p.ID == userId) || (p.IsStatic == true)));
        }
    }
}
