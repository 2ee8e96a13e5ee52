/*
 * Queries the links between pages and actions in the security database. Rows can be filtered by
 * page, by action or by both, and there is a search for the newest row within a prefix-defined ID
 * block.
 */
using HMIS.Base.Repository.Context;
using HMIS.Base.Repository.Repositories;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model;
using Security.Model.Entities;
using System.Linq;


namespace HMIS.Security.DAL.Repositories
{
    public class PageActionAccessRepository : SecurityBaseRepository<PageActionAccess>, IPageActionAccessRepository
    {
        public PageActionAccessRepository(IMainDbContext<SecurityDbEntities> mainDbContext) : base(mainDbContext)
        {
        }

        public IQueryable<PageActionAccess> GetAll()
        {
            return Get();
        }

        public PageActionAccess GetById(long PageActionId)
        {
            return Get().FirstOrDefault(i => i.ID == PageActionId);
        }

        /// <summary>
        /// These three filters return deferred queries. Filtering by both page and action narrows
        /// to rows that match both IDs, so several rows can still come back if the table holds
        /// duplicates.
        /// </summary>
        public IQueryable<PageActionAccess> GetPageActionByPageId(long PageId)
        {
            return Get().Where(i => i.PageID == PageId);
        }

        public IQueryable<PageActionAccess> GetPageActionByActionId(long ActionId)
        {
            return Get().Where(i => i.ActionID == ActionId);
        }

        public IQueryable<PageActionAccess> GetPageActionByPageAndAction(long PageId, long ActionId)
        {
            return Get().Where(i => i.PageID == PageId && i.ActionID == ActionId);
        }

		/// <summary>
		/// Same selection as the other clinical sheet lookups: ID at or above the floor, decimal
		/// text starting with the prefix, highest first. Example: a floor of 300 with prefix "3"
		/// over IDs 250, 310 and 3050 picks 3050, since longer numbers that share the prefix also
		/// qualify. Returns null if none match.
		/// </summary>
		public PageActionAccess GetSpecificPageActionAccess(long clinicalSheetPageActionAccessDBID, string clinicalSheetStartWith)
		{
			return Get().Where(w => w.ID >= clinicalSheetPageActionAccessDBID && w.ID.ToString().StartsWith(clinicalSheetStartWith)).OrderByDescending(o => o.ID).FirstOrDefault();
		}
	}
}
