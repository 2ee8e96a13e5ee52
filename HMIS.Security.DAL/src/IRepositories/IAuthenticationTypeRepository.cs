/*
 * Repository contract for authentication-type entities, adding one query that returns them as a
 * deferred, composable IQueryable.
 */
using Security.DAL.IRepositories;
using Security.Model.Entities;
using System.Linq;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IAuthenticationTypeRepository : ISecurityBaseRepository<SLKP_AuthenticationType>
    {
        IQueryable<SLKP_AuthenticationType> getAllAuthenticationTypes();
    }
}
