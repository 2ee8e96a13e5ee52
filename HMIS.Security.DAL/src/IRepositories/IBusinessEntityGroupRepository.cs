/*
 * Repository contract for business entity groups, adding one query, GetAllGroups, that returns
 * groups as a composable IQueryable.
 */
using Security.DAL.IRepositories;
using Security.Model.Entities;
using System.Linq;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IBusinessEntityGroupRepository : ISecurityBaseRepository<BusinessEntityGroup>
    {
        IQueryable<BusinessEntityGroup> GetAllGroups();
    }
}
