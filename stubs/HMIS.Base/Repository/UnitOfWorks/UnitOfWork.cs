// Stand-in for HMIS.Base (the maker's base library, which no registry serves): saves what the
// request's repositories added or deleted.
using HMIS.Base.Models.User;
using HMIS.Base.Repository.Context;
using Microsoft.EntityFrameworkCore;

namespace HMIS.Base.Repository.UnitOfWorks
{
    public interface IUnitOfWork<TContext> where TContext : DbContext
    {
        int SaveChanges();
    }

    public class UnitOfWork<TContext> : IUnitOfWork<TContext> where TContext : DbContext
    {
        private readonly TContext _context;

        public UnitOfWork(IUserInfo userInfo, IMainDbContext<TContext> mainDbContext)
        {
            _context = mainDbContext.Context;
        }

        public int SaveChanges() => _context.SaveChanges();
    }
}
