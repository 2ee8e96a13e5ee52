/*
 * Checks that RegisterSecurity can resolve every repository interface of the DAL assembly, the
 * token manager and the user info. It also checks that an add through a generic repository reaches
 * the database through the unit of work.
 */
using HMIS.Base.Models.User;
using HMIS.Security.DAL.Repositories;
using HMIS.Security.Identity.Tokens;
using Microsoft.Extensions.DependencyInjection;
using Security.DAL.IRepositories;
using Security.Model.Entities;
using Security.Model.UnitOfWorks;
using Xunit;

namespace HMIS.Security.Tests;

[Collection(SecurityFixture.Collection)]
public class RegistrationTests(SecurityFixture fixture) : SecurityTest(fixture)
{
    [Fact]
    public void RegisterSecurity_ResolvesEveryRepositoryAndSavesWhatOneAdds()
    {
        var repositories = typeof(IUserRepository).Assembly.GetTypes()
            .Where(t => t.IsInterface && !t.IsGenericType && t.Name.EndsWith("Repository")).ToList();
        // Adding or removing a repository interface changes this count of 24.
        Assert.Equal(24, repositories.Count);
        foreach (var repository in repositories)
            Assert.NotNull(Get<IServiceProvider>().GetRequiredService(repository));
        Assert.NotNull(Get<TokenManager>());
        Assert.NotNull(Get<IUserInfo>());

        Get<ISecurityBaseRepository<ClientAction>>().Add(new ClientAction { ID = 31, Name = "Print" });
        Get<ISecurityUnitOfWork>().SaveChanges();

        // A fresh scope has its own context, so the row is read from the database rather than from
        // the saving context's tracked entities.
        using var scope = Fixture.Services.CreateScope();
        var saved = scope.ServiceProvider.GetRequiredService<ISecurityBaseRepository<ClientAction>>().Get().Single(a => a.ID == 31);
        Assert.Equal("Print", saved.Name);
    }
}
