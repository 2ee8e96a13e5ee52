/*
 * Declares the repository contract for ClientAction records over SecurityDbEntities, joining the
 * shared security, write and read base contracts with three lookups of its own.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IClientActionRepository : ISecurityBaseRepository<ClientAction>, IRepository<ClientAction, SecurityDbEntities>, IReadRepository<ClientAction, SecurityDbEntities>
    {
        IQueryable<ClientAction> GetAll();

        ClientAction GetClientActionById(long ActionId);
        /// <summary>
        /// Takes both a numeric ID and a string prefix and returns a single ClientAction rather
        /// than a query.
        /// </summary>
        ClientAction GetSpecificClinicalSheetClientAction(long clinicalSheetClientActionDBID, string clinicalSheetStartWith);
    }
}
