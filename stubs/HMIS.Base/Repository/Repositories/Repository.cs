// Stand-in for HMIS.Base (the maker's base library, which no registry serves): a repository over
// the context's DbSet; what it adds or deletes reaches the database on the unit of work's save.
using HMIS.Base.Repository.Context;
using HMIS.Base.Repository.Repositories.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace HMIS.Base.Repository.Repositories
{
    public class Repository<TEntity, TContext> : IRepository<TEntity, TContext>, IReadRepository<TEntity, TContext>
        where TEntity : class where TContext : DbContext
    {
        private readonly DbSet<TEntity> _set;

        public Repository(IMainDbContext<TContext> mainDbContext)
        {
            _set = mainDbContext.Context.Set<TEntity>();
        }

        public IQueryable<TEntity> Get() => _set;

        public IQueryable<TEntity> GetNoEntity() => _set;

        public void Add(TEntity entity) => _set.Add(entity);

        public void Delete(TEntity entity) => _set.Remove(entity);
    }
}
