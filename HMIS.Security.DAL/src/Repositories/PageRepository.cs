/*
 * Reads Page rows of the security database: all pages, pages of one module, one page by ID, an
 * existence check by English name, and the newest page in a prefix-defined ID block.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model;
using Security.Model.Entities;
using System.Linq;


namespace HMIS.Security.DAL.Repositories
{
    public class PageRepository : SecurityBaseRepository<Page>, IPageRepository
    {
        public PageRepository(IMainDbContext<SecurityDbEntities> mainDbContext) : base(mainDbContext)
        {
        }

        public IQueryable<Page> GetAll()
        {
            return Get();
        }

        public IQueryable<Page> GetPagesByModuleId(long ModuleId)
        {
            return Get().Where(i => i.ModuleId == ModuleId);
        }

        public Page GetPageById(long PageId)
        {
            return Get().FirstOrDefault(i => i.ID == PageId);
        }

        /// <summary>
        /// Uses Any, so it stops at the first page whose EnName equals sheetName exactly; the
        /// comparison is done as written in the lambda, with no case folding.
        /// </summary>
        public bool CheckSheetFoundOrNot(string sheetName)
        {
            return GetNoEntity().Any(w => w.EnName == sheetName);
        }

		/// <summary>
		/// Filters to IDs not below the floor whose text begins with the prefix, then returns the
		/// largest. For example, a floor of 9000 with prefix "9" over IDs 9001, 9020 and 10000
		/// returns 9020. Returns null if nothing qualifies.
		/// </summary>
		public Page GetLastClinicalSheet(long clinicalSheetPageDBID, string clinicalSheetStartWith)
		{
			return Get().Where(w=> w.ID >= clinicalSheetPageDBID && w.ID.ToString().StartsWith(clinicalSheetStartWith)).OrderByDescending(o=>o.ID).FirstOrDefault();
		}
	}
}
