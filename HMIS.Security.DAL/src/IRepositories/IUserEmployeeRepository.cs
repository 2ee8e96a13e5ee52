/*
 * Declares the repository contract for UserEmployee records with a queryable listing and add and
 * delete operations.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IUserEmployeeRepository : ISecurityBaseRepository<UserEmployee>, IRepository<UserEmployee, SecurityDbEntities>, IReadRepository<UserEmployee, SecurityDbEntities>
    {
        IQueryable<UserEmployee> GetAll();

        void AddUserEmployee(UserEmployee userEmployee);

        /// <summary>
        /// Takes the entity instance itself rather than an ID.
        /// </summary>
        void DeleteUserEmployee(UserEmployee userEmployee);
    }
}
