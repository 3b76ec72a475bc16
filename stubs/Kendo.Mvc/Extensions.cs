// Stand-in for Kendo.Mvc's ToDataSourceResult: answers the whole sequence, which Kendo UI pages, sorts and filters in the browser.
using Kendo.Mvc.UI;

namespace Kendo.Mvc.Extensions;

public static class QueryableExtensions
{
    public static DataSourceResult ToDataSourceResult<T>(this IEnumerable<T> source) => new() { Data = source.ToList(), Total = source.Count() };
}
