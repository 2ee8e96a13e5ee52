using HMIS.Base.Repository.Repositories.Interfaces;
using Security.Model;

namespace Security.DAL.IRepositories
{
    /// <summary>
    /// Contract of every security repository, over the one security database context.
    /// </summary>
    public interface ISecurityBaseRepository<TEntity> : IRepository<TEntity, SecurityDbEntities>, IReadRepository<TEntity, SecurityDbEntities> where TEntity : class
    {
    }
}
