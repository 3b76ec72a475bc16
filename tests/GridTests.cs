using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

public class GridTests
{
    readonly HttpClient client = new WebApplicationFactory<Program>().CreateClient();

    async Task<JsonElement> Post(string url, string form = "")
    {
        var response = await client.PostAsync(url, new StringContent(form, null, "application/x-www-form-urlencoded"));
        return JsonDocument.Parse(await response.Content.ReadAsStringAsync()).RootElement;
    }

    [Fact]
    public async Task HomePageDrawsTheGrid()
    {
        var page = await client.GetStringAsync("/");
        foreach (var part in new[] { "<title>Home Page</title>", "<div id=\"grid\" style=\"height:550px;\"></div>", "#grid\").kendoGrid(",
            "/Grid/Orders_Read", "/Grid/Orders_Update" })
            Assert.Contains(part, page);
    }

    [Fact]
    public async Task ReadAnswersEverySeededOrder()
    {
        var orders = (await Post("/Grid/Orders_Read", "page=1&pageSize=20")).GetProperty("Data").EnumerateArray();
        Assert.Equal(Enumerable.Range(10001, 50), orders.Select(order => order.GetProperty("OrderID").GetInt32()).Take(50));
    }
}
