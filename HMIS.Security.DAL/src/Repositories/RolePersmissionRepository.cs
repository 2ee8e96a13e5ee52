/*
 * Manages RolePermission rows in the security database. It can add a row, delete every row, get
 * the last ID, and collect the distinct permissions granted to a set of roles.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model;
using Security.Model.Entities;
using System.Collections.Generic;
using System.Linq;


namespace HMIS.Security.DAL.Repositories
{
    public class RolePersmissionRepository : SecurityBaseRepository<RolePermission>, IRolePersmissionRepository
    {
        public RolePersmissionRepository(IMainDbContext<SecurityDbEntities> mainDbContext) : base(mainDbContext)
        {
        }

        /// <summary>
        /// Returns the highest ID, or 0 for an empty table.
        /// </summary>
        public long GetLastId()
        {
            return Get().OrderByDescending(a => a.ID).Select(a => a.ID).FirstOrDefault();
        }

        public void AddRolePermission(RolePermission rolePermission)
        {
            Add(rolePermission);
        }

        public void DeleteAllRolePermission()
        {
            // Reads every row into a list first, then removes each one through Delete.
            var rolePermission = Get().ToList();
            if (rolePermission.Count > 0)
            {
                foreach (var item in rolePermission)
                {
                    Delete(item);
                }
            }
        }

		/// <summary>
		/// A null RoleID is read as 0 and a null PermissionID comes out as 0. Rows with IsDeleted
		/// true are dropped. For example, roles {1, 2} with rows (1, perm 5), (2, perm 5) and (2,
		/// perm 8, deleted) give [5].
		/// </summary>
		public List<long> GetPermissionAssignedToSpecificRoles(List<long> roleIDs)
		{
			return Get().Where(w => roleIDs.Contains(w.RoleID ?? 0)
														  && w.IsDeleted != true)
				.Select(s => s.PermissionID ?? 0)
				.Distinct()
				.ToList();
		}
	}
}
