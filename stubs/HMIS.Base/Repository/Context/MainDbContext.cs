// Stand-in for HMIS.Base (the maker's base library, which no registry serves): holds the
// request's DbContext, so every repository and unit of work of a scope shares it.
using Microsoft.EntityFrameworkCore;

namespace HMIS.Base.Repository.Context
{
    public interface IMainDbContext<TContext> where TContext : DbContext
    {
        TContext Context { get; }
    }

    public class MainDbContext<TContext> : IMainDbContext<TContext> where TContext : DbContext
    {
        public MainDbContext(TContext context)
        {
            Context = context;
        }

        public TContext Context { get; }
    }
}
