/*
 * Declares the repository contract for PageActionPermission records, with queryable results
 * filtered by page-action ID, permission ID or both. It also offers single-record lookups and a
 * mapping from permission IDs to page IDs.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IPageActionPermissionRepository : ISecurityBaseRepository<PageActionPermission>, IRepository<PageActionPermission, SecurityDbEntities>, IReadRepository<PageActionPermission, SecurityDbEntities>
    {
        IQueryable<PageActionPermission> GetAll();

        public IQueryable<PageActionPermission> GetPagePermissionsByPageActionId(long PageActionId);

        public PageActionPermission GetById(long PageActionPermissionId);

        public IQueryable<PageActionPermission> GetPagePermissionsByPermissionId(long PermissionId);

        /// <summary>
        /// Filters on both IDs at once; the result is still a query, so it may hold zero or many
        /// rows.
        /// </summary>
        public IQueryable<PageActionPermission> GetPagePermissionsByPageActionAndPermissionId(long PageActionId, long PermissionId);

        PageActionPermission GetSpecificPageActionPermission(long clinicalSheetPageActionPermissionDBID, string clinicalSheetStartWith);
        /// <summary>
        /// Takes a list of permission IDs and returns a List of long IDs. The result is an
        /// in-memory List rather than a deferred query.
        /// </summary>
        List<long> GetUserClinicalSheetPages(List<long> permissionIDs);
    }
}
