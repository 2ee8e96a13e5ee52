/*
 * Declares the repository contract for UserPhysician records, with a queryable listing, deletion
 * of a given instance, and a lookup by physician ID.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IUserPhysicianRepository : ISecurityBaseRepository<UserPhysician>, IRepository<UserPhysician, SecurityDbEntities>, IReadRepository<UserPhysician, SecurityDbEntities>
    {
        IQueryable<UserPhysician> GetAll();

        void DeleteUserPhysician(UserPhysician userPhysicianToBeDeleted);
        /// <summary>
        /// The method name is used as it stands; it takes a physician ID and returns one
        /// UserPhysician.
        /// </summary>
        UserPhysician GetPhysicianRolByPhysID(long PhysicianID);
    }
}
