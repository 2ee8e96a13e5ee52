/*
 * Declares the repository contract for Entity records, adding active-entity queries and ID helpers
 * on top of the shared security, write and read base contracts.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;
using System.Linq;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IEntityRepository : ISecurityBaseRepository<Entity>, IRepository<Entity, SecurityDbEntities>, IReadRepository<Entity, SecurityDbEntities>
    {
        IQueryable<Entity> GetAllActiveEntities();
        Entity GetActiveEntity(long id);
        /// <summary>
        /// Unlike GetActiveEntity, this takes a nullable ID, so callers may pass null.
        /// </summary>
        Entity GetEntityByEntityID(long? entityId);
        long GetLastId();
        /// <summary>
        /// Returns a long rather than nothing.
        /// </summary>
        long AddEntity(Entity entity);
    }
}
