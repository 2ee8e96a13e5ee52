/*
 * Binds the generic Repository to the SecurityDbEntities context. Each repository shown here
 * inherits its Get, GetNoEntity, Add and Delete members through this class, and the constructor
 * passes the context straight to the base.
 */
using HMIS.Base.Repository.Context;
using HMIS.Base.Repository.Repositories;
using Security.DAL.IRepositories;
using Security.Model;

namespace Security.DAL.Repositories
{
    public class SecurityBaseRepository<TEntity> : Repository<TEntity, SecurityDbEntities>, ISecurityBaseRepository<TEntity> where TEntity : class
    {
        public SecurityBaseRepository(IMainDbContext<SecurityDbEntities> mainDbContext) : base(mainDbContext)
        {
        }
    }
}
