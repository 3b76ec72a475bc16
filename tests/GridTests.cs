using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

public class GridTests
{
    readonly HttpClient client = new WebApplicationFactory<Program>().CreateClient();

    [Fact]
    public async Task HomePageDrawsTheGrid()
    {
        var page = await client.GetStringAsync("/");
        foreach (var part in new[] { "<title>Home Page</title>", "<div id=\"grid\" style=\"height:550px;\"></div>", "#grid\").kendoGrid(",
            "/Grid/Orders_Read", "/Grid/Orders_Update" })
            Assert.Contains(part, page);
    }

    [Fact]
    public async Task ReadFiltersCountsSortsAndPages()
    {
        var form = "page=2&pageSize=3&sort=Freight-desc&filter=(ShipCity~eq~'lyon'~or~ShipCity~startswith~'Be')~and~OrderDate~lt~datetime'2026-03-01T00-00-00'";
        var response = await client.PostAsync("/Grid/Orders_Read", new StringContent(form, null, "application/x-www-form-urlencoded"));
        var result = JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
        Assert.Equal(9, result.GetProperty("Total").GetInt32());
        Assert.Equal("10029 10042 10050", string.Join(" ", result.GetProperty("Data").EnumerateArray().Select(order => order.GetProperty("OrderID"))));
    }
}
