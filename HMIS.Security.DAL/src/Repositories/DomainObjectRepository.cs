/*
 * Binds DomainObject to the security database context through the shared base class. It declares
 * no queries of its own, so callers use only the inherited members.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model;
using Security.Model.Entities.Models;


namespace HMIS.Security.DAL.Repositories
{
    public class DomainObjectRepository : SecurityBaseRepository<DomainObject>, IDomainObjectRepository
    {
        public DomainObjectRepository(IMainDbContext<SecurityDbEntities> mainDbContext) : base(mainDbContext)
        {
        }
    }
}
