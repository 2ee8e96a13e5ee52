/*
 * Queries links between users and entities or employees. It skips soft-deleted rows through
 * IsDeleted != true, which keeps rows whose flag is null.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model.Entities.Models;
using Security.Model;
using System.Collections.Generic;
using System.Linq;
using System;

namespace HMIS.Security.DAL.Repositories
{
    public class UserEntityRepository : SecurityBaseRepository<UserEntity>, IUserEntityRepository
    {

        public UserEntityRepository(IMainDbContext<SecurityDbEntities> mainDbContext) : base(mainDbContext)
        {
        }

        public bool CheckIfEmployeeTaken(List<long> employeeIds, long userId)
        {
            // When userId is 0, no owner is excluded, so any live link to one of the employees
            // counts as taken. Otherwise links held by the same user are ignored. A null
            // EmployeeID is mapped to 0, so it matches only if 0 is in employeeIds.
            if (userId == 0)
            {
                return GetNoEntity().Any(w => employeeIds.Contains(w.EmployeeID ?? 0) && w.IsDeleted != true);
            }
            return GetNoEntity().Any(w => (employeeIds.Contains(w.EmployeeID ?? 0)) && w.UserID != userId && w.IsDeleted != true);
        }

        public UserEntity GetUserEmployee(long userId, long? entityId)
        {
            // Returns the first live link for this user and entity, or null when none exists.
            return GetNoEntity().Where(w => w.UserID == userId && w.EntityID == entityId && w.IsDeleted != true).FirstOrDefault();
        }

        public List<UserEntity> GetUserEntities(long userId)
        {
            return GetNoEntity().Where(w => w.UserID == userId && w.IsDeleted != true).ToList();
        }
    }
}
