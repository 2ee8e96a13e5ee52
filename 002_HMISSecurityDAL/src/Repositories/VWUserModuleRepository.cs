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
            // Rows marked static are granted to every user, but only when their page is active.
            IQueryable<VWUserModule> GetUserModules = Get().Where(i => (i.UserId == UserId && (i.PageIsActive == true)) || (i.PermissionIsStatic == true && i.PageIsActive == true));
            return GetUserModules;
        }

        public IQueryable<VWUserModule> UserPageActionAccesses(long UserId)
        {
            // No page-active or static filter, so only this user's own rows, active or not, come
            // back.
            IQueryable<VWUserModule> userAccessedPages = Get().Where(i => i.UserId == UserId);
            return userAccessedPages;
        }

        public IQueryable<VWUserModule> GetUserSubModule(long UserId, long? ParentModuleID)
        {
            // A null ParentModuleID matches rows with no parent, giving top-level modules.
            IQueryable<VWUserModule> GetUserModules = Get().Where(i => i.UserId == UserId && i.ParentModuleId == ParentModuleID);
            return GetUserModules;
        }

        public IQueryable<VWUserModule> GetUserPagesForModule(long UserId, long ModuleID)
        {
            IQueryable<VWUserModule> GetUserModulePages = Get().Where(i => i.UserId == UserId && i.ChildModuleId == ModuleID);
            return GetUserModulePages;

        }

        public IQueryable<VWUserModule> GetAllUserAccessPages(long userId)
        {
            // Includes static rows and inactive pages alike.
            IQueryable<VWUserModule> userAccessedPages = Get().Where(i => i.UserId == userId || i.PermissionIsStatic == true);
            return userAccessedPages;
        }
    }
}
