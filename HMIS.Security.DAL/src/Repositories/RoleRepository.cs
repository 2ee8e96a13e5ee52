/*
 * Role data access over the security database context. Queries are built on the base repository's
 * GetNoEntity or Get, and writes go through the inherited Add and Delete. Most lookups skip
 * soft-deleted roles through IsDeleted, but GetLastId, GetRoleById and DeleteAllRole do not.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model.Entities;
using Security.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using static Security.Model.Enums.SecurityEnums;

namespace HMIS.Security.DAL.Repositories
{
    public class RoleRepository : SecurityBaseRepository<Role>, IRoleRepository
    {
        public RoleRepository(IMainDbContext<SecurityDbEntities> mainDbContext)
            : base(mainDbContext)
        {

        }

        public IQueryable<Role> getAllRolesAssignedWithGroup()
        {
            // IsDeleted == false drops rows whose flag is null, unlike the != true test in
            // GetActiveRoles.
            return GetNoEntity().Where(a => a.IsDeleted == false && a.GroupID != null && a.Name != null);
        }

        public long GetLastId()
        {
            // Deleted roles are included when finding the highest ID, and an empty table yields 0,
            // the default for long.
            return GetNoEntity().OrderByDescending(a => a.ID).Select(a => a.ID).FirstOrDefault();
        }

        public long AddRole(Role role)
        {
            Add(role);
            return role.ID;
        }

        public void DeleteAllRole()
        {
            // Loads every role, soft-deleted ones too, and deletes them one at a time. An empty
            // table does nothing.
            List<Role> roles = GetNoEntity().ToList();
            foreach (Role role in roles)
            {
                Delete(role);
            }
        }

        public bool IsRoleNameExist(string name, long? id, bool isArabic)
        {
            // Name matching trims and lower-cases both sides and checks NameAr or Name depending
            // on isArabic, so ' Admin ' matches a stored 'admin'. Passing id excludes that role so
            // an edited role does not clash with itself; null checks all non-deleted roles.
            return GetNoEntity().Any(a => ((id == null || a.ID != id) && (isArabic == true ? a.NameAr.ToLower().Trim().Equals(name.ToLower().Trim()) : a.Name.ToLower().Trim().Equals(name.ToLower().Trim())) && a.IsDeleted == false));
        }


        public void AddNewRole(Role newRole)
        {
            Add(newRole);
        }
        public IQueryable<Role> GetNoDeleted()
        {
            return GetNoEntity().Where(w => w.IsDeleted == false);
        }
        public Role GetRoleById(long id)
        {
            // Unlike GetSpecific, this returns the role even when it is soft-deleted, and null
            // when no ID matches.
            return GetNoEntity().FirstOrDefault(a => a.ID == id);
        }
        public Role GetSpecific(long id)
        {
            return GetNoEntity().Where(w => w.ID == id && w.IsDeleted == false).FirstOrDefault();
        }

        /// <summary>
        /// Uses Get rather than GetNoEntity and also requires the Active status from
        /// RoleStatusLookup.
        /// </summary>
        public IQueryable<Role> GetActiveRoles()
        {
            // Deleted roles are excluded even when IsDeleted is null.
            return Get().Where(w => w.IsDeleted != true && w.RoleStatusID == (int)RoleStatusLookup.Active);
        }
    }
}
