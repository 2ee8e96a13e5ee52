/*
 * Queries PageActionPermission rows, which tie a page-action link to a permission. They can be
 * filtered by either key or both, and there is a prefix-based newest-row search. A separate method
 * turns a set of permission IDs into the distinct clinical sheet pages they reach, by following
 * each row's page-action link to its page and module.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model;
using Security.Model.Entities;
using System.Collections.Generic;
using System.Linq;
using static Security.Model.Enums.SecurityEnums;


namespace HMIS.Security.DAL.Repositories
{
    public class PageActionPermissionRepository : SecurityBaseRepository<PageActionPermission>, IPageActionPermissionRepository
    {
        public PageActionPermissionRepository(IMainDbContext<SecurityDbEntities> mainDbContext) : base(mainDbContext)
        {
        }

        public IQueryable<PageActionPermission> GetAll()
        {
            return Get();
        }

        public PageActionPermission GetById(long PageActionPermissionId)
        {
            return Get().FirstOrDefault(i => i.ID == PageActionPermissionId);
        }

        /// <summary>
        /// Each filter returns a deferred query on the foreign key columns; an ID with no rows
        /// gives an empty query, not null.
        /// </summary>
        public IQueryable<PageActionPermission> GetPagePermissionsByPageActionId(long PageActionId)
        {
            return Get().Where(i => i.PageActionID == PageActionId);
        }

        public IQueryable<PageActionPermission> GetPagePermissionsByPermissionId(long PermissionId)
        {
            return Get().Where(i => i.PermissionID == PermissionId);
        }

        public IQueryable<PageActionPermission> GetPagePermissionsByPageActionAndPermissionId(long PageActionId, long PermissionId)
        {
            return Get().Where(i => i.PageActionID == PageActionId && i.PermissionID == PermissionId);
        }

		/// <summary>
		/// Returns the highest ID that is both at least the floor and textually begins with the
		/// prefix, or null; for example a floor of 700 and prefix "7" picks 790 over 705 and skips
		/// 810.
		/// </summary>
		public PageActionPermission GetSpecificPageActionPermission(long clinicalSheetPageActionPermissionDBID, string clinicalSheetStartWith)
		{
			return Get().Where(w => w.ID >= clinicalSheetPageActionPermissionDBID && w.ID.ToString().StartsWith(clinicalSheetStartWith)).OrderByDescending(o => o.ID).FirstOrDefault();
		}

		/// <summary>
		/// Returns the distinct page IDs that the given permissions reach inside the clinical sheet submodule.
		/// </summary>
		public List<long> GetUserClinicalSheetPages(List<long> permissionIDs)
		{
			// A null PermissionID is read as 0, so such rows count only if permissionIDs contains
			// 0; likewise a null PageID comes out as 0. For example, permissions {4, 9} with rows
			// (4, page 12), (9, page 12) and (4, page 15) in the clinical sheet module give [12,
			// 15] after Distinct. An empty list gives an empty result.
			return Get()
				.Where(w => permissionIDs.Contains(w.PermissionID ?? 0)
														 && w.PageActionAccess.Page.ModuleId == (long)ModuleEnum.ClinicalSheetSubModule)
				.Select(s => s.PageActionAccess.PageID ?? 0)
				.Distinct()
				.ToList();
		}
	}
}
