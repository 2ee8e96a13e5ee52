/*
 * Security repository contract for DomainObject rows; adds nothing to its base.
 */
using Security.DAL.IRepositories;
using Security.Model.Entities.Models;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IDomainObjectRepository : ISecurityBaseRepository<DomainObject>
    {
    }
}
