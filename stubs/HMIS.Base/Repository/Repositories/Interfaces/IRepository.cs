// Stand-in for HMIS.Base (the maker's base library, which no registry serves): the read and
// write members that the security repositories call.
using Microsoft.EntityFrameworkCore;

namespace HMIS.Base.Repository.Repositories.Interfaces
{
    public interface IReadRepository<TEntity, TContext> where TEntity : class where TContext : DbContext
    {
        IQueryable<TEntity> Get();
        IQueryable<TEntity> GetNoEntity();
    }

    public interface IRepository<TEntity, TContext> where TEntity : class where TContext : DbContext
    {
        void Add(TEntity entity);
        void Delete(TEntity entity);
    }
}
