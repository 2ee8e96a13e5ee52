using HMIS.Base.Repository.UnitOfWorks;

namespace Security.Model.UnitOfWorks
{
	/// <summary>
	/// Unit of work of the security database context.
	/// </summary>
	public interface ISecurityUnitOfWork : IUnitOfWork<SecurityDbEntities>
	{
	}
}
