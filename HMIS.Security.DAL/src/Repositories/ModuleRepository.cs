/*
 * Reads Module rows from the security database: the full set, a lookup by ID, and an ID lookup by
 * module name.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using Security.DAL.Repositories;
using Security.Model;
using Security.Model.Entities;
using System.Linq;


namespace HMIS.Security.DAL.Repositories
{
    public class ModuleRepository : SecurityBaseRepository<Module>, IModuleRepository
    {
        public ModuleRepository(IMainDbContext<SecurityDbEntities> mainDbContext) : base(mainDbContext)
        {
        }
        public IQueryable<Module> GetAll()
        {
            return Get();
        }
        public Module GetById(long ModuleId)
        {
            return Get().FirstOrDefault(i => i.ID == ModuleId);
        }

		/// <summary>
		/// Takes the first module whose Name matches exactly; with no match FirstOrDefault gives
		/// null and reading ID throws, so the name must exist.
		/// </summary>
		public long GetClinicalSheetModuleID(string clinicalSheetSubModule)
		{
			return Get().Where(w => w.Name == clinicalSheetSubModule).FirstOrDefault().ID;
		}
	}
}
