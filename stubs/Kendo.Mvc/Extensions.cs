// Stand-in for Kendo.Mvc's ToDataSourceResult: answers the whole sequence, which Kendo UI pages, sorts and filters in the browser; Errors holds the model state's messages by field.
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace Kendo.Mvc.Extensions;

public static class QueryableExtensions
{
    public static DataSourceResult ToDataSourceResult<T>(this IEnumerable<T> source, ModelStateDictionary modelState = null) => new()
    {
        Data = source.ToList(), Total = source.Count(), Errors = modelState?.IsValid != false ? null
            : modelState.Where(entry => entry.Value.Errors.Count > 0).ToDictionary(entry => entry.Key, entry => new { errors = entry.Value.Errors.Select(error => error.ErrorMessage) })
    };
}
