/*
 * Runs the whole app in memory through WebApplicationFactory and posts form data to the grid
 * actions, checking their JSON replies. The orders list is static, so one test's edits stay
 * visible to the others in the same run.
 */
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

public class GridTests
{
    readonly HttpClient client = new WebApplicationFactory<Program>().CreateClient();

    async Task<string> Post(string action, string form = "") => await (await client.PostAsync("/Grid/Orders_" + action,
        new StringContent(form, null, "application/x-www-form-urlencoded"))).Content.ReadAsStringAsync();

    [Fact]
    public async Task HomePageDrawsTheGrid()
    {
        var page = await client.GetStringAsync("/");
        foreach (var part in new[] { "<title>Home Page</title>", "<div id=\"grid\" style=\"height:550px;\"></div>", "#grid\").kendoGrid(",
            "data-valmsg-for=\\u0022ShipName\\u0022", "/Grid/Orders_Read", "/Grid/Orders_Update", "/Grid/Orders_Create" })
            Assert.Contains(part, page);
    }

    [Fact]
    public async Task ReadAnswersEverySeededOrder() => Assert.Contains("\"OrderID\":10050,", await Post("Read"));

    [Fact]
    public async Task UpdateRefusesAnEmptyShipNameAndStoresAValidOrder()
    {
        // The form has no ShipName, so Required fails and Errors maps that field to its messages.
        // Rome is not a seeded city, so it must not show up in the later Read.
        Assert.Contains("\"Errors\":{\"ShipName\":{\"errors\":[\"The ShipName field is required.\"]}}", await Post("Update", "OrderID=10007&ShipCity=Rome"));
        Assert.DoesNotContain("Rome", await Post("Read"));
        await Post("Update", "OrderID=10007&ShipName=Ship Z&ShipCity=Rome");
        Assert.Contains("\"ShipName\":\"Ship Z\",\"ShipCity\":\"Rome\"", await Post("Read"));
    }

    [Fact]
    public async Task CreateRefusesAnEmptyShipNameAndAddsAValidOrder()
    {
        Assert.Contains("The ShipName field is required.", await Post("Create", "OrderID=0&ShipCity=Nice"));
        Assert.DoesNotContain("Nice", await Post("Read"));
        // 10051 is one past the seeded maximum of 10050, which shows that the refused create added
        // nothing.
        Assert.Contains("{\"OrderID\":10051,", await Post("Create", "OrderID=0&ShipName=Ship N&ShipCity=Nice"));
        Assert.Contains("{\"OrderID\":10051,", await Post("Read"));
    }
}
