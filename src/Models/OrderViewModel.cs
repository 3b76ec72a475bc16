/*
 * Holds the order that the grid edits. A post without ShipName fails Required and makes the model
 * state invalid.
 */
using System.ComponentModel.DataAnnotations;

namespace TelerikAspNetCoreApp424.Models;

public class OrderViewModel
{
    public int OrderID { get; set; }
    public decimal? Freight { get; set; }
    public DateTime? OrderDate { get; set; }
    [Required]
    public string ShipName { get; set; }
    public string ShipCity { get; set; }
}
