/*
 * Serves a Kendo grid's reads, updates and inserts from a static in-memory list of 50 generated
 * orders. Each reply is JSON with Data, Total and Errors. Changes last until the process stops and
 * are shared by every request.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Mvc;
using TelerikAspNetCoreApp424.Models;

namespace TelerikAspNetCoreApp424.Controllers;

public class GridController : Controller
{
    // The app's orders, kept in memory while it runs.
    static readonly List<OrderViewModel> Orders = Enumerable.Range(1, 50).Select(i => new OrderViewModel
    {
        OrderID = 10000 + i,
        Freight = i * 37 % 100 + i / 4m,
        OrderDate = new DateTime(2026, 1, 1).AddDays(i * 11 % 90),
        ShipName = "Ship " + (char)('A' + i % 6),
        ShipCity = new[] { "Berlin", "Lyon", "Madrid", "Oslo", "Porto", "Turin", "Vienna" }[i % 7]
    }).ToList();

    public IActionResult Orders_Read() => Json(Orders.ToDataSourceResult());

    public IActionResult Orders_Update(OrderViewModel order)
    {
        // Invalid input leaves the list unchanged, and the order is echoed back with the model
        // state's messages so the grid can show them.
        if (ModelState.IsValid)
            Orders[Orders.FindIndex(stored => stored.OrderID == order.OrderID)] = order;
        return Json(new[] { order }.ToDataSourceResult(ModelState));
    }

    public IActionResult Orders_Create(OrderViewModel order)
    {
        if (ModelState.IsValid)
        {
            // The posted OrderID is replaced by one past the highest stored ID, for example 10051
            // after the 50 seeded orders.
            order.OrderID = Orders.Max(stored => stored.OrderID) + 1;
            Orders.Add(order);
        }
        return Json(new[] { order }.ToDataSourceResult(ModelState));
    }
}
