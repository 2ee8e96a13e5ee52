/*
 * Declares the repository contract for UserEntity records, drawn from the Entities.Models
 * namespace. It lists a user's entities, finds one by user and optional entity, and checks
 * employee assignments.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities.Models;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IUserEntityRepository : ISecurityBaseRepository<UserEntity>, IRepository<UserEntity, SecurityDbEntities>, IReadRepository<UserEntity, SecurityDbEntities>
    {
        List<UserEntity> GetUserEntities(long userId);

        /// <summary>
        /// The entity ID is nullable, so a lookup may pass only the user.
        /// </summary>
        UserEntity GetUserEmployee(long userId, long? entityId);

        /// <summary>
        /// Takes several employee IDs and one user ID and returns a bool.
        /// </summary>
        bool CheckIfEmployeeTaken(List<long> employeeIds, long userId);
    }
}
