/*
 * Binds the generic unit of work to the SecurityDbEntities context, passing the current user info
 * and the context straight to the base constructor without adding any members.
 */
using HMIS.Base.Models.User;
using HMIS.Base.Repository.Context;
using HMIS.Base.Repository.UnitOfWorks;
using Security.Model;
using Security.Model.UnitOfWorks;


namespace Security.Model.UnitOfWorks
{
	public class SecurityUnitOfWork : UnitOfWork<SecurityDbEntities>, ISecurityUnitOfWork
	{
		public SecurityUnitOfWork(IUserInfo userInfo, IMainDbContext<SecurityDbEntities> mainDbContext)
			: base(userInfo, mainDbContext)
		{
		}
	}



}
