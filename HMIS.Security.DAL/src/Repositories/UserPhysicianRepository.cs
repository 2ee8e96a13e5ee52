/*
 * Repository for user-physician links. It offers an unfiltered query, a delete that passes to the
 * base Delete, and a lookup by physician ID; the queries go through the base Get.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model.Entities;
using Security.Model;
using System.Linq;

namespace HMIS.Security.DAL.Repositories
{
    public class UserPhysicianRepository : SecurityBaseRepository<UserPhysician>, IUserPhysicianRepository
    {

        public UserPhysicianRepository(IMainDbContext<SecurityDbEntities> mainDbContext)
            : base(mainDbContext)
        {

        }

        public void DeleteUserPhysician(UserPhysician userPhysicianToBeDeleted)
        {
            Delete(userPhysicianToBeDeleted);
        }

        public IQueryable<UserPhysician> GetAll()
        {
            return Get();
        }

        public UserPhysician GetPhysicianRolByPhysID(long PhysicianID)
        {
            // Returns the first link for the physician, or null. No order is applied, so with
            // several links for one physician which one comes back is not fixed.
            return Get().FirstOrDefault(a => a.PhysicianID == PhysicianID);
        }


    }
}
