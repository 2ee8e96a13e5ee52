/*
 * Declares the repository contract for LKP_Role_Status records, adding one queryable listing of
 * active statuses to the shared security, write and read base contracts.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IRoleStatusRepository : ISecurityBaseRepository<LKP_Role_Status>, IRepository<LKP_Role_Status, SecurityDbEntities>, IReadRepository<LKP_Role_Status, SecurityDbEntities>
    {
        IQueryable<LKP_Role_Status> GetAllActiveStatus();
    }
}
