/*
 * Declares the repository contract for Page records: a queryable listing, a filter by module, a
 * lookup by ID, and two lookups keyed by sheet name or prefix.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IPageRepository : ISecurityBaseRepository<Page>, IRepository<Page, SecurityDbEntities>, IReadRepository<Page, SecurityDbEntities>
    {
        IQueryable<Page> GetAll();

        public IQueryable<Page> GetPagesByModuleId(long ModuleId);

        public Page GetPageById(long PageId);
        /// <summary>
        /// Returns only a bool for a sheet name, so callers learn whether it exists without getting
        /// the Page.
        /// </summary>
        bool CheckSheetFoundOrNot(string sheetName);
        /// <summary>
        /// Takes a numeric ID and a string prefix and yields one Page.
        /// </summary>
        Page GetLastClinicalSheet(long clinicalSheetPageDBID, string clinicalSheetStartWith);
    }
}
