/*
 * EF Core context for the Security schema: one DbSet per table or view, options supplied by the
 * host, lazy-loading proxies switched on, and a model that fixes keys, view mappings and foreign
 * keys with their delete rules. Types from the Models namespace are reached through the Models
 * alias. Entities with no explicit schema land in Security, while the server-permission type and
 * two views are mapped into dbo.
 */
using Security.Model.Entities;
using Microsoft.EntityFrameworkCore;
using Models = Security.Model.Entities.Models;

namespace Security.Model
{
    public class SecurityDbEntities : DbContext
    {
        /// <summary>
        /// Provider and connection come only from the passed options; OnConfiguring adds nothing
        /// but proxies.
        /// </summary>
        public SecurityDbEntities(DbContextOptions<SecurityDbEntities> options)
            : base(options)
        {
        }

        public virtual DbSet<APIController> APIControllers { get; set; }
        public virtual DbSet<BusinessAction> BusinessActions { get; set; }
        public virtual DbSet<BusinessEntity> BusinessEntities { get; set; }
        public virtual DbSet<ClientAction> ClientActions { get; set; }
        public virtual DbSet<LKP_Role_Status> LKP_Role_Status { get; set; }
        public virtual DbSet<Module> Modules { get; set; }
        public virtual DbSet<Page> Pages { get; set; }
        public virtual DbSet<PageActionAccess> PageActionAccesses { get; set; }
        public virtual DbSet<PageActionPermission> PageActionPermissions { get; set; }
        public virtual DbSet<Permission> Permissions { get; set; }
        public virtual DbSet<ProjectService> ProjectServices { get; set; }
        public virtual DbSet<Report> Reports { get; set; }
        public virtual DbSet<ReportParameter> ReportParameters { get; set; }
        public virtual DbSet<Role> Roles { get; set; }
        public virtual DbSet<RoleGroup> RoleGroups { get; set; }
        public virtual DbSet<RolePermission> RolePermissions { get; set; }
        public virtual DbSet<SLKP_AuthenticationType> SLKP_AuthenticationType { get; set; }
        public virtual DbSet<SLKP_EmployeeType> SLKP_EmployeeType { get; set; }
        public virtual DbSet<User> Users { get; set; }
        public virtual DbSet<UserEmployee> UserEmployees { get; set; }
        public virtual DbSet<UserPhysician> UserPhysicians { get; set; }
        public virtual DbSet<UserRole> UserRoles { get; set; }
        public virtual DbSet<WebAction> WebActions { get; set; }
        public virtual DbSet<WebActionPermission> WebActionPermissions { get; set; }
        /// <summary>
        /// The VW sets read views or view-like sources; those marked keyless below can be queried
        /// but never tracked or saved.
        /// </summary>
        public virtual DbSet<VWRolePermission> VWRolePermissions { get; set; }
        public virtual DbSet<VWUserModule> VWUserModules { get; set; }
        public virtual DbSet<VWUserUnModuledPage> VWUserUnModuledPages { get; set; }
        public virtual DbSet<VWuserServerPermission> VWuserServerPermissions { get; set; }


        public virtual DbSet<Entity> Entity { get; set; }
        public virtual DbSet<BusinessEntityGroup> BusinessEntityGroups { get; set; }
        public virtual DbSet<SLKP_AssignmentType> SLKP_AssignmentType { get; set; }
        public virtual DbSet<Models.DomainObject> DomainObject { get; set; }
        public virtual DbSet<Models.ChildObject> ChildObject { get; set; }
        public virtual DbSet<Models.DomainObjectSharing> DomainObjectSharing { get; set; }
        public virtual DbSet<Models.SharedEntityGroup> SharedEntityGroup { get; set; }
        public virtual DbSet<Models.UserEntity> UserEntity { get; set; }
        

        /// <summary>
        /// Virtual navigations load on first read, whatever provider the host configures.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Proxies need every navigation on a mapped type to be virtual and the class unsealed;
            // adding a non-virtual navigation makes model building throw.
            optionsBuilder.UseLazyLoadingProxies();
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.HasDefaultSchema("Security");


            // Mapped as a table in dbo with ID as its key, so unlike the keyless views its rows
            // are tracked and can be found by ID.
            modelBuilder.Entity<VWuserServerPermission>(entity =>
            {
                entity.ToTable("VWuserServerPermission", "dbo")
                    .HasKey(c => new { c.ID });
            });
            // UserRole is keyed by ID alone in the Security schema.
            modelBuilder.Entity<UserRole>(entity =>
            {
                entity.ToTable("UserRole", "Security")
                    .HasKey(c => new { c.ID });
            });

            // HasNoKey makes results read-only: no change tracking, no Find and no saves.
            modelBuilder.Entity<VWRolePermission>(entity =>
            {
                entity.HasNoKey();
                entity.ToView("VWRolePermission", "dbo");
            });
            modelBuilder.Entity<VWUserUnModuledPage>(entity =>
            {
                entity.HasNoKey();
                entity.ToView("VWUserUnModuledPage", "dbo");
            });
            // With no ToView call, conventions map this keyless type by its DbSet name,
            // VWUserModules, in the default Security schema.
            modelBuilder.Entity<VWUserModule>(entity =>
            {
                entity.HasNoKey();
            });
            // IsRequired makes the foreign key non-nullable, and Restrict blocks deleting a
            // business action while permissions still point at it; the same rule follows for
            // business entities.
            modelBuilder.Entity<BusinessAction>()
                .HasMany(b => b.Permissions)
                .WithOne(p => p.BusinessAction)
                .IsRequired()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<BusinessEntity>()
                .HasMany(b => b.Permissions)
                .WithOne(p => p.BusinessEntity)
                .IsRequired()
                .OnDelete(DeleteBehavior.Restrict);

            // SetNull keeps page action accesses when their client action is deleted and clears
            // ActionID, which relies on ActionID being nullable.
            modelBuilder.Entity<ClientAction>()
                .HasMany(c => c.PageActionAccesses)
                .WithOne(p => p.ClientAction)
                .HasForeignKey(p => p.ActionID)
                .OnDelete(DeleteBehavior.SetNull)
                ;

            modelBuilder.Entity<LKP_Role_Status>()
                .HasMany(l => l.Roles)
                .WithOne(r => r.LKP_Role_Status)
                .HasForeignKey(r => r.RoleStatusID)
                .OnDelete(DeleteBehavior.SetNull);

            // Self-reference: a module's ParentID points at another module, and deleting a parent
            // detaches its children rather than deleting them.
            modelBuilder.Entity<Module>()
                .HasMany(m => m.Module1)
                .WithOne(m => m.Module2)
                .HasForeignKey(m => m.ParentID)
                .OnDelete(DeleteBehavior.SetNull);



            // One-to-one with Report as the dependent side: Report.ReportID holds the page's key.
            modelBuilder.Entity<Page>()
                .HasOne(p => p.Report)
                .WithOne(r => r.Page)
                .HasForeignKey<Report>(r => r.ReportID);

            // Deleting a page action access clears PageActionID on its permissions instead of
            // removing them.
            modelBuilder.Entity<PageActionAccess>()
                .HasMany(p => p.PageActionPermissions)
                .WithOne(p => p.PageActionAccess)
                .HasForeignKey(p => p.PageActionID)
                .OnDelete(DeleteBehavior.SetNull);

            // Report parameters require a report, and a report that still has parameters cannot be
            // deleted until they are removed.
            modelBuilder.Entity<Report>()
                .HasMany(r => r.ReportParameters)
                .WithOne(p => p.Report)
                .IsRequired()
                .OnDelete(DeleteBehavior.Restrict);
 
            // These relationships name only the foreign key, so delete behavior follows EF's
            // default for whether that key is nullable.
            modelBuilder.Entity<RoleGroup>()
                .HasMany(r => r.Roles)
                .WithOne(r => r.RoleGroup)
                .HasForeignKey(r => r.GroupID);

            modelBuilder.Entity<BusinessEntityGroup>()
                .HasMany(g => g.BusinessEntities)
                .WithOne(b => b.BusinessEntityGroup)
                .HasForeignKey(b => b.GroupID);

            modelBuilder.Entity<SLKP_AuthenticationType>()
                .HasMany(a => a.Users)
                .WithOne(u => u.SLKP_AuthenticationType)
                .HasForeignKey(u => u.AuthenticationTypeID);

            modelBuilder.Entity<SLKP_AssignmentType>()
                .HasMany(a => a.Users)
                .WithOne(u => u.SLKP_AssignmentType)
                .HasForeignKey(u => u.AssignmentTypeID);

            // SLKP_EmployeeType is the principal for two dependents, each linked through its own
            // EmployeeTypeID.
            modelBuilder.Entity<SLKP_EmployeeType>()
                .HasMany(e => e.UserEmployees)
                .WithOne(u => u.SLKP_EmployeeType)
                .HasForeignKey(u => u.EmployeeTypeID);

            modelBuilder.Entity<SLKP_EmployeeType>()
                .HasMany(e => e.UserPhysicians)
                .WithOne(p => p.SLKP_EmployeeType)
                .HasForeignKey(p => p.EmployeeTypeID);
                
            // ModifiedTS maps to a fixed-length column rather than a variable-length one; this
            // affects the schema and parameter types, not the CLR property.
            modelBuilder.Entity<User>().Property(e => e.ModifiedTS).IsFixedLength(true);
        }

    }
}
