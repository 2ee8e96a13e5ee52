/*
 * Repository for role-status lookup rows, built on the shared security base repository. Its one
 * query returns a deferred IQueryable of statuses whose IsActive flag is true, which callers can
 * filter or project further.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model.Entities;
using Security.Model;
using System.Linq;

namespace HMIS.Security.DAL.Repositories
{
    public class RoleStatusRepository : SecurityBaseRepository<LKP_Role_Status>, IRoleStatusRepository
    {
        public RoleStatusRepository(IMainDbContext<SecurityDbEntities> mainDbContext)
            : base(mainDbContext)
        {

        }

        public IQueryable<LKP_Role_Status> GetAllActiveStatus()
        {
            return Get().Where(a => a.IsActive == true);
        }
    }
}
