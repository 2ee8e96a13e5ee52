/*
 * Declares the repository contract for PageActionAccess records, with queryable results filtered
 * by page ID, action ID or both, plus single-record lookups by ID or by an ID and prefix pair.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IPageActionAccessRepository : ISecurityBaseRepository<PageActionAccess>, IRepository<PageActionAccess, SecurityDbEntities>, IReadRepository<PageActionAccess, SecurityDbEntities>
    {
        IQueryable<PageActionAccess> GetAll();

        /// <summary>
        /// Interface members are public by default, so the explicit public modifier changes
        /// nothing. The IQueryable result is deferred, so filters a caller adds become part of the
        /// same query.
        /// </summary>
        public IQueryable<PageActionAccess> GetPageActionByPageId(long PageId);

        public IQueryable<PageActionAccess> GetPageActionByActionId(long ActionId);

        public IQueryable<PageActionAccess> GetPageActionByPageAndAction(long PageId, long ActionId);

        public PageActionAccess GetById(long PageActionId);
        /// <summary>
        /// Takes both a numeric ID and a string prefix and yields one record.
        /// </summary>
        PageActionAccess GetSpecificPageActionAccess(long clinicalSheetPageActionAccessDBID, string clinicalSheetStartWith);
    }
}
