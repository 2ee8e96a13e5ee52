/*
 * Thin repository for user-to-employee links. GetAll returns the base Get query with no filter,
 * and the add and delete methods pass straight to the base Add and Delete.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model.Entities;
using Security.Model;
using System.Linq;

namespace HMIS.Security.DAL.Repositories
{
    public class UserEmployeeRepository : SecurityBaseRepository<UserEmployee>, IUserEmployeeRepository
    {
        public UserEmployeeRepository(IMainDbContext<SecurityDbEntities> mainDbContext)
            : base(mainDbContext)
        {

        }

        /// <summary>
        /// No condition is applied, so callers narrow the query themselves.
        /// </summary>
        public IQueryable<UserEmployee> GetAll()
        {
            return Get();
        }
        public void AddUserEmployee(UserEmployee userEmployee)
        {
            Add(userEmployee);
        }
        public void DeleteUserEmployee(UserEmployee userEmployeeToBeDeleted)
        {
            Delete(userEmployeeToBeDeleted);
        }
    }
}
