/*
 * Exposes the authentication type lookup rows of the security database through the shared security
 * base repository. It adds one pass-through query on top of the base class.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model;
using Security.Model.Entities;
using System.Linq;


namespace HMIS.Security.DAL.Repositories
{
    public class AuthenticationTypeRepository : SecurityBaseRepository<SLKP_AuthenticationType>, IAuthenticationTypeRepository
    {
        public AuthenticationTypeRepository(IMainDbContext<SecurityDbEntities> mainDbContext) : base(mainDbContext)
        {
        }


        /// <summary>
        /// Hands back Get() with no filter, as an IQueryable, so callers can still add conditions
        /// and ordering before the query runs.
        /// </summary>
        public IQueryable<SLKP_AuthenticationType> getAllAuthenticationTypes()
        {
            return Get();
        }
    }
}
