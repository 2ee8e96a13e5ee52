/*
 * Repository for shared entity groups that adds nothing to the security base repository. Its reads
 * and writes come from inherited members, bound to the context passed to the constructor.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model.Entities.Models;
using Security.Model;

namespace HMIS.Security.DAL.Repositories
{
    public class SharedEntityGroupRepository : SecurityBaseRepository<SharedEntityGroup>, ISharedEntityGroupRepository
    {
        public SharedEntityGroupRepository(IMainDbContext<SecurityDbEntities> mainDbContext) : base(mainDbContext)
        {
            
        }
    }
}
