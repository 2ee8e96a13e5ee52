/*
 * Declares the repository contract for Module records: a queryable listing, a lookup by ID, and a
 * lookup that turns a sub-module name string into a module ID.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IModuleRepository : ISecurityBaseRepository<Module>, IRepository<Module, SecurityDbEntities>, IReadRepository<Module, SecurityDbEntities>
    {
        IQueryable<Module> GetAll();

        Module GetById(long ModuleId);
        /// <summary>
        /// Returns only a long, not the Module itself.
        /// </summary>
        long GetClinicalSheetModuleID(string clinicalSheetSubModule);
    }
}
