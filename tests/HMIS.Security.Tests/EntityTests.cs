/*
 * Tests the entity lookups and the user-to-employee links on the shared database. It also tests
 * the empty-table case of GetLastId on a database of its own.
 */
using HMIS.Base.Repository.Context;
using HMIS.Security.DAL.IRepositories;
using HMIS.Security.DAL.Repositories;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Security.Model;
using Security.Model.Entities;
using Security.Model.Entities.Models;
using Xunit;

namespace HMIS.Security.Tests;

[Collection(SecurityFixture.Collection)]
public class EntityTests(SecurityFixture fixture) : SecurityTest(fixture)
{
    [Fact]
    public void GetAllActiveEntities_KeepsActiveUndeletedEntities()
    {
        Fixture.Seed(new Entity { ID = 11, IsActive = true }, new Entity { ID = 12, IsActive = false }, new Entity { ID = 13, IsActive = true, IsDeleted = true });

        var active = Get<IEntityRepository>().GetAllActiveEntities().Select(e => e.ID).ToList();

        Assert.Contains(11L, active);
        Assert.DoesNotContain(12L, active);
        Assert.DoesNotContain(13L, active);
        // 13 is the highest Entity ID only while no other test in the collection seeds a higher
        // one.
        Assert.Equal(13, Get<IEntityRepository>().GetLastId());
    }

    [Fact]
    public void GetLastId_IsZeroOnAnEmptyTable()
    {
        // A private in-memory database is used because the shared one already holds entities; it
        // lives only while this connection stays open.
        using var connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        using var db = new SecurityDbEntities(new DbContextOptionsBuilder<SecurityDbEntities>().UseSqlite(connection).Options);
        db.Database.EnsureCreated();

        Assert.Equal(0, new EntityRepository(new MainDbContext<SecurityDbEntities>(db)).GetLastId());
    }

    [Fact]
    public void UserEntities_CountLiveLinksOfOtherUsers()
    {
        Fixture.Seed(new User { ID = 1101, Name = "linked1101" }, new User { ID = 1102, Name = "linked1102" },
            new UserEntity { UserID = 1101, EmployeeID = 50 },
            new UserEntity { UserID = 1101, EmployeeID = 51, IsDeleted = true },
            new UserEntity { UserID = 1102, EmployeeID = 52, IsDeleted = false });
        var links = Get<IUserEntityRepository>();

        // Employee 50 has a live link to user 1101, while 51's only link is deleted. Passing 1101
        // as the user leaves out that user's own links, but for 1102 the 50 in the list is still
        // taken. A link with IsDeleted left unset counts as live.
        Assert.True(links.CheckIfEmployeeTaken(new List<long> { 50 }, 0));
        Assert.False(links.CheckIfEmployeeTaken(new List<long> { 51 }, 0));
        Assert.False(links.CheckIfEmployeeTaken(new List<long> { 50 }, 1101));
        Assert.True(links.CheckIfEmployeeTaken(new List<long> { 50, 51 }, 1102));
        Assert.Equal(50, Assert.Single(links.GetUserEntities(1101)).EmployeeID);
    }
}
