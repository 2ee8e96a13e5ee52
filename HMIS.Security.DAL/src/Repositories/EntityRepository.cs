/*
 * Reads and adds Entity rows in the security database. Its lookups are filtered on the active and
 * deleted flags, with some going through Get and others through GetNoEntity.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model;
using Security.Model.Entities;
using System.Linq;


namespace HMIS.Security.DAL.Repositories
{
    public class EntityRepository : SecurityBaseRepository<Entity>, IEntityRepository
    {
        public EntityRepository(IMainDbContext<SecurityDbEntities> mainDbContext) : base(mainDbContext)
        {}

        /// <summary>
        /// Keeps only rows with IsActive true and IsDeleted false; any other flag combination is
        /// left out.
        /// </summary>
        public IQueryable<Entity> GetAllActiveEntities()
        {
            return Get().Where(i => i.IsActive == true && i.IsDeleted == false);
        }

        public Entity GetActiveEntity(long id)
        {
            return Get().FirstOrDefault(i => i.ID == id && i.IsActive == true && i.IsDeleted == false);
        }

        /// <summary>
        /// A null entityId equals no ID, so it returns null, as does an ID with no row; unlike
        /// GetActiveEntity, inactive or deleted rows are still found.
        /// </summary>
        public Entity GetEntityByEntityID(long? entityId)
        {
            return GetNoEntity().FirstOrDefault(x => x.ID == entityId);
        }

        /// <summary>
        /// Orders by ID descending and takes the first ID; an empty table gives 0, the default of
        /// long.
        /// </summary>
        public long GetLastId()
        {
            return GetNoEntity().OrderByDescending(a => a.ID).Select(a => a.ID).FirstOrDefault();
        }

        /// <summary>
        /// Reads entity.ID straight after Add, so the value returned is whatever ID the entity
        /// holds once Add finishes.
        /// </summary>
        public long AddEntity(Entity entity)
        {
            Add(entity);
            return entity.ID;
        }
    }
}
