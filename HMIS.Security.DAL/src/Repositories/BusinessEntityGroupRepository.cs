/*
 * Serves BusinessEntityGroup rows from the security database context through the shared security
 * base repository. It adds a single unfiltered query.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model;
using Security.Model.Entities;
using System.Linq;

namespace HMIS.Security.DAL.Repositories
{
    public class BusinessEntityGroupRepository : SecurityBaseRepository<BusinessEntityGroup>, IBusinessEntityGroupRepository
    {
        public BusinessEntityGroupRepository(IMainDbContext<SecurityDbEntities> mainDbContext) : base(mainDbContext)
        {
        }
        /// <summary>
        /// Returns Get() untouched; filtering, paging and materialising are left to the caller.
        /// </summary>
        public IQueryable<BusinessEntityGroup> GetAllGroups()
        {
            return Get();
        }


    }
}
