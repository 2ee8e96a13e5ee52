/*
 * Declares the repository contract for Role records, covering listing, adding, bulk deletion,
 * name-existence checks and lookups by ID.
 */
using HMIS.Base.Repository.Repositories.Interfaces;
using Security.DAL.IRepositories;
using Security.Model;
using Security.Model.Entities;

namespace HMIS.Security.DAL.IRepositories
{
    public interface IRoleRepository : ISecurityBaseRepository<Role>, IRepository<Role, SecurityDbEntities>, IReadRepository<Role, SecurityDbEntities>
    {
        /// <summary>
        /// The lowercase method name is used as it stands.
        /// </summary>
        IQueryable<Role> getAllRolesAssignedWithGroup();

        /// <summary>
        /// Returns the role's long ID, while AddNewRole below returns nothing.
        /// </summary>
        long AddRole(Role role);

        long GetLastId();

        void DeleteAllRole();
        /// <summary>
        /// Takes the name, a nullable id and an isArabic flag, and returns a bool.
        /// </summary>
        bool IsRoleNameExist(string name, long? id, bool isArabic);
        void AddNewRole(Role newRole);
        IQueryable<Role> GetNoDeleted();
        Role GetRoleById(long id);
        Role GetSpecific(long id);
        IQueryable<Role> GetActiveRoles();
    }
}
