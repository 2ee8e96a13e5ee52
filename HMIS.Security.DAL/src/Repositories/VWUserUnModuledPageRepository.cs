/*
 * Queries pages outside any module that a user can reach: the user's own rows plus rows flagged
 * PermissionIsStatic, which apply to any user.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model.Entities;
using Security.Model;
using System.Linq;

namespace HMIS.Security.DAL.Repositories
{
    public class VWUserUnModuledPageRepository : SecurityBaseRepository<VWUserUnModuledPage>, IVWUserUnModuledPageRepository
    {
        public VWUserUnModuledPageRepository(IMainDbContext<SecurityDbEntities> mainDbContext) : base(mainDbContext)

        {
        }

        public IQueryable<VWUserUnModuledPage> GetUserUnModuledPages(long userId)
        {
            // Both branches require PageIsActive to be true.
            return Get().Where(i => (i.UserId == userId && i.PageIsActive == true) || (i.PermissionIsStatic == true && i.PageIsActive == true));
        }

        public IQueryable<VWUserUnModuledPage> GetAllUserAccessUnModuledPages(long userId)
        {
            // Unlike GetUserUnModuledPages, inactive pages are kept.
            return Get().Where(i => i.UserId == userId || i.PermissionIsStatic == true);
        }
    }
}
