/*
 * Reads ClientAction rows from the security database. It offers the full set, a lookup by ID, and
 * a search for the newest action inside an ID range chosen by a starting number and a
 * leading-digit prefix.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model;
using Security.Model.Entities;
using System.Linq;


namespace HMIS.Security.DAL.Repositories
{
    public class ClientActionRepository : SecurityBaseRepository<ClientAction>, IClientActionRepository
    {
        public ClientActionRepository(IMainDbContext<SecurityDbEntities> mainDbContext) : base(mainDbContext)
        {
        }
        public IQueryable<ClientAction> GetAll()
        {
            return Get();
        }
        /// <summary>
        /// Yields null rather than throwing when no action has this ID.
        /// </summary>
        public ClientAction GetClientActionById(long ActionId)
        {
            return Get().FirstOrDefault(i => i.ID == ActionId);
        }

		/// <summary>
		/// Keeps IDs at or above the floor whose decimal text starts with the prefix, then takes
		/// the highest. Example: a floor of 5000 and prefix "5" over IDs 4999, 5003, 5010 and 6001
		/// returns 5010, because 4999 is below the floor and 6001 fails the prefix. Returns null if
		/// nothing matches.
		/// </summary>
		public ClientAction GetSpecificClinicalSheetClientAction(long clinicalSheetClientActionDBID, string clinicalSheetStartWith)
		{
			return Get().Where(w => w.ID >= clinicalSheetClientActionDBID && w.ID.ToString().StartsWith(clinicalSheetStartWith)).OrderByDescending(o => o.ID).FirstOrDefault();
		}
	}
}
