/*
 * Serves the view for the default route, the page holding the grid.
 */
using Microsoft.AspNetCore.Mvc;

namespace TelerikAspNetCoreApp424.Controllers;

public class HomeController : Controller
{
    public IActionResult Index() => View();
}
