/*
 * Checks report retrieval with its parameters and the lookup lists, mostly against rows the
 * fixture seeds.
 */
using HMIS.Security.DAL.IRepositories;
using Security.Model.Entities;
using Xunit;

namespace HMIS.Security.Tests;

[Collection(SecurityFixture.Collection)]
public class ReportAndLookupTests(SecurityFixture fixture) : SecurityTest(fixture)
{
    [Fact]
    public async Task GetReportByIdAsync_ReturnsTheReportWithItsParameters()
    {
        Fixture.Seed(new Page { ID = 1201 }, new Report { ReportID = 1201, EnName = "Census" },
            new ReportParameter { ReportParameterID = 1, ReportID = 1201, ReportParameterName = "From" },
            new ReportParameter { ReportParameterID = 2, ReportID = 1201, ReportParameterName = "To" });
        var reports = Get<IReportRepository>();

        var report = await reports.GetReportByIdAsync(1201);

        Assert.Equal("Census", report.EnName);
        Assert.Equal(new[] { "From", "To" }, report.ReportParameters.Select(p => p.ReportParameterName).Order());
        // An ID with no report gives null rather than an exception.
        Assert.Null(await reports.GetReportByIdAsync(1202));
    }

    [Fact]
    public void Lookups_ListAuthenticationTypesActiveStatusesAndGroups()
    {
        Fixture.Seed(new BusinessEntityGroup { ID = 1301, NameEn = "Clinical" });

        // The fixture seeds authentication types 1 Windows and 2 Form, and role statuses 1 active
        // and 2 inactive, so exactly one active status is expected.
        Assert.Equal(new[] { "Windows", "Form" }, Get<IAuthenticationTypeRepository>().getAllAuthenticationTypes().OrderBy(t => t.ID).Select(t => t.EnName));
        Assert.Equal(1, Assert.Single(Get<IRoleStatusRepository>().GetAllActiveStatus()).ID);
        // Contains leaves room for other group rows in the shared database.
        Assert.Contains("Clinical", Get<IBusinessEntityGroupRepository>().GetAllGroups().Select(g => g.NameEn));
    }
}
