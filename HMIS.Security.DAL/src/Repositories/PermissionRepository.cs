/*
 * Reads Permission rows from the security database: all of them, one by ID, or the newest one
 * inside a prefix-defined ID block.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model;
using Security.Model.Entities;
using System.Linq;

namespace HMIS.Security.DAL.Repositories
{
    public class PermissionRepository : SecurityBaseRepository<Permission>, IPermissionRepository
    {
        public PermissionRepository(IMainDbContext<SecurityDbEntities> mainDbContext) : base(mainDbContext)
        {
        }

        public IQueryable<Permission> GetAll()
        {
            return Get();
        }

        public Permission GetById(long PermissionId)
        {
            return Get().FirstOrDefault(i => i.ID == PermissionId);
        }

		/// <summary>
		/// Picks, among IDs at or above the floor whose decimal digits begin with the prefix, the
		/// largest. For example, a floor of 100 and prefix "1" over 120, 150 and 205 yields 150.
		/// Returns null on no match.
		/// </summary>
		public Permission GetSpecificClinicalSheetPermission(long clinicalSheetPermissionDBID, string clinicalSheetStartWith)
		{
			return Get().Where(w => w.ID >= clinicalSheetPermissionDBID && w.ID.ToString().StartsWith(clinicalSheetStartWith)).OrderByDescending(o => o.ID).FirstOrDefault();
		}
	}
}
