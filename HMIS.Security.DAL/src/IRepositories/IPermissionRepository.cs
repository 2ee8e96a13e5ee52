/*
 * Declares the repository contract for Permission records with a queryable listing and two
 * single-record lookups, by ID or by an ID and prefix pair.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IPermissionRepository : ISecurityBaseRepository<Permission>, IRepository<Permission, SecurityDbEntities>, IReadRepository<Permission, SecurityDbEntities>
    {
        IQueryable<Permission> GetAll();

        Permission GetById(long PermissionId);
        /// <summary>
        /// Takes a numeric ID together with a string prefix and returns one Permission.
        /// </summary>
        Permission GetSpecificClinicalSheetPermission(long clinicalSheetPermissionDBID, string clinicalSheetStartWith);
    }
}
