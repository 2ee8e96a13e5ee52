/*
 * Manages RoleGroup rows in the security database. It can add groups, delete every group, read
 * active groups and single groups while skipping deleted ones, and test whether an Arabic or
 * English name is already used by another live group.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model;
using Security.Model.Entities;
using System.Linq;


namespace HMIS.Security.DAL.Repositories
{
    public class RoleGroupRepository : SecurityBaseRepository<RoleGroup>, IRoleGroupRepository
    {
        public RoleGroupRepository(IMainDbContext<SecurityDbEntities> mainDbContext) : base(mainDbContext)
        {
        }

        /// <summary>
        /// Takes the highest ID, or 0 when the table is empty; the ID here is an int.
        /// </summary>
        public int GetLastId()
        {
            return GetNoEntity().OrderByDescending(a => a.ID).Select(a => a.ID).FirstOrDefault();
        }

        /// <summary>
        /// Returns roleGroup.ID as it stands after Add.
        /// </summary>
        public int AddRoleGroup(RoleGroup roleGroup)
        {
            Add(roleGroup);
            return roleGroup.ID;
        }

        public void DeleteAllRoleGroup()
        {
            // ToList finishes reading every row before the loop starts, so Delete is never called
            // while the query is still being enumerated.
            var roleGroups = Get().ToList();
            foreach (var roleGroup in roleGroups)
            {
                Delete(roleGroup);
            }
        }

        /// <summary>
        /// Only groups flagged active and not deleted are returned.
        /// </summary>
        public IQueryable<RoleGroup> GetAllActiveGroups()
        {
            return GetNoEntity().Where(a => a.IsActive == true && a.IsDeleted == false);
        }
        /// <summary>
        /// Ignores deleted groups, so a deleted ID returns null just like a missing one.
        /// </summary>
        public RoleGroup GetSpecific(int id)
        {
            return GetNoEntity().Where(w => w.ID == id && w.IsDeleted == false).FirstOrDefault();
        }
        /// <summary>
        /// True means the name is already taken: another non-deleted group with a different ID has
        /// the same name, ignoring case. Passing the record's own ID stops it from matching itself;
        /// the English check below works the same way on Name.
        /// </summary>
        public bool CheckArabicNameUniquness(int ID, string arabicName)
        {
            return GetNoEntity().Any(a => a.ID != ID && a.NameAr.ToLower() == arabicName.ToLower() && a.IsDeleted == false);
        }

        public bool CheckEnglishNameUniquness(int ID, string englishName)
        {
            return GetNoEntity().Any(a => a.ID != ID && a.Name.ToLower() == englishName.ToLower() && a.IsDeleted == false);
        }



    }
}
