/*
 * Declares the repository contract for RoleGroup records: adding, bulk deletion, active listing
 * and single lookup, plus uniqueness checks on the Arabic and English names.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IRoleGroupRepository : ISecurityBaseRepository<RoleGroup>, IRepository<RoleGroup, SecurityDbEntities>, IReadRepository<RoleGroup, SecurityDbEntities>
    {
        /// <summary>
        /// Works with int IDs, unlike the long IDs used by most other repositories here.
        /// </summary>
        int AddRoleGroup(RoleGroup roleGroup);

        int GetLastId();

        void DeleteAllRoleGroup();

        IQueryable<RoleGroup> GetAllActiveGroups();

        RoleGroup GetSpecific(int id);

        /// <summary>
        /// Takes the record ID alongside the name and returns a bool.
        /// </summary>
        bool CheckArabicNameUniquness(int ID, string arabicName);

        bool CheckEnglishNameUniquness(int ID, string englishName);
    }
}
