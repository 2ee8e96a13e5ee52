/*
 * Checks the clinical-sheet lookups against one seeded set of modules, pages, permissions, client
 * actions and page-action links. The constructor seeds them once per shared database. The IDs are
 * chosen so each lookup has several candidates and only one expected answer.
 */
using HMIS.Security.DAL.IRepositories;
using Security.Model.Entities;
using Security.Utilities.Support;
using Xunit;

namespace HMIS.Security.Tests;

[Collection(SecurityFixture.Collection)]
public class ClinicalSheetTests : SecurityTest
{
    private const long Floor = ConstModel.ClinicalSheetPageDBID;
    private const string Prefix = ConstModel.ClinicalSheetStartWith;

    public ClinicalSheetTests(SecurityFixture fixture) : base(fixture)
    {
        // xUnit builds a new instance for every test while the database is shared, so the rows go
        // in only when module 400014 is absent; seeding again would repeat their keys.
        if (Get<IModuleRepository>().GetById(400014) != null) return;
        Fixture.Seed(
            new Module { ID = 400014, Name = ConstModel.ClinicalSheetSubModule },
            new Module { ID = 400015, Name = "Other" },
            new Page { ID = 11000000005, ModuleId = 400014, EnName = "Vitals sheet" },
            new Page { ID = 11000000009, ModuleId = 400014 },
            new Page { ID = 12000000000, ModuleId = 400015 },
            new Page { ID = 1100 },
            new Permission { ID = 11000000003, Name = "Vitals", BusinessActionID = 1, BusinessEntityID = 1 },
            new Permission { ID = 11000000004, Name = "Other", BusinessActionID = 1, BusinessEntityID = 1 },
            new Permission { ID = 12000000001, Name = "Late", BusinessActionID = 1, BusinessEntityID = 1 },
            new ClientAction { ID = 11000000002, Name = "Open" },
            new ClientAction { ID = 12000000002, Name = "Late" },
            new PageActionAccess { ID = 11000000006, PageID = 11000000005 },
            new PageActionAccess { ID = 11000000007, PageID = 12000000000 },
            new PageActionAccess { ID = 12000000003, PageID = 1100 },
            new PageActionPermission { ID = 11000000008, PageActionID = 11000000006, PermissionID = 11000000003 },
            new PageActionPermission { ID = 11000000010, PageActionID = 11000000007, PermissionID = 11000000004 },
            new PageActionPermission { ID = 12000000004, PageActionID = 12000000003, PermissionID = 12000000001 });
    }

    [Fact]
    public void GetLastClinicalSheet_TakesTheHighestPrefixedIdAboveTheFloor()
    {
        var pages = Get<IPageRepository>();

        // Of pages 11000000005, 11000000009, 12000000000 and 1100, the expected one is
        // 11000000009; with prefix 99 no page matches and the result is null.
        Assert.Equal(11000000009, pages.GetLastClinicalSheet(Floor, Prefix).ID);
        Assert.Null(pages.GetLastClinicalSheet(Floor, "99"));
    }

    [Fact]
    public void GetSpecificLookups_TakeTheHighestPrefixedIdAboveTheFloor()
    {
        // In each table the expected row is the larger 11… ID: permission 11000000004 over
        // 11000000003, client action 11000000002 rather than 12000000002, access 11000000007 over
        // 11000000006, and link 11000000010 over 11000000008.
        Assert.Equal(11000000004, Get<IPermissionRepository>().GetSpecificClinicalSheetPermission(Floor, Prefix).ID);
        Assert.Equal(11000000002, Get<IClientActionRepository>().GetSpecificClinicalSheetClientAction(Floor, Prefix).ID);
        Assert.Equal(11000000007, Get<IPageActionAccessRepository>().GetSpecificPageActionAccess(Floor, Prefix).ID);
        Assert.Equal(11000000010, Get<IPageActionPermissionRepository>().GetSpecificPageActionPermission(Floor, Prefix).ID);
        // With the floor raised to 12000000002 no seeded permission is above it, so the lookup
        // gives null.
        Assert.Null(Get<IPermissionRepository>().GetSpecificClinicalSheetPermission(12000000002, Prefix));
    }

    [Fact]
    public void ModuleAndSheetLookups_FindByName()
    {
        Assert.Equal(400014, Get<IModuleRepository>().GetClinicalSheetModuleID(ConstModel.ClinicalSheetSubModule));
        Assert.True(Get<IPageRepository>().CheckSheetFoundOrNot("Vitals sheet"));
        Assert.False(Get<IPageRepository>().CheckSheetFoundOrNot("Fluids sheet"));
    }

    [Fact]
    public void GetUserClinicalSheetPages_KeepsPagesOfTheClinicalSheetModule()
    {
        // Permission 11000000003 reaches page 11000000005 of module 400014. Permission 11000000004
        // reaches page 12000000000 of module 400015, and 12000000001 reaches page 1100, which has
        // no module. So only the first page stays.
        var pages = Get<IPageActionPermissionRepository>().GetUserClinicalSheetPages(new List<long> { 11000000003, 11000000004, 12000000001 });

        Assert.Equal(new List<long> { 11000000005 }, pages);
    }
}
