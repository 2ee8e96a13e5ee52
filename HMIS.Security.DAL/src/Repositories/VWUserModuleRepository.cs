/*
 * Read-only queries over a user-module view that select the modules and pages a user can reach.
 * Rows flagged PermissionIsStatic are returned for any user in GetModulesForUserId and
 * GetAllUserAccessPages. The other methods return only the user's own rows.
 */
using HMIS.Base.Repository.Context;
using Security.DAL.Repositories;
using HMIS.Security.DAL.IRepositories;
using Security.Model.Entities;
using Security.Model;
using System.Linq;
namespace HMIS.Security.DAL.Repositories
{
    public class VWUserModuleRepository : SecurityBaseRepository<VWUserModule>, IVWUserModuleRepository
    {
        public VWUserModuleRepository(IMainDbContext<SecurityDbEntities> mainDbContext)
            : base(mainDbContext)
        {
        }

        public IQueryable<VWUserModule> GetModulesForUserId(long UserId)
        {
            // Only active pages are returned: the user's rows plus static rows, both needing
            // PageIsActive true.
            return Get().Where(i => (i.UserId == UserId && (i.PageIsActive == true)) || (i.PermissionIsStatic == true && i.PageIsActive == true));
        }

        public IQueryable<VWUserModule> UserPageActionAccesses(long UserId)
        {
            return Get().Where(i => i.UserId == UserId);
        }

        public IQueryable<VWUserModule> GetUserSubModule(long UserId, long? ParentModuleID)
        {
            // ParentModuleID may be null, and results are not limited to active pages.
            return Get().Where(i => i.UserId == UserId && i.ParentModuleId == ParentModuleID);
        }

        public IQueryable<VWUserModule> GetUserPagesForModule(long UserId, long ModuleID)
        {
            return Get().Where(i => i.UserId == UserId && i.ChildModuleId == ModuleID);

        }

        public IQueryable<VWUserModule> GetAllUserAccessPages(long userId)
        {
            // Unlike GetModulesForUserId, inactive pages are kept.
            return Get().Where(i => i.UserId == userId || i.PermissionIsStatic == true);
        }
    }
}
