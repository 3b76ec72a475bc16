/*
 * Hosts the MVC app, serving static files from node_modules. JSON property names keep their
 * declared case, so the grid finds Data, Total and Errors.
 */
[assembly: Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItem(typeof(AspNetCore.Views_Home_Index), "mvc.1.0.view", "/Views/Home/Index.cshtml")]

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, WebRootPath = "node_modules" });
builder.Services.AddControllersWithViews().AddJsonOptions(options => options.JsonSerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();
app.UseStaticFiles();
app.MapDefaultControllerRoute();
app.Run();
